using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Keeps a local player's active challenges. Each time a stat that an active challenge watches
    /// changes, the challenge is tested; a completed one gives its experience, raises
    /// ChallengeCompleted and is replaced by a new challenge from the bucket manager.
    /// </summary>
    public sealed class ChallengeMaker : IChallengeMaker
    {
        /// <summary>
        /// The save file keeps up to four active slots.
        /// </summary>
        public const int NumberOfActiveChallenges = 3;

        private readonly IRandomHelper random;
        private readonly IPlayerProfile profile;
        private readonly ChallengeBucketManager bucketManager;
        private readonly List<Challenge> activeChallenges = new List<Challenge>();

        /// <summary>
        /// The buckets of the challenges completed last, as bits; they alter the bucket
        /// priorities when the next challenge is picked.
        /// </summary>
        private ushort justUsedBucketBits;

        public event EventHandler<ChallengeEventArgs> ChallengeCompleted;

        public ChallengeMaker(IRandomHelper random, IPlayerProfile profile, ChallengeBucketManager bucketManager)
        {
            this.random = random;
            this.profile = profile;
            this.bucketManager = bucketManager;
            this.ActiveChallenges = new Challenge[0];
            this.NewlyCompletedChallenges = new List<Challenge>();
            // CopyFrom re-marks saved ids through the bucket manager and then counts this list, so
            // it has to be the manager's own completed list.
            this.CompletedChallengeIds = bucketManager.CompletedChallenges;
            this.Progress = new Progress(profile);

            // Stat changes alone drive completion. The handler tests only challenges that watch
            // the changed stat.
            profile.Stats.StatIncremented += this.OnStatIncremented;
        }

        public bool HasChanges { get; set; }

        public Challenge[] ActiveChallenges { get; private set; }

        public IEnumerable<Challenge> CompletedChallenges
        {
            get
            {
                for (int i = 0; i < this.CompletedChallengeIds.Count; i++)
                {
                    // Every listed id is fetched as completed, so each challenge here reports
                    // completion.
                    yield return this.bucketManager.GetChallenge(this.CompletedChallengeIds[i], true);
                }
            }
        }

        public int NumberOfCompletedChallenges { get; set; }

        public bool HasEverCompletedAChallenge { get; set; }

        public List<Challenge> NewlyCompletedChallenges { get; set; }

        public List<ChallengeAndMedalId> CompletedChallengeIds { get; set; }

        public IEnumerable<Challenge> AllChallenges
        {
            get
            {
                foreach (var id in this.bucketManager.AllChallenges)
                {
                    // Contains scans the completed list for every id, so the cost grows with both
                    // lists.
                    yield return this.bucketManager.GetChallenge(id, this.CompletedChallengeIds.Contains(id));
                }
            }
        }

        public int TotalChallengeCount
        {
            get { return this.bucketManager.TotalChallengeCount; }
        }

        public IProgress Progress { get; private set; }

        public bool HasCompletedChallenges
        {
            get { return this.CompletedChallengeIds.Count > 0; }
        }

        public string GetDescriptionFor(Challenge challenge)
        {
            return challenge.ToString();
        }

        /// <summary>
        /// Drops the completed challenges and fills the free slots with new ones, each starting
        /// from the player's current stats.
        /// </summary>
        public void RecalculateActiveChallenges()
        {
            // Null and completed slots must go first, or the loop below would count them as
            // filled.
            this.activeChallenges.RemoveAll(challenge => challenge == null || challenge.HasBeenCompleted);

            while (this.activeChallenges.Count < NumberOfActiveChallenges)
            {
                // Each pick is given the slots filled so far and the last completed bucket, so
                // later picks in one pass see earlier ones.
                var challenge = this.bucketManager.GetRandomChallenge(this.profile, this.random, this.activeChallenges.ToArray(), this.justUsedBucketBits);
                if (challenge == null)
                {
                    // The manager has nothing left, so fewer than NumberOfActiveChallenges slots
                    // may stay active.
                    break;
                }

                StartFrom(challenge, this.profile);
                this.activeChallenges.Add(challenge);
            }

            this.ActiveChallenges = this.activeChallenges.ToArray();
            // This is set even when no slot changed.
            this.HasChanges = true;
        }

        /// <summary>
        /// Returns the value of the first active challenge's enhancer of this type that applies to
        /// the mode, the level and the players of the match; -1 when none does.
        /// </summary>
        public int GetGameplayEnhancerValue(ChallengeGameplayEnhancerType enhancerType, ModeType modeType, int storyLevelId, bool hasMadeMismatch, bool isRubberBandingEnabled, ConfigurationModifierSettings configurationModifierSettings, IPlayer activePlayer, List<IPlayer> allPlayersInMatch)
        {
            // Slots are read in order from the snapshot array, and the first enhancer that passes
            // every test wins.
            for (int i = 0; i < this.ActiveChallenges.Length; i++)
            {
                var challenge = this.ActiveChallenges[i];
                if (challenge == null || challenge.HasBeenCompleted || challenge.Enhancer == null)
                {
                    continue;
                }

                var enhancer = challenge.Enhancer;
                if (enhancer.EnhancerType != enhancerType || enhancer.ModeType != modeType)
                {
                    continue;
                }

                // A StoryLevelId of -1 applies to every level.
                if ((enhancer.StoryLevelId != -1 && enhancer.StoryLevelId != storyLevelId) ||
                    (hasMadeMismatch && !enhancer.ActiveAfterFirstMismatch) ||
                    (enhancer.RequiresRubberBandingToBeEnabled && !isRubberBandingEnabled))
                {
                    continue;
                }

                // Zero bits means no modifier requirement. When bits are required, null settings
                // fail the test.
                if (enhancer.RequiredModifierBits != 0 &&
                    (configurationModifierSettings == null || !configurationModifierSettings.ContainsAllRequiredBits(enhancer.RequiredModifierBits)))
                {
                    continue;
                }

                // A null player list counts as zero competitors, so a minimum of 1 or more fails.
                if (CountCompetitors(enhancer, activePlayer, allPlayersInMatch) < enhancer.MinimumNumberOfCompetitors)
                {
                    continue;
                }

                return enhancer.Value;
            }

            return -1;
        }

        public bool ShouldShow(Challenge challenge)
        {
            // A completed challenge stays visible while it is still in NewlyCompletedChallenges.
            return challenge != null && (!challenge.HasBeenCompleted || this.NewlyCompletedChallenges.Contains(challenge));
        }

        /// <summary>
        /// Arcade challenges show the upsell icon for a profile that still has to buy the arcade
        /// modes.
        /// </summary>
        public IconId IconFor(Challenge challenge)
        {
            switch (challenge.ChallengeBucketId)
            {
                case ChallengeBucketId.HeartbeatBucket:
                case ChallengeBucketId.MarathonBucket:
                case ChallengeBucketId.InfinipuzzleBucket:
                    if (this.profile.Entitlement.CanUpgradeForArcade)
                    {
                        return IconId.UpsellArcade;
                    }
                    break;
            }

            return IconId.None;
        }

        /// <summary>
        /// Replaces the completed and active challenges and the experience with the saved ones.
        /// </summary>
        public void CopyFrom(ChallengeData data)
        {
            // Reset clears the manager's completed state, and the saved ids are then marked again.
            // Duplicate ids in the save are marked once.
            this.bucketManager.Reset();
            this.CompletedChallengeIds = this.bucketManager.CompletedChallenges;
            foreach (var id in GetCompletedIds(data))
            {
                if (!this.CompletedChallengeIds.Contains(id))
                {
                    this.bucketManager.MarkChallengeAsComplete(id);
                }
            }

            this.NumberOfCompletedChallenges = this.CompletedChallengeIds.Count;
            // Loading never clears this flag once it is set.
            this.HasEverCompletedAChallenge = this.HasEverCompletedAChallenge || this.CompletedChallengeIds.Count > 0;

            this.activeChallenges.Clear();
            var activeIds = GetActiveIds(data);
            // The index moves on for skipped ids too, so each kept id still takes the starting
            // value at its own position.
            for (int i = 0; i < activeIds.Count; i++)
            {
                var id = activeIds[i];
                // Ids at or above 1954 are dropped, as are Null and completed ones.
                if (id == ChallengeAndMedalId.Null || (int)id >= 1954 || this.CompletedChallengeIds.Contains(id))
                {
                    continue;
                }

                var challenge = this.bucketManager.GetChallenge(id, false);
                // Without a saved value, the challenge keeps whatever GetChallenge gave it.
                // StartFrom is not called on load.
                if (data.ActiveChallengeStartingValues != null && i < data.ActiveChallengeStartingValues.Length)
                {
                    challenge.StartingValue = data.ActiveChallengeStartingValues[i];
                }
                this.activeChallenges.Add(challenge);
            }

            // This can hold fewer than NumberOfActiveChallenges. RecalculateActiveChallenges fills
            // the rest.
            this.ActiveChallenges = this.activeChallenges.ToArray();
            this.Progress.Restore(data);
        }

        public void Reset()
        {
            this.bucketManager.Reset();
            this.CompletedChallengeIds = this.bucketManager.CompletedChallenges;
            this.activeChallenges.Clear();
            this.ActiveChallenges = new Challenge[0];
            this.NewlyCompletedChallenges.Clear();
            this.NumberOfCompletedChallenges = 0;
            // HasEverCompletedAChallenge is left as it is.
            this.justUsedBucketBits = 0;
            this.Progress.Reset();
            this.HasChanges = true;
        }

        /// <summary>
        /// Adds what the saved data holds to the challenge maker: completed challenges are joined,
        /// the saved active challenges are taken when none are active, and the higher experience
        /// is kept.
        /// </summary>
        public static void Merge(ChallengeData from, IChallengeMaker to)
        {
            if (from == null)
            {
                return;
            }

            // The ids are copied first, because CopyFrom resets the bucket manager before it reads
            // the merged set.
            var completed = new List<ChallengeAndMedalId>(to.CompletedChallengeIds);
            foreach (var id in GetCompletedIds(from))
            {
                if (!completed.Contains(id))
                {
                    completed.Add(id);
                }
            }

            var merged = ChallengeData.Create(to);
            merged.CompletedChallengeIds = completed.ToArray();
            // The name array is dropped so that only the merged id array carries the completed
            // set.
            merged.CompletedChallenges = null;
            // Slots that are already active win. Saved actives and their starting values are taken
            // only into an empty set.
            if (to.ActiveChallenges.Length == 0)
            {
                merged.ActiveChallengeIds = GetActiveIds(from).ToArray();
                merged.ActiveChallenges = null;
                merged.ActiveChallengeStartingValues = from.ActiveChallengeStartingValues;
            }
            // The higher value is kept, not the sum. For example, 1200 saved and 900 held gives
            // 1200.
            merged.Experience = Math.Max(from.Experience, to.Progress.ExperienceImmediate);

            to.CopyFrom(merged);
        }

        private void OnStatIncremented(object sender, StatEvent e)
        {
            // An index loop is used because Complete writes into or removes slot i.
            for (int i = 0; i < this.activeChallenges.Count; i++)
            {
                var challenge = this.activeChallenges[i];
                // A challenge with no TestCompleted never completes from a stat change.
                if (challenge == null || challenge.HasBeenCompleted || challenge.TestCompleted == null || !challenge.IsWatchingStat(e.Stat))
                {
                    continue;
                }

                if (challenge.TestCompleted(challenge, this.profile))
                {
                    this.Complete(i);
                }
            }
        }

        private void Complete(int slot)
        {
            var challenge = this.activeChallenges[slot];

            // This flag is set before the stat increment below. If that increment raises
            // StatIncremented again, the handler skips this challenge instead of completing it
            // twice.
            challenge.HasBeenCompleted = true;
            this.bucketManager.MarkChallengeAsComplete(challenge.Id);
            this.NumberOfCompletedChallenges++;
            this.HasEverCompletedAChallenge = true;
            this.NewlyCompletedChallenges.Add(challenge);
            // The field is overwritten, not combined, so only the latest completed bucket is held,
            // and the pick below sees it.
            this.justUsedBucketBits = (ushort)challenge.ChallengeBucketId;
            this.HasChanges = true;

            this.profile.Stats.Increment(StatType.ChallengesCompleted);
            this.Progress.AddExperience(challenge.Id, challenge.Xp);

            // The completed challenge keeps its slot until a new one is picked, so the new pick
            // does not repeat it.
            var next = this.bucketManager.GetRandomChallenge(this.profile, this.random, this.activeChallenges.ToArray(), this.justUsedBucketBits);
            if (next != null)
            {
                StartFrom(next, this.profile);
                this.activeChallenges[slot] = next;
            }
            else
            {
                // No replacement means the slot is removed and the list gets shorter.
                this.activeChallenges.RemoveAt(slot);
            }
            this.ActiveChallenges = this.activeChallenges.ToArray();

            // The event is raised last, so handlers see the updated slots, the count and the
            // experience.
            if (this.ChallengeCompleted != null)
            {
                this.ChallengeCompleted(this, new ChallengeEventArgs(challenge));
            }
        }

        /// <summary>
        /// A challenge without a starting value hook keeps the starting value it has.
        /// </summary>
        private static void StartFrom(Challenge challenge, IPlayerProfile profile)
        {
            if (challenge.CalculateStartingValue != null)
            {
                challenge.CalculateStartingValue(challenge, profile);
            }
        }

        private static int CountCompetitors(ChallengeGameplayEnhancer enhancer, IPlayer activePlayer, List<IPlayer> allPlayersInMatch)
        {
            if (allPlayersInMatch == null)
            {
                return 0;
            }

            int count = 0;
            for (int i = 0; i < allPlayersInMatch.Count; i++)
            {
                var player = allPlayersInMatch[i];
                // Reference equality leaves the active player out.
                if (player == activePlayer)
                {
                    continue;
                }

                var type = player.PlayerTypeForDisplay;
                // Robot levels are compared only when both the competitor and the minimum are
                // robots, using the enum's order. Humans always pass this test.
                if (type.IsRobot() && enhancer.MinimumCompetitorLevel.IsRobot() && type < enhancer.MinimumCompetitorLevel)
                {
                    continue;
                }

                // A competitor must have a strictly higher level, so an equal level is not
                // counted. A null active player skips this test.
                if (enhancer.CompetitorMustBeHigherRanked && activePlayer != null &&
                    player.Profile.Challenges.Progress.Level <= activePlayer.Profile.Challenges.Progress.Level)
                {
                    continue;
                }

                count++;
            }

            return count;
        }

        private static IEnumerable<ChallengeAndMedalId> GetCompletedIds(ChallengeData data)
        {
            // Id arrays take precedence over name arrays.
            if (data.CompletedChallengeIds != null)
            {
                return data.CompletedChallengeIds;
            }

            return ParseIds(data.CompletedChallenges);
        }

        private static List<ChallengeAndMedalId> GetActiveIds(ChallengeData data)
        {
            if (data.ActiveChallengeIds != null)
            {
                // A copy is returned, so the caller's list is separate from the data's array.
                return new List<ChallengeAndMedalId>(data.ActiveChallengeIds);
            }

            return ParseIds(data.ActiveChallenges);
        }

        /// <summary>
        /// Names that are empty or unknown read as Null, so slot positions stay in step.
        /// </summary>
        private static List<ChallengeAndMedalId> ParseIds(string[] names)
        {
            var result = new List<ChallengeAndMedalId>();
            if (names == null)
            {
                return result;
            }

            for (int i = 0; i < names.Length; i++)
            {
                ChallengeAndMedalId id;
                // Enum.TryParse also takes numeric text and returns that number as an id, whether
                // or not a member has it.
                result.Add(Enum.TryParse(names[i], out id) ? id : ChallengeAndMedalId.Null);
            }

            return result;
        }
    }
}
