/*
 * Lazily builds the nine challenge buckets, picks a random challenge from them and records which
 * challenge ids have been completed. GetRandomChallenge asks every bucket to recompute its
 * priority and keeps the lowest one. Among the buckets at that priority it takes each bucket's
 * first available challenge, then draws at random among those with the least Xp. GetChallenge may
 * create a single bucket on demand, while TryCreateAllBuckets fills every empty slot. Both apply
 * the completedChallenges list to a bucket when they create it, so completions recorded before a
 * bucket exists are kept. The slot order is shared by TryCreateAllBuckets and the two index
 * switches, and all three must agree.
 */
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// This class also handles our access to the challenge buckets. Most use cases operate on the general collection of challenges,
    /// which abstracts the buckets underneath.
    /// </summary>
    public sealed class ChallengeBucketManager
    {
        /// <summary>
        /// Challenge instances indexed by id, handed to ChallengeFactory and to every bucket; its
        /// size is the same 1954 bound that MarkChallengeAsComplete checks.
        /// </summary>
        private Challenge[] allChallengesById = new Challenge[1954];

        /// <summary>
        /// Nine slots, one per bucket id, in the order StoryBucket, PracticePuzzles,
        /// MinimumMovements, Heartbeat, Marathon, Infinipuzzle, Battle, PuzzleRace, TugOfWar; a
        /// slot stays null until its bucket is first needed.
        /// </summary>
        private ChallengeBucket[] allBuckets;
        /// <summary>
        /// Scratch list reused by GetRandomChallenge to hold tied candidates; it is cleared before
        /// that method returns, so it is empty between calls.
        /// </summary>
        private List<Challenge> tempChallengeList;

        /// <summary>
        /// Flattened ids of every bucket, built once by EnsureAllChallenges and null until then.
        /// </summary>
        private List<ChallengeAndMedalId> allChallenges;
        /// <summary>
        /// Every id below the 1954 bound passed to MarkChallengeAsComplete, in call order, kept so
        /// that buckets created later can mark their completed challenges.
        /// </summary>
        private List<ChallengeAndMedalId> completedChallenges;

        public ChallengeBucketManager()
        {
            this.completedChallenges = new List<ChallengeAndMedalId>();
            this.tempChallengeList = new List<Challenge>();
        }

        public Challenge[] AllChallengesById
        {
            get { return this.allChallengesById; }
        }

        /// <summary>
        /// Reading this or TotalChallengeCount forces all buckets to be created.
        /// </summary>
        public IEnumerable<ChallengeAndMedalId> AllChallenges
        {
            get
            {
                this.EnsureAllChallenges();
                return this.allChallenges;
            }
        }
        public int TotalChallengeCount
        {
            get
            {
                this.EnsureAllChallenges();
                return this.allChallenges.Count;
            }
        }

        public List<ChallengeAndMedalId> CompletedChallenges
        {
            get
            {
                return this.completedChallenges;
            }
        }

        /// <summary>
        /// Returns null when no eligible bucket has an available challenge. Example: priorities 3,
        /// 1, 1 and int.MaxValue give lowestPriority 1; if the two buckets at 1 offer challenges
        /// with Xp 50 and 20, the list holds only the Xp 20 challenge and it is returned; with Xp
        /// 20 and 20, one of the two is chosen by random.Next over the list count.
        /// </summary>
        public Challenge GetRandomChallenge(IPlayerProfile profile, IRandomHelper random, Challenge[] activeChallenges, ushort justUsedBucketBits)
        {
            this.TryCreateAllBuckets();

            #region calculate the lowest priority

            var lowestPriority = int.MaxValue;

            for (var i = 0; i < this.allBuckets.Length; i++)
            {
                // CalculatePriority runs for every bucket, including those skipped just below, and
                // sets int.MaxValue on any bucket that has no available challenge.
                this.allBuckets[i].CalculatePriority(profile, activeChallenges, justUsedBucketBits, this.allChallengesById);

                // skip buckets that aren't available for profile
                switch (this.allBuckets[i].ChallengeBucketId)
                {
                    // The continue here applies to the enclosing for loop, so these three buckets
                    // take no part in the minimum when the profile's entitlement can still be
                    // upgraded and its name is the starter SKU id.
                    case ChallengeBucketId.HeartbeatBucket:
                    case ChallengeBucketId.MarathonBucket:
                    case ChallengeBucketId.InfinipuzzleBucket:
                        if (profile.Entitlement.CanUpgradeForArcade && profile.Entitlement.Name == StringId.XboxStarterSku)
                        {
                            continue;
                        }
                        break;
                }

                if (this.allBuckets[i].Priority < lowestPriority)
                {
                    lowestPriority = this.allBuckets[i].Priority;
                }
            }

            // Every eligible bucket was at int.MaxValue, meaning none had an available challenge.
            if (lowestPriority == int.MaxValue)
            {
                return null;
            }

            #endregion calculate the lowest priority

            #region tie up any with that priority

            // Lowest Xp seen so far among the tied buckets; a smaller Xp clears the candidate list
            // and starts it again.
            var minXp = int.MaxValue;

            for (var i = 0; i < this.allBuckets.Length; i++)
            {
                // skip buckets that aren't available for profile
                switch (this.allBuckets[i].ChallengeBucketId)
                {
                    // The same skip rule is repeated here so that a skipped bucket sharing
                    // lowestPriority cannot supply a candidate.
                    case ChallengeBucketId.HeartbeatBucket:
                    case ChallengeBucketId.MarathonBucket:
                    case ChallengeBucketId.InfinipuzzleBucket:
                        if (profile.Entitlement.CanUpgradeForArcade && profile.Entitlement.Name == StringId.XboxStarterSku)
                        {
                            continue;
                        }
                        break;
                }

                if (this.allBuckets[i].Priority != lowestPriority)
                {
                    continue;
                }

                // Not null here: a bucket without an available challenge was given int.MaxValue,
                // which is above lowestPriority.
                var tempChallenge = this.allBuckets[i].GetFirstUnusedApplicableChallenge(activeChallenges, profile, this.allChallengesById);

                if (tempChallenge.Xp < minXp)
                {
                    this.tempChallengeList.Clear();
                    minXp = tempChallenge.Xp;
                }

                if (tempChallenge.Xp == minXp)
                {
                    this.tempChallengeList.Add(tempChallenge);
                }
            }

            #endregion tie up any with that priority

            // The list has at least one entry, because some bucket reached lowestPriority below
            // int.MaxValue and its challenge was added on the first comparison against minXp.
            var challenge = this.tempChallengeList[random.Next(this.tempChallengeList.Count)];

            this.tempChallengeList.Clear();

            return challenge;
        }
        /// <summary>
        /// Looks up one challenge by id, creating only its own bucket if needed, and throws
        /// ArgumentException when that bucket's list lacks the id. isCompleted is passed on to
        /// ChallengeFactory.GetChallenge both when completions are marked and for the returned
        /// challenge.
        /// </summary>
        public Challenge GetChallenge(ChallengeAndMedalId challengeAndMedalId, bool isCompleted)
        {
            // in case something calls this before getting a random id
            if (this.allBuckets == null)
            {
                // Only the array is created here; TryCreateAllBuckets later fills the remaining
                // null slots and keeps this one.
                this.allBuckets = new ChallengeBucket[9];
            }

            var challengeBucketId = ChallengeFactory.ToBucketId(challengeAndMedalId);
            var bucketIndex = 0;

            // Maps the bucket id to its slot in allBuckets; an id that matches no case keeps index
            // 0, the story bucket.
            switch (challengeBucketId)
            {
                case ChallengeBucketId.StoryBucket:
                    bucketIndex = 0;
                    break;
                case ChallengeBucketId.PracticePuzzlesBucket:
                    bucketIndex = 1;
                    break;
                case ChallengeBucketId.MinimumMovementsBucket:
                    bucketIndex = 2;
                    break;
                case ChallengeBucketId.HeartbeatBucket:
                    bucketIndex = 3;
                    break;
                case ChallengeBucketId.MarathonBucket:
                    bucketIndex = 4;
                    break;
                case ChallengeBucketId.InfinipuzzleBucket:
                    bucketIndex = 5;
                    break;
                case ChallengeBucketId.BattleBucket:
                    bucketIndex = 6;
                    break;
                case ChallengeBucketId.PuzzleRaceBucket:
                    bucketIndex = 7;
                    break;
                case ChallengeBucketId.TugOfWarBucket:
                    bucketIndex = 8;
                    break;
            }

            // Only this one bucket is created here, so completions recorded earlier must be
            // applied now; each completed id is compared with every id in the bucket.
            if (this.allBuckets[bucketIndex] == null)
            {
                this.allBuckets[bucketIndex] = ChallengeFactory.CreateBucket(challengeBucketId);

                // make sure we mark the challenges completed
                for (var i = 0; i < this.completedChallenges.Count; i++)
                {
                    for (var j = 0; j < this.allBuckets[bucketIndex].Challenges.Count; j++)
                    {
                        var currentChallengeAndMedalId = this.allBuckets[bucketIndex].Challenges[j];

                        if (currentChallengeAndMedalId == this.completedChallenges[i])
                        {
                            ChallengeFactory.GetChallenge(this.allBuckets[bucketIndex].Challenges[j], this.allChallengesById, isCompleted).HasBeenCompleted = true;
                        }
                    }
                }
            }

            // go through bucket list to find our requested item...
            for (var i = 0; i < this.allBuckets[bucketIndex].Challenges.Count; i++)
            {
                var curChallengeAndMedalId = this.allBuckets[bucketIndex].Challenges[i];

                if (curChallengeAndMedalId == challengeAndMedalId)
                {
                    return ChallengeFactory.GetChallenge(curChallengeAndMedalId, this.allChallengesById, isCompleted);
                }
            }

            throw new ArgumentException("Could not find challenge for id: " + challengeAndMedalId);
        }
        /// <summary>
        /// Records a completion and, if the challenge's bucket already exists, flags the challenge
        /// at once; otherwise the id waits in completedChallenges until GetChallenge or
        /// TryCreateAllBuckets creates that bucket. A repeated id is appended again, and the
        /// marking loops then set the same flag to true more than once.
        /// </summary>
        public void MarkChallengeAsComplete(ChallengeAndMedalId challengeAndMedalId)
        {
            // interactive information goes beyond the end bounds
            if ((int) challengeAndMedalId >= 1954)
            {
                return;
            }

            // Added before the bucket check, so the completion is kept even while allBuckets is
            // still null.
            this.completedChallenges.Add(challengeAndMedalId);

            var challengeBucketId = ChallengeFactory.ToBucketId(challengeAndMedalId);
            var bucketIndex = 0;

            switch (challengeBucketId)
            {
                case ChallengeBucketId.StoryBucket:
                    bucketIndex = 0;
                    break;
                case ChallengeBucketId.PracticePuzzlesBucket:
                    bucketIndex = 1;
                    break;
                case ChallengeBucketId.MinimumMovementsBucket:
                    bucketIndex = 2;
                    break;
                case ChallengeBucketId.HeartbeatBucket:
                    bucketIndex = 3;
                    break;
                case ChallengeBucketId.MarathonBucket:
                    bucketIndex = 4;
                    break;
                case ChallengeBucketId.InfinipuzzleBucket:
                    bucketIndex = 5;
                    break;
                case ChallengeBucketId.BattleBucket:
                    bucketIndex = 6;
                    break;
                case ChallengeBucketId.PuzzleRaceBucket:
                    bucketIndex = 7;
                    break;
                case ChallengeBucketId.TugOfWarBucket:
                    bucketIndex = 8;
                    break;
            }

            // if the bucket doesn't exist yet, this will get marked complete after we get the bucket
            if (this.allBuckets != null && this.allBuckets[bucketIndex] != null)
            {
                var found = false;

                for (var i = 0; i < this.allBuckets[bucketIndex].Challenges.Count; i++)
                {
                    var currentChallengeAndMedalId = this.allBuckets[bucketIndex].Challenges[i];

                    if (currentChallengeAndMedalId == challengeAndMedalId)
                    {
                        ChallengeFactory.GetChallenge(currentChallengeAndMedalId, this.allChallengesById, true).HasBeenCompleted = true;
                        found = true;
                        break;
                    }
                }

                // The id's bucket exists but its list lacks the id; only a warning is traced, and
                // the completion stays recorded.
                if (!found)
                {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Profile, "Marked challenge as complete but challenge not found in designated bucket. Challenge: {0}, bucket: {1}, index: {2}", challengeAndMedalId, challengeBucketId, bucketIndex);
                }
            }
        }

        /// <summary>
        /// Forgets completions and starts a fresh, empty challenge array; the created buckets and
        /// the cached allChallenges list are kept.
        /// </summary>
        public void Reset()
        {
            this.completedChallenges.Clear();
            this.allChallengesById = new Challenge[1954];
        }

        /// <summary>
        /// Builds the flattened id list once, in slot order and then in each bucket's list order;
        /// later calls return the cached list unchanged.
        /// </summary>
        void EnsureAllChallenges()
        {
            if (this.allChallenges == null)
            {
                this.TryCreateAllBuckets();

                this.allChallenges = new List<ChallengeAndMedalId>();

                for (var i = 0; i < this.allBuckets.Length; i++)
                {
                    for (var j = 0; j < this.allBuckets[i].Challenges.Count; j++)
                    {
                        this.allChallenges.Add(this.allBuckets[i].Challenges[j]);
                    }
                }
            }
        }
        /// <summary>
        /// Creates every bucket still missing and applies the recorded completions to each new one;
        /// existing buckets, including those made by GetChallenge, are left in place. Once all
        /// slots are filled, a call only rebuilds the local id array.
        /// </summary>
        void TryCreateAllBuckets()
        {
            if (this.allBuckets == null)
            {
                this.allBuckets = new ChallengeBucket[9];
            }

            // Position in this array is the slot index; it must match the index switch in
            // GetChallenge and MarkChallengeAsComplete.
            var allBucketsIds = new[] {
			ChallengeBucketId.StoryBucket,
			ChallengeBucketId.PracticePuzzlesBucket,
			ChallengeBucketId.MinimumMovementsBucket,
			ChallengeBucketId.HeartbeatBucket,
			ChallengeBucketId.MarathonBucket,
			ChallengeBucketId.InfinipuzzleBucket,
			ChallengeBucketId.BattleBucket,
			ChallengeBucketId.PuzzleRaceBucket,
			ChallengeBucketId.TugOfWarBucket };

            for (var i = 0; i < allBucketsIds.Length; i++)
            {
                if (this.allBuckets[i] == null)
                {
                    this.allBuckets[i] = ChallengeFactory.CreateBucket(allBucketsIds[i]);
                    // make sure we mark the challenges completed
                    for (var j = 0; j < this.completedChallenges.Count; j++)
                    {
                        for (var k = 0; k < this.allBuckets[i].Challenges.Count; k++)
                        {
                            var currentChallengeAndMedalId = this.allBuckets[i].Challenges[k];

                            if (currentChallengeAndMedalId == this.completedChallenges[j])
                            {
                                // Unlike GetChallenge, this always passes true as the completed
                                // argument.
                                ChallengeFactory.GetChallenge(currentChallengeAndMedalId, this.allChallengesById, true).HasBeenCompleted = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
