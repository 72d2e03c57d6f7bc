/*
 * Turns ChallengeImage values into resource paths and thumbnail indices, builds Challenge objects
 * by id, sorts challenge ids into buckets by numeric range, builds each bucket with its priority
 * conditions, and makes the delegates that record a challenge's starting value and test its
 * completion. GetChallenge caches in an array the caller passes in, reading it first and writing
 * to it when a builder in its fixed chain returns a challenge. The completion tests from TestStat
 * measure their first stat as progress past challenge.StartingValue. That baseline is the one a
 * StartingValueFromStat delegate copies from the profile's stats, so it has to be recorded before
 * a test can mean progress since then.
 */
namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    ///     This class is stateless and just creates the Challenge objects.
    /// </summary>
    public static partial class ChallengeFactory
    {
        #region Data

        /// <summary>
        /// Extension method. The ten big backgrounds and nine foregrounds have fixed paths. Every
        /// other value falls to the default branch, where its number picks a path from the
        /// small-background table. A given value gives the same string on each call, and none of
        /// the strings carries a file extension.
        /// </summary>
        public static string GetImageFilePath(this ChallengeImage challengeImage)
        {
            switch(challengeImage)
            {
                #region Big Backgrounds

                // Each big-background tier (copper, silver, gold, platinum, rainbow) has two
                // variants, 01 and 02. Their paths differ only in that number and the tier suffix.
                case ChallengeImage.BackgroundBigCopper01: return "Challenges/Icons/challenge_bbg_01_copper";
                case ChallengeImage.BackgroundBigCopper02: return "Challenges/Icons/challenge_bbg_02_copper";
                case ChallengeImage.BackgroundBigSilver01: return "Challenges/Icons/challenge_bbg_01_silver";
                case ChallengeImage.BackgroundBigSilver02: return "Challenges/Icons/challenge_bbg_02_silver";
                case ChallengeImage.BackgroundBigGold01: return "Challenges/Icons/challenge_bbg_01_gold";
                case ChallengeImage.BackgroundBigGold02: return "Challenges/Icons/challenge_bbg_02_gold";
                case ChallengeImage.BackgroundBigPlatinum01: return "Challenges/Icons/challenge_bbg_01_platinum";
                case ChallengeImage.BackgroundBigPlatinum02: return "Challenges/Icons/challenge_bbg_02_platinum";
                case ChallengeImage.BackgroundBigRainbow01: return "Challenges/Icons/challenge_bbg_01_rainbow";
                case ChallengeImage.BackgroundBigRainbow02: return "Challenges/Icons/challenge_bbg_02_rainbow";

                #endregion

                #region Big Foregrounds

                // There is one foreground per challenge mode. The path names do not always follow
                // the enum names: ForegroundMinimumMovements maps to challenge_movement and
                // ForegroundPracticePuzzles to challenge_practice.
                case ChallengeImage.ForegroundBattle: return "Challenges/Icons/challenge_battle";
                case ChallengeImage.ForegroundHeartbeat: return "Challenges/Icons/challenge_heartbeat";
                case ChallengeImage.ForegroundInfinipuzzle: return "Challenges/Icons/challenge_infinipuzzle";
                case ChallengeImage.ForegroundMarathon: return "Challenges/Icons/challenge_marathon";
                case ChallengeImage.ForegroundMinimumMovements: return "Challenges/Icons/challenge_movement";
                case ChallengeImage.ForegroundPracticePuzzles: return "Challenges/Icons/challenge_practice";
                case ChallengeImage.ForegroundPuzzleRace: return "Challenges/Icons/challenge_puzzle_race";
                case ChallengeImage.ForegroundStory: return "Challenges/Icons/challenge_story";
                case ChallengeImage.ForegroundTugOfWar: return "Challenges/Icons/challenge_tug_of_war";

                #endregion

                #region Small Backgrounds

                // This branch is reached by any value without its own case. Such a value must
                // therefore lie in the numeric range the table below covers.
                default: 
                    // The table holds fifty-five paths: five tiers of eleven, in the order copper,
                    // silver, gold, platinum, rainbow, each running 01 to 11. The array is built
                    // anew on each call that reaches this branch. Its order alone decides which
                    // path a small background gets, so inserting or reordering an entry shifts
                    // every later value onto another image. GetImageThumbnailFilePath returns this
                    // same position as its index.
                    string[] backgrounds = new string[] { "Challenges/Icons/challenge_bg_01_copper", 
                                                          "Challenges/Icons/challenge_bg_02_copper", 
                                                          "Challenges/Icons/challenge_bg_03_copper", 
                                                          "Challenges/Icons/challenge_bg_04_copper", 
                                                          "Challenges/Icons/challenge_bg_05_copper",  
                                                          "Challenges/Icons/challenge_bg_06_copper",  
                                                          "Challenges/Icons/challenge_bg_07_copper",  
                                                          "Challenges/Icons/challenge_bg_08_copper",  
                                                          "Challenges/Icons/challenge_bg_09_copper",  
                                                          "Challenges/Icons/challenge_bg_10_copper",  
                                                          "Challenges/Icons/challenge_bg_11_copper",  
                                                          "Challenges/Icons/challenge_bg_01_silver", 
                                                          "Challenges/Icons/challenge_bg_02_silver", 
                                                          "Challenges/Icons/challenge_bg_03_silver", 
                                                          "Challenges/Icons/challenge_bg_04_silver", 
                                                          "Challenges/Icons/challenge_bg_05_silver",  
                                                          "Challenges/Icons/challenge_bg_06_silver",  
                                                          "Challenges/Icons/challenge_bg_07_silver",  
                                                          "Challenges/Icons/challenge_bg_08_silver",  
                                                          "Challenges/Icons/challenge_bg_09_silver",  
                                                          "Challenges/Icons/challenge_bg_10_silver",  
                                                          "Challenges/Icons/challenge_bg_11_silver",  
                                                          "Challenges/Icons/challenge_bg_01_gold", 
                                                          "Challenges/Icons/challenge_bg_02_gold", 
                                                          "Challenges/Icons/challenge_bg_03_gold", 
                                                          "Challenges/Icons/challenge_bg_04_gold", 
                                                          "Challenges/Icons/challenge_bg_05_gold",  
                                                          "Challenges/Icons/challenge_bg_06_gold",  
                                                          "Challenges/Icons/challenge_bg_07_gold",  
                                                          "Challenges/Icons/challenge_bg_08_gold",  
                                                          "Challenges/Icons/challenge_bg_09_gold",  
                                                          "Challenges/Icons/challenge_bg_10_gold",  
                                                          "Challenges/Icons/challenge_bg_11_gold",  
                                                          "Challenges/Icons/challenge_bg_01_platinum", 
                                                          "Challenges/Icons/challenge_bg_02_platinum", 
                                                          "Challenges/Icons/challenge_bg_03_platinum", 
                                                          "Challenges/Icons/challenge_bg_04_platinum", 
                                                          "Challenges/Icons/challenge_bg_05_platinum",  
                                                          "Challenges/Icons/challenge_bg_06_platinum",  
                                                          "Challenges/Icons/challenge_bg_07_platinum",  
                                                          "Challenges/Icons/challenge_bg_08_platinum",  
                                                          "Challenges/Icons/challenge_bg_09_platinum",  
                                                          "Challenges/Icons/challenge_bg_10_platinum",  
                                                          "Challenges/Icons/challenge_bg_11_platinum",  
                                                          "Challenges/Icons/challenge_bg_01_rainbow", 
                                                          "Challenges/Icons/challenge_bg_02_rainbow", 
                                                          "Challenges/Icons/challenge_bg_03_rainbow", 
                                                          "Challenges/Icons/challenge_bg_04_rainbow", 
                                                          "Challenges/Icons/challenge_bg_05_rainbow",  
                                                          "Challenges/Icons/challenge_bg_06_rainbow",  
                                                          "Challenges/Icons/challenge_bg_07_rainbow",  
                                                          "Challenges/Icons/challenge_bg_08_rainbow",  
                                                          "Challenges/Icons/challenge_bg_09_rainbow",  
                                                          "Challenges/Icons/challenge_bg_10_rainbow",  
                                                          "Challenges/Icons/challenge_bg_11_rainbow" };
                    
                    // Subtracting 10 turns the enum value into a table index. Value 10 gives index
                    // 0, challenge_bg_01_copper; value 21 gives index 11, challenge_bg_01_silver;
                    // value 64 gives index 54, challenge_bg_11_rainbow. A value below 10 or above
                    // 64 gives an index outside the array, and C# throws IndexOutOfRangeException.
                    return backgrounds[(int)challengeImage - 10];

                #endregion
            }
        }

        /// <summary>
        /// Despite the name, this returns an int position rather than a path. Big backgrounds and
        /// foregrounds each have their own numbering from 0, and small backgrounds reuse the table
        /// offset from GetImageFilePath. The same number can therefore come back for images in
        /// different groups, so the caller must know which group the image belongs to.
        /// </summary>
        public static int GetImageThumbnailFilePath(this ChallengeImage challengeImage)
        {
            switch(challengeImage)
            {
                #region Big Backgrounds

                // The ten big backgrounds are numbered with all 01 variants first, then all 02
                // variants, and within each half the tiers run alphabetically: copper, gold,
                // platinum, rainbow, silver. So BackgroundBigSilver01 is 4 and
                // BackgroundBigSilver02 is 9, although the path table lists them next to each
                // other.
                case ChallengeImage.BackgroundBigCopper01: return 0;
                case ChallengeImage.BackgroundBigCopper02: return 5;
                case ChallengeImage.BackgroundBigSilver01: return 4;
                case ChallengeImage.BackgroundBigSilver02: return 9;
                case ChallengeImage.BackgroundBigGold01: return 1;
                case ChallengeImage.BackgroundBigGold02: return 6;
                case ChallengeImage.BackgroundBigPlatinum01: return 2;
                case ChallengeImage.BackgroundBigPlatinum02: return 7;
                case ChallengeImage.BackgroundBigRainbow01: return 3;
                case ChallengeImage.BackgroundBigRainbow02: return 8;

                #endregion

                #region Big Foregrounds

                // Foregrounds are numbered 0 to 8 in alphabetical order of their enum names,
                // Battle first and TugOfWar last.
                case ChallengeImage.ForegroundBattle: return 0;
                case ChallengeImage.ForegroundHeartbeat: return 1;
                case ChallengeImage.ForegroundInfinipuzzle: return 2;
                case ChallengeImage.ForegroundMarathon: return 3;
                case ChallengeImage.ForegroundMinimumMovements: return 4;
                case ChallengeImage.ForegroundPracticePuzzles: return 5;
                case ChallengeImage.ForegroundPuzzleRace: return 6;
                case ChallengeImage.ForegroundStory: return 7;
                case ChallengeImage.ForegroundTugOfWar: return 8;

                #endregion

                #region Small Backgrounds

                // This uses the same arithmetic as the path lookup: value 10 gives 0 and value 64
                // gives 54. No array is indexed here, so an out-of-range value returns a negative
                // or too-large number instead of throwing.
                default:
                    return (int)challengeImage - 10;

                #endregion
            }
        }

        #endregion

        #region Factory Create

        /// <summary>
        /// Returns the Challenge for challengeId, using allChallengesById as a cache indexed by the
        /// id's integer value. The array must be large enough to hold the largest id passed. A
        /// cached entry is returned as it is, so isCompleted only affects the call that first
        /// builds a given challenge.
        /// </summary>
        public static Challenge GetChallenge(ChallengeAndMedalId challengeId, Challenge[] allChallengesById, bool isCompleted)
        {
            // On a cache hit the stored object is returned without asking any builder. Every later
            // call for that id therefore shares one instance and whatever state it holds.
            if(allChallengesById[(int)challengeId] != null) { return allChallengesById[(int)challengeId]; }

            Challenge challenge = null;

            // Each builder returns null for ids it does not handle. The chain tries them in a
            // fixed order, 0a through 38b and then 39, stores the first non-null result and
            // returns it. If two builders ever produced a challenge for the same id, the earlier
            // one in this order would win.
            challenge = GetChallenge0a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge0b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge1a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge1b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge2a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge2b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge3a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge3b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge4a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge4b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge5a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge5b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge6a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge6b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge7a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge7b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge8a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge8b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge9a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge9b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge10a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge10b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge11a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge11b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge12a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge12b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge13a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge13b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge14a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge14b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge15a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge15b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge16a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge16b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge17a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge17b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge18a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge18b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge19a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge19b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge20a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge20b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge21a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge21b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge22a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge22b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge23a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge23b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge24a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge24b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge25a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge25b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge26a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge26b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge27a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge27b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge28a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge28b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge29a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge29b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge30a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge30b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge31a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge31b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge32a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge32b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge33a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge33b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge34a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge34b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge35a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge35b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge36a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge36b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge37a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge37b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge38a(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            challenge = GetChallenge38b(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            // This is the last builder in the chain, and the only one without an a or b variant.
            challenge = GetChallenge39(challengeId, isCompleted);
            if(challenge != null) { allChallengesById[(int)challengeId] = challenge; return challenge; }

            // This line is reached only when every builder returned null, so the method returns
            // null and writes nothing to the cache. A later call with the same id runs the whole
            // chain again.
            return challenge;
        }

        #endregion

        #region Create Buckets

        /// <summary>
        /// Maps a challenge id to its bucket by comparing the id's integer value with ascending
        /// upper bounds.
        /// </summary>
        public static ChallengeBucketId ToBucketId(ChallengeAndMedalId challengeAndMedalId)
        {
            // Null is rejected before any range test, whatever its numeric value, so it never
            // lands in a bucket.
            if(challengeAndMedalId == ChallengeAndMedalId.Null) 
            {
                throw new System.ArgumentException("Cannot convert Null challenge to bucket");
            }

            // Because the checks run in ascending order, each test only needs the top of its
            // range. Ids below 38 go to Story, 38 to 429 to PracticePuzzles, 430 to 528 to
            // MinimumMovements, and 529 to 619 to Marathon. Then 620 to 696 go to Heartbeat, 697
            // to 827 to Infinipuzzle, 828 to 1366 to PuzzleRace, 1367 to 1792 to TugOfWar and 1793
            // to 1953 to Battle.
            int id = (int)challengeAndMedalId;

            // At the first boundary, id 37 is Story and 38 is PracticePuzzles. Any non-Null value
            // under 38, negative ones included, also lands in Story.
            if(id <  38) { return ChallengeBucketId.StoryBucket; }
            if(id < 430) { return ChallengeBucketId.PracticePuzzlesBucket; }
            if(id < 529) { return ChallengeBucketId.MinimumMovementsBucket; }
            if(id < 620) { return ChallengeBucketId.MarathonBucket; }
            if(id < 697) { return ChallengeBucketId.HeartbeatBucket; }
            if(id < 828) { return ChallengeBucketId.InfinipuzzleBucket; }
            if(id < 1367) { return ChallengeBucketId.PuzzleRaceBucket; }
            if(id < 1793) { return ChallengeBucketId.TugOfWarBucket; }
            // Moving any of these bounds shifts the ids next to it into a neighbouring bucket. The
            // bounds therefore have to stay in step with how the ids are numbered.
            if(id < 1954) { return ChallengeBucketId.BattleBucket; }

            // Ids of 1954 or more have no bucket and throw here.
            throw new System.ArgumentException("Cannot convert challenge to bucket: " + challengeAndMedalId);
        }
        
        /// <summary>
        /// Builds a new ChallengeBucket on every call, with nothing cached, unlike GetChallenge.
        /// Each bucket gets its own id, an integer argument, an array of priority conditions and a
        /// method group. The method group is passed as a delegate and not invoked here.
        /// </summary>
        public static ChallengeBucket CreateBucket(ChallengeBucketId bucketId)
        {
            switch(bucketId)
            {
                // Story is the only bucket with integer argument 0 and a single condition. That
                // condition is on its own bucket with true, weighted int.MaxValue.
                case ChallengeBucketId.StoryBucket:
                    return new ChallengeBucket(ChallengeBucketId.StoryBucket, 0,
                        new[] {
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.StoryBucket, true, int.MaxValue) },
                        GetStoryBucketChallenges);

                // PracticePuzzles and MinimumMovements both take integer argument 10 and the same
                // three conditions: own bucket with true, own bucket with false, and the other
                // bucket of the pair with true. Only the weights differ: 10000 and 600 here,
                // against 7000 and 650 for MinimumMovements.
                case ChallengeBucketId.PracticePuzzlesBucket:
                    return new ChallengeBucket(ChallengeBucketId.PracticePuzzlesBucket, 10,
                        new[] {
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.PracticePuzzlesBucket, true,  10000),     // Bypass filters for first omen in a set
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.PracticePuzzlesBucket, false,  600),     // Losing to the clock adds a bonus
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.MinimumMovementsBucket, true,  100) },    // Succeeding at a puzzle with Minimum Movements should make a player more likely to see Practice Puzzles
                        GetPracticePuzzlesBucketChallenges);

                case ChallengeBucketId.MinimumMovementsBucket:
                    return new ChallengeBucket(ChallengeBucketId.MinimumMovementsBucket, 10,
                        new[] {
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.MinimumMovementsBucket, true,  7000),      // Bypass filters for first omen in a set
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.MinimumMovementsBucket, false,  650),      // Losing to the clock adds a bonus
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.PracticePuzzlesBucket, true,  100) },       // Succeeding at a puzzle with Practice Puzzles should make a player more likely to see Minimum Movements
                        GetMinimumMovementsBucketChallenges);

                // Heartbeat, Marathon and Infinipuzzle form a trio with integer argument 1. Each
                // weights its own bucket at 1000 with true and 500 with false, and each of the
                // other two at 200 with true. Changing one of the three alone makes them differ.
                case ChallengeBucketId.HeartbeatBucket:
                    return new ChallengeBucket(ChallengeBucketId.HeartbeatBucket, 1,
                        new[] {
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.HeartbeatBucket, true,   1000),              // Bypass filters for first omen in a set
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.HeartbeatBucket, false,   500),              // Losing to the clock adds a bonus
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.MarathonBucket, true,     200),              // Succeeding at a puzzle with Marathon should make a player more likely to see Heartbeat
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.InfinipuzzleBucket, true, 200) },               // Succeeding at a puzzle with Infinipuzzle should make a player more likely to see Heartbeat
                        GetHeartbeatBucketChallenges);

                case ChallengeBucketId.MarathonBucket:
                    return new ChallengeBucket(ChallengeBucketId.MarathonBucket, 1,
                        new[] {
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.MarathonBucket, true,  1000),                // Bypass filters for first omen in a set
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.MarathonBucket, false,  500),                // Losing to the clock adds a bonus
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.HeartbeatBucket, true,  200),                // Succeeding at a puzzle with Heartbeat should make a player more likely to see Marathon
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.InfinipuzzleBucket, true,  200) },            // Succeeding at a puzzle with Infinipuzzle should make a player more likely to see Marathon
                        GetMarathonBucketChallenges);

                case ChallengeBucketId.InfinipuzzleBucket:
                    return new ChallengeBucket(ChallengeBucketId.InfinipuzzleBucket, 1,
                        new[] {
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.InfinipuzzleBucket, true,   1000),            // Bypass filters for first omen in a set
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.InfinipuzzleBucket, false,   500),            // Losing to the clock adds a bonus
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.HeartbeatBucket, true,      200),              // Succeeding at a puzzle with Heartbeat should make a player more likely to see Infinipuzzle
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.MarathonBucket, true,       200) },              // Succeeding at a puzzle with Marathon should make a player more likely to see Infinipuzzle
                        GetInfinipuzzleBucketChallenges);

                // Battle, PuzzleRace and TugOfWar form a second trio with integer argument 2. They
                // follow the same pattern, with every weight one higher than in the first trio:
                // 1001, 501 and 201.
                case ChallengeBucketId.BattleBucket:
                    return new ChallengeBucket(ChallengeBucketId.BattleBucket, 2,
                        new[] {
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.BattleBucket, true,   1001),                  // Bypass filters for first omen in a set
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.BattleBucket, false,   501),                  // Losing to the clock adds a bonus
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.PuzzleRaceBucket, true,   201),               // Succeeding at a puzzle with Puzzle Race should make a player more likely to see Battle
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.TugOfWarBucket, true,     201) },               // Succeeding at a puzzle with Tug of War should make a player more likely to see Battle
                        GetBattleBucketChallenges);

                case ChallengeBucketId.PuzzleRaceBucket:
                    return new ChallengeBucket(ChallengeBucketId.PuzzleRaceBucket, 2,
                        new[] {
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.PuzzleRaceBucket, true,   1001),              // Bypass filters for first omen in a set
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.PuzzleRaceBucket, false,   501),              // Losing to the clock adds a bonus
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.BattleBucket, true,        201),              // Succeeding at a puzzle with Battle should make a player more likely to see Race
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.TugOfWarBucket, true,      201) },               // Succeeding at a puzzle with Tug of War should make a player more likely to see Race
                        GetPuzzleRaceBucketChallenges);

                case ChallengeBucketId.TugOfWarBucket:
                    return new ChallengeBucket(ChallengeBucketId.TugOfWarBucket, 2,
                        new[] {
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.TugOfWarBucket, true,   1001),                 // Bypass filters for first omen in a set
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.TugOfWarBucket, false,   501),                 // Losing to the clock adds a bonus
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.BattleBucket, true,      201),                 // Succeeding at a puzzle with Battle should make a player more likely to see Tug of War
                        new ChallengeBucketPriorityCondition(ChallengeBucketId.PuzzleRaceBucket, true,      201) },               // Succeeding at a puzzle with Puzzle Race should make a player more likely to see Tug of War
                        GetTugOfWarBucketChallenges);

                // All nine buckets ToBucketId can return have a case above. Only other
                // ChallengeBucketId values reach this throw.
                default:
                    throw new System.ArgumentException("No bucket found for bucket id: " + bucketId);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Returns a starting-value delegate that captures statType. When called, it copies the
        /// profile's current value of that stat into challenge.StartingValue. TestStatInternal
        /// subtracts that baseline, so a challenge counts only what the stat gains after this
        /// delegate ran.
        /// </summary>
        private static Challenge.CalculateStartingValueDelegate StartingValueFromStat(Stats.StatType statType)
        {
            // Running the delegate a second time moves the baseline to the stat's value at that
            // moment. Any progress made before then no longer counts.
            return (challenge, profile) => { challenge.StartingValue = profile.Stats.Get(statType); return; };
        }

        /// <summary>
        /// This is the completion check behind every TestStat overload. It first applies the gates
        /// of the two enhancer types below, returning false as soon as one fails. It then requires
        /// the stat to have grown by at least minimumValue since StartingValue was recorded. Any
        /// other enhancer type goes straight to that final comparison.
        /// </summary>
        private static bool TestStatInternal(Challenge challenge, 
                                             Players.Profiles.IPlayerProfile profile, 
                                             Stats.StatType statType, 
                                             int minimumValue)
        {
            // Special behavior for certain gameplay enhancers. If we didn't gameplay with extended clock gameplay or locked move gameplay then you didn't really do the challenge
            if(challenge.Enhancer.EnhancerType == ChallengeGameplayEnhancerType.CountdownTimer)
            {
                // This stat is read only for the countdown enhancer, so no other challenge depends
                // on it.
                int decisecondsElapsed = profile.Stats.Get(Stats.StatType.DecisecondsElapsedSinceFirstBlockShotInSession);

                // Elapsed time must be above zero and at most Value times ten deciseconds. With
                // Value 60 the limit is 600: 600 passes and 601 fails. A reading of 0 or less
                // fails too, so a countdown challenge never completes on it.
                if(decisecondsElapsed <= 0 ||
                   decisecondsElapsed > challenge.Enhancer.Value * 10)
                {
                    return false;
                }
            }
            else if(challenge.Enhancer.EnhancerType == ChallengeGameplayEnhancerType.HorizontalMovesCounter)
            {
                // A StoryLevelId above zero ties the challenge to one level, and any other
                // selected level fails it. An id of zero or below skips this check.
                if(challenge.Enhancer.StoryLevelId > 0 && profile.SelectedLevelId != challenge.Enhancer.StoryLevelId) 
                {
                    return false;
                }

                // Horizontal moves must lie between 1 and Value inclusive. With Value 5, moves of
                // 1 to 5 pass, while 0 and 6 fail.
                int horizontalMovementsInRound = profile.Stats.Get(Stats.StatType.HorizontalMovementsInRound);

                if(horizontalMovementsInRound <= 0 ||
                   horizontalMovementsInRound > challenge.Enhancer.Value)
                {
                    return false;
                }
            }

            // Progress is the current stat minus the baseline. With StartingValue 120 and a
            // current value of 150, the difference is 30: it passes for minimumValue 25 and fails
            // for 31. A minimumValue of 0 passes whenever the stat has not dropped below the
            // baseline.
            return profile.Stats.Get(statType) - challenge.StartingValue >= minimumValue;
        }

        /// <summary>
        /// Returns a completion delegate that captures statType and minimumValue. It behaves
        /// exactly like TestStatInternal called with those two arguments.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(Stats.StatType statType, int minimumValue)
        {
            return (challenge, profile) => TestStatInternal(challenge, profile, statType, minimumValue);
        }

        /// <summary>
        /// Adds the condition that a second stat reads exactly 0, so a value of 1 or -1 fails the
        /// challenge.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(Stats.StatType statType, int minimumValue, Stats.StatType statWhichMustEqualZero)
        {
            // Because && short-circuits, the zero check is read only after the main test has
            // passed.
            return (challenge, profile) => TestStatInternal(challenge, profile, statType, minimumValue) &&
                                           profile.Stats.Get(statWhichMustEqualZero) == 0;
        }

        /// <summary>
        /// Adds a second stat checked in absolute terms. Only statTypeA is measured from
        /// StartingValue; statTypeB is compared with minimumValueB directly. With a minimum of 3, a
        /// value of 3 passes even if it was already 3 when the challenge started.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(Stats.StatType statTypeA, int minimumValueA,
                                                                Stats.StatType statTypeB, int minimumValueB)
        {
            return (challenge, profile) => TestStatInternal(challenge, profile, statTypeA, minimumValueA) && 
                                           profile.Stats.Get(statTypeB) >= minimumValueB;
        }

        /// <summary>
        /// Combines the checks above. statTypeA is progress from StartingValue, statTypeB must meet
        /// an absolute minimum, and statWhichMustEqualZero must read exactly zero. They are
        /// evaluated left to right, and evaluation stops at the first failure.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(Stats.StatType statTypeA, int minimumValueA, 
                                                                Stats.StatType statTypeB, int minimumValueB,
                                                                Stats.StatType statWhichMustEqualZero)
        {
            return (challenge, profile) => TestStatInternal(challenge, profile, statTypeA, minimumValueA) && 
                                           profile.Stats.Get(statTypeB) >= minimumValueB &&
                                           profile.Stats.Get(statWhichMustEqualZero) == 0;
        }

        /// <summary>
        /// Of the three stats, only statTypeA passes through TestStatInternal, so only it is
        /// measured from the baseline and subject to the enhancer gates. statTypeB and statTypeC
        /// must each be at or above their own minimum when the delegate runs.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(Stats.StatType statTypeA, int minimumValueA,
                                                                Stats.StatType statTypeB, int minimumValueB, 
                                                                Stats.StatType statTypeC, int minimumValueC)
        {
            // The B and C reads happen only if the previous checks passed, because &&
            // short-circuits left to right.
            return (challenge, profile) => TestStatInternal(challenge, profile, statTypeA, minimumValueA) && 
                                           profile.Stats.Get(statTypeB) >= minimumValueB &&
                                           profile.Stats.Get(statTypeC) >= minimumValueC;
        }

        #endregion
    }
}
