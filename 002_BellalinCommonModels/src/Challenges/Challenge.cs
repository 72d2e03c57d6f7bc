#region Using Directives

using System;

using Bellalin.Common.Models;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

#endregion

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// A challenge that is given to the player to achieve some completion based goal.
    /// Challenges are broken into buckets so that the player doesn't get two challenges
    /// of the same type at the same time.
    /// </summary>
    public sealed class Challenge
    {
        #region Constructor

        /// <summary>
        /// Every argument is stored as given. statsToWatch must not be null, because IsWatchingStat
        /// reads its Length.
        /// </summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture,
            ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1,
            ContentString? supplemental2 = null, ContentString? supplemental3 = null, ContentString? supplemental4 = null, ContentString? supplemental5 = null,
            ChallengeBucketId challengeBucketId = default(ChallengeBucketId), int minimumCompletedStoryLevelIdPrerequisite = -1, StatType[] statsToWatch = null,ChallengeGameplayEnhancer enhancer = null,CalculateStartingValueDelegate calculateStartingValue = null, 
            TestCompletedDelegate testCompleted = null)
        {
            this.Id = id;
            this.IconBackgroundBigTexture = iconBackgroundBigTexture;
            this.IconForegroudSmallTexture = iconForegroundSmallTexture;
            this.IconForegroundTexture = iconForegroundTexture;
            this.Xp = xp;
            this.Description = description;
            this.DescriptionContent0 = supplemental1;
            this.DescriptionContent1 = supplemental2;
            this.DescriptionContent2 = supplemental3;
            this.DescriptionContent3 = supplemental4;
            this.DescriptionContent4 = supplemental5;
            this.ChallengeBucketId = challengeBucketId;
            this.MinimumCompletedStoryLevelIdPrerequisite = minimumCompletedStoryLevelIdPrerequisite;
            // The array is stored without copying, so changes the caller makes later show up in
            // IsWatchingStat.
            this.statsToWatch = statsToWatch;
            this.Enhancer = enhancer;
            this.CalculateStartingValue = calculateStartingValue;
            this.TestCompleted = testCompleted;
        }

        #endregion Constructor

        #region Constructors in the forms the challenge builders call

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1,
            ChallengeBucketId challengeBucketId, int requiredLevel)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, null, null, null, null, challengeBucketId, requiredLevel)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1,
            ChallengeBucketId challengeBucketId, int minimumCompletedStoryLevelIdPrerequisite, StatType[] statsToWatch, ChallengeGameplayEnhancer enhancer, CalculateStartingValueDelegate calculateStartingValue, TestCompletedDelegate testCompleted)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, null, null, null, null, challengeBucketId, minimumCompletedStoryLevelIdPrerequisite, statsToWatch, enhancer, calculateStartingValue, testCompleted)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1,
            ChallengeBucketId challengeBucketId, int requiredLevel, ChallengeGameplayEnhancer gameplayEnhancer, StatType[] statsForQuestCompletion, CalculateStartingValueDelegate startingValue, TestCompletedDelegate testCompleted)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, null, null, null, null, challengeBucketId, requiredLevel, statsForQuestCompletion, gameplayEnhancer, startingValue, testCompleted)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1, ContentString? supplemental2,
            ChallengeBucketId challengeBucketId, int requiredLevel)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, null, null, null, challengeBucketId, requiredLevel)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1, ContentString? supplemental2,
            ChallengeBucketId challengeBucketId, int requiredLevel, ChallengeGameplayEnhancer gameplayEnhancer, StatType[] statsForQuestCompletion, CalculateStartingValueDelegate startingValue, TestCompletedDelegate testCompleted)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, null, null, null, challengeBucketId, requiredLevel, statsForQuestCompletion, gameplayEnhancer, startingValue, testCompleted)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1, ContentString? supplemental2,
            ChallengeBucketId bucketId, int position, StatType[] statsGPuzzleRaceMatchVictories = null, ChallengeGameplayEnhancer enhancer = null, CalculateStartingValueDelegate startingValueFromStat = null, TestCompletedDelegate testStat = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, null, null, null, bucketId, position, statsGPuzzleRaceMatchVictories, enhancer, startingValueFromStat, testStat)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1, ContentString? supplemental2, ContentString? supplemental3,
            ChallengeBucketId bucketId, int position, StatType[] statsGPuzzleRaceMatchVictories = null, ChallengeGameplayEnhancer enhancer = null, CalculateStartingValueDelegate startingValueFromStat = null, TestCompletedDelegate testStat = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, supplemental3, null, null, bucketId, position, statsGPuzzleRaceMatchVictories, enhancer, startingValueFromStat, testStat)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1, ContentString? supplemental2, ContentString? supplemental3, ContentString? supplemental4,
            ChallengeBucketId bucketId, int position, StatType[] statsGPuzzleRaceMatchVictories = null, ChallengeGameplayEnhancer enhancer = null, CalculateStartingValueDelegate startingValueFromStat = null, TestCompletedDelegate testStat = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, supplemental3, supplemental4, null, bucketId, position, statsGPuzzleRaceMatchVictories, enhancer, startingValueFromStat, testStat)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1, ContentString? supplemental2, ContentString? supplemental3, ContentString? supplemental4,
            ChallengeBucketId bucketId, int position, StatType[] statsGPuzzleRaceMatchVictories, ChallengeGameplayEnhancer enhancer, TestCompletedDelegate testStatAndResetStartingValueWhenQueried, CalculateStartingValueDelegate startingValueFromStat)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, supplemental3, supplemental4, null, bucketId, position, statsGPuzzleRaceMatchVictories, enhancer, startingValueFromStat, testStatAndResetStartingValueWhenQueried)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1, ContentString? supplemental2, ContentString? supplemental3,
            StatType[] statsGPuzzleRaceMatchVictories, ChallengeGameplayEnhancer enhancer, CalculateStartingValueDelegate startingValueFromStat, TestCompletedDelegate testStatAndResetStartingValueWhenQueried)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, supplemental3, null, null, default(ChallengeBucketId), -1, statsGPuzzleRaceMatchVictories, enhancer, startingValueFromStat, testStatAndResetStartingValueWhenQueried)
        {
        }

        /// <summary>
        /// The reward ids are not kept.
        /// </summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1, ContentString? supplemental2, ContentString? supplemental3, ContentString? supplemental4, ContentString? supplemental5,
            ChallengeBucketId challengeBucketId, StatType[] statsEvent, ChallengeGameplayEnhancer gameplayEnhancer, ChallengeAndMedalId[] rewardIds, TestCompletedDelegate testStat)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, supplemental3, supplemental4, supplemental5, challengeBucketId, -1, statsEvent, gameplayEnhancer, null, testStat)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? supplemental1, ContentString? supplemental2, ContentString? supplemental3, ContentString? supplemental4, ContentString? supplemental5,
            ChallengeBucketId challengeBucketId, int minimumCompletedStoryLevelIdPrerequisite, StatType[] statsToWatch, ChallengeGameplayEnhancer enhancer, TestCompletedDelegate testStat)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, supplemental3, supplemental4, supplemental5, challengeBucketId, minimumCompletedStoryLevelIdPrerequisite, statsToWatch, enhancer, null, testStat)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description,
            ChallengeBucketId bucketId, int order, StatType[] statList, ChallengeGameplayEnhancer enhancer, CalculateStartingValueDelegate singleTestDelegate, TestCompletedDelegate completedTestDelegate,
            ContentString? supplemental1 = null, ContentString? supplemental2 = null, ContentString? supplemental3 = null, ContentString? supplemental4 = null, ContentString? supplemental5 = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, supplemental1, supplemental2, supplemental3, supplemental4, supplemental5, bucketId, order, statList, enhancer, singleTestDelegate, completedTestDelegate)
        {
        }

        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture, int xp, StringId description, ContentString? firstSupplemental,
            ChallengeBucketId bucketId, int order, StatType[] statList, ChallengeGameplayEnhancer enhancer, CalculateStartingValueDelegate singleTestDelegate, TestCompletedDelegate completedTestDelegate,
            ContentString? supplemental2 = null, ContentString? supplemental3 = null, ContentString? supplemental4 = null, ContentString? supplemental5 = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, firstSupplemental, supplemental2, supplemental3, supplemental4, supplemental5, bucketId, order, statList, enhancer, singleTestDelegate, completedTestDelegate)
        {
        }

        public Challenge(ChallengeAndMedalId challengeAndMedalId, ChallengeImage backgroundBig, ChallengeImage backgroundSmall, ChallengeImage foreground, StringId completeText, int rewardCoins,
            ContentString? holographicChallengeText, ContentString? holographicDefaultText, ContentString? holographicIncompleteText, ContentString? holographicInProgressText, ContentString? holographicCompleteText,
            ChallengeBucketId bucketId, int order, StatType[] startingProgressData, ChallengeGameplayEnhancer inProgressData, CalculateStartingValueDelegate startingValue, TestCompletedDelegate completionPredicate)
            : this(challengeAndMedalId, backgroundBig, backgroundSmall, foreground, rewardCoins, completeText, holographicChallengeText, holographicDefaultText, holographicIncompleteText, holographicInProgressText, holographicCompleteText, bucketId, order, startingProgressData, inProgressData, startingValue, completionPredicate)
        {
        }

        public Challenge(ChallengeAndMedalId challengeId, ChallengeImage backgroundBigImageId, ChallengeImage backgroundSmallImageId, ChallengeImage foregroundImageId, int displayOrder, StringId questStringId,
            ContentString? value, ContentString? value2, ContentString? value3, ContentString? value4, ContentString? value5,
            int groupIndex, ChallengeBucketId bucketId, StatType[] statFunctionData, ChallengeGameplayEnhancer enhancer, CalculateStartingValueDelegate personalBestMetric, TestCompletedDelegate testStatNotBit)
            : this(challengeId, backgroundBigImageId, backgroundSmallImageId, foregroundImageId, displayOrder, questStringId, value, value2, value3, value4, value5, bucketId, groupIndex, statFunctionData, enhancer, personalBestMetric, testStatNotBit)
        {
        }

        public Challenge(ChallengeImage backgroundImageBigBackgroundCard, ChallengeAndMedalId challengeId, ChallengeImage backgroundImageSmallBackgroundCard, ChallengeImage challengeImageForegroundCard, int rewardCoinWins, StringId customCompletionStringId,
            ContentString? customRequirementAString, ContentString? customRequirementBString, ContentString? customRequirementCString, ContentString? customRequirementDString, ContentString? customRequirementEString,
            ChallengeBucketId challengeBucketId, int displayOrder, StatType[] statsThatCanEnableChallenge, ChallengeGameplayEnhancer statsThatCanUpgradeChallenge, CalculateStartingValueDelegate startingValueFn, TestCompletedDelegate testChallenge)
            : this(challengeId, backgroundImageBigBackgroundCard, backgroundImageSmallBackgroundCard, challengeImageForegroundCard, rewardCoinWins, customCompletionStringId, customRequirementAString, customRequirementBString, customRequirementCString, customRequirementDString, customRequirementEString, challengeBucketId, displayOrder, statsThatCanEnableChallenge, statsThatCanUpgradeChallenge, startingValueFn, testChallenge)
        {
        }

        public Challenge(ChallengeAndMedalId challengeId, ChallengeImage backgroundBigImageId, ChallengeImage backgroundSmallImageId, ChallengeImage foregroundImageId, int price, StringId nameStringId, ContentString? nameExtra1,
            ChallengeBucketId bucketId, int displayPriority, ContentString? nameExtra2 = null, ContentString? nameExtra3 = null, ContentString? nameExtra4 = null,
            StatType[] statTypeGroupId = null, ChallengeGameplayEnhancer gameplayEnhancer = null, CalculateStartingValueDelegate startingValueSqlFunction = null, TestCompletedDelegate testStatFunction = null)
            : this(challengeId, backgroundBigImageId, backgroundSmallImageId, foregroundImageId, price, nameStringId, nameExtra1, nameExtra2, nameExtra3, nameExtra4, null, bucketId, displayPriority, statTypeGroupId, gameplayEnhancer, startingValueSqlFunction, testStatFunction)
        {
        }

        public Challenge(ChallengeAndMedalId challengeId, ChallengeImage backgroundBigRibbonColor, ChallengeImage backgroundSmallTrophyColor, ChallengeImage foregroundImage, StringId descriptionId, int number,
            ContentString? params1, ContentString? params2, ContentString? params3,
            ChallengeBucketId bucketId, int targetValue, StatType[] progressStatTypes, ChallengeGameplayEnhancer gameplayEnhancer, CalculateStartingValueDelegate startingValue, TestCompletedDelegate testStatAndResetStartingValueWhenQueried,
            ContentString? params4 = null)
            : this(challengeId, backgroundBigRibbonColor, backgroundSmallTrophyColor, foregroundImage, number, descriptionId, params1, params2, params3, params4, null, bucketId, targetValue, progressStatTypes, gameplayEnhancer, startingValue, testStatAndResetStartingValueWhenQueried)
        {
        }

        public Challenge(ChallengeAndMedalId challengeId, ChallengeImage bigFrameId, ChallengeImage smallFrameId, ChallengeImage frontImageId, int ratPosition, StringId challengeConditions, ContentString? configurationModifiers,
            ChallengeBucketId bucketId, int eventId, StatType[] statsTracker = null, ChallengeGameplayEnhancer enhancerToUnlock = null, TestCompletedDelegate testIfCompleted = null, CalculateStartingValueDelegate startingValueFromStat = null)
            : this(challengeId, bigFrameId, smallFrameId, frontImageId, ratPosition, challengeConditions, configurationModifiers, null, null, null, null, bucketId, eventId, statsTracker, enhancerToUnlock, startingValueFromStat, testIfCompleted)
        {
        }

        public Challenge(ChallengeAndMedalId challengeId, ChallengeImage challengeBackgroundImageId, ChallengeImage medalImageId, ChallengeImage foregroundImageId, int order, StringId description, ContentString? configElements,
            ChallengeBucketId bucketId, int puzzleId, TestCompletedDelegate completionTestFunction = null, CalculateStartingValueDelegate startingValueFunction = null, StatType[] statusValueFunction = null, ChallengeGameplayEnhancer medalizationFunction = null)
            : this(challengeId, challengeBackgroundImageId, medalImageId, foregroundImageId, order, description, configElements, null, null, null, null, bucketId, puzzleId, statusValueFunction, medalizationFunction, startingValueFunction, completionTestFunction)
        {
        }

        #endregion

        /// <summary>
        /// Gets the ChallengeImage that represents the background and is the larger image of the challenge
        /// </summary>
        public ChallengeImage IconBackgroundBigTexture
        {
            get; private set;
        }

        /// <summary>
        /// Gets the ChallengeImage that represents the small icon of the challenge
        /// </summary>
        public ChallengeImage IconForegroudSmallTexture
        {
            get; private set;
        }

        /// <summary>
        /// Gets the ChallengeImage that represents the large image for the challenge
        /// </summary>
        public ChallengeImage IconForegroundTexture
        {
            get; private set;
        }

        /// <summary>
        /// Gets the Xp, which is the amount of experience awarded if the challenge is completed
        /// </summary>
        public int Xp 
        { 
            get; private set;
        }

        /// <summary>
        /// Gets the StringId that represents the Description of the challenge
        /// </summary>
        public StringId Description
        {
            get; private set; 
        }

        /// <summary>
        /// Gets the ContentString to be passed into the Description StringId when it is being rendered
        /// </summary>
        public ContentString? DescriptionContent0
        {
            get; private set;
        }

        /// <summary>
        /// Gets the ContentString to be passed into the Description StringId when it is being rendered
        /// </summary>
        public ContentString? DescriptionContent1
        {
            get; private set; 
        }

        /// <summary>
        /// Gets the ContentString to be passed into the Description StringId when it is being rendered
        /// </summary>
        public ContentString? DescriptionContent2
        {
            get; private set;
        }

        /// <summary>
        /// Gets the ContentString to be passed into the Description StringId when it is being rendered
        /// </summary>
        public ContentString? DescriptionContent3
        {
            get; private set;
        }

        /// <summary>
        /// Gets the ContentString to be passed into the Description StringId when it is being rendered
        /// </summary>
        public ContentString? DescriptionContent4
        {
            get; private set;
        }

        /// <summary>
        /// Gets or sets whether or not the challenge has been completed by the player
        /// </summary>
        public bool HasBeenCompleted
        {
            // This is the only mutable state besides StartingValue. IsAvailable refuses a
            // completed challenge, whatever its prerequisites.
            get; set;
        }

        /// <summary>
        /// Gets or sets the value the challenge initially begins tracking from when it is made active
        /// </summary>
        public int StartingValue
        {
            // CalculateStartingValue writes this value when the challenge is activated.
            // TestCompleted can compare the watched stats against it.
            get;
            set;
        }

        #region Bucket Id

        /// <summary>
        /// Gets the ChallengeBucketId of the challenge, which is used to guarantee that the player won't
        /// get two of the same challenge types in concurrently
        /// </summary>
        public ChallengeBucketId ChallengeBucketId
        {
            get; private set;
        }

        #endregion Bucket Id

        #region Prerequisites
        /// <summary>
        /// Gets the id of the story level the player must complete before they can get this challenge
        /// </summary>
        public int MinimumCompletedStoryLevelIdPrerequisite
        {
            get; private set;
        }

        #endregion Prerequisites

        /// <summary>
        /// Gets the gameplay enhancer which makes certain aspects of the game easier for the player
        /// </summary>
        public ChallengeGameplayEnhancer Enhancer
        {
            get; private set;
        }

        /// <summary>
        /// Gets the calculate starting value delegate which tells the challenge how to calculate its starting value
        /// </summary>
        public CalculateStartingValueDelegate CalculateStartingValue
        {
            get; private set;
        }

        /// <summary>
        /// Gets the test completed delegate which tells the challenge how to check for completion of
        /// the challenge
        /// </summary>
        public TestCompletedDelegate TestCompleted
        {
            get; private set;
        }

        /// <summary>
        /// Gets whether or not the StatType is being watched to check for the challenge
        /// completion
        /// </summary>
        /// <param name="stat">The StatType to check on</param>
        /// <returns>Whether or not the stat is being watched or not</returns>
        public bool IsWatchingStat(StatType stat)
        {
            // Linear search over a short array. A duplicate stat in the array changes nothing, and
            // an empty array means no stat is ever watched.
            for (int i = 0; i < this.statsToWatch.Length; ++i)
            {
                if (this.statsToWatch[i] == stat)
                {
                    return true;
                }
            }

            return false;
        }

        #region Public Methods

        /// <summary>
        /// Given the IPlayerProfile, we check to see if the player has completed the
        /// necessary prerequisites to access this challenge, including checking if the 
        /// challenge has already been completed or is already one of the active challenges
        /// </summary>
        /// <param name="activeChallenges">The list of challenges the player already has that are active</param>
        /// <param name="profile">The IPlayerProfile we are checking to see if we have the required prerequisites</param>
        /// <returns>True if the challenge is available to the player</returns>
        public bool IsAvailable(Challenge[] activeChallenges,IPlayerProfile profile)
        {
            // A completed challenge is never offered again, so this check comes before the cheaper
            // prerequisite test.
            if (this.HasBeenCompleted)
            {
                return false;
            }

            // Verify that the challenge doesn't already exist within the active challenges
            for (int i = 0; i < activeChallenges.Length; ++i)
            {
                // Slots in activeChallenges may be null for free positions, so they are skipped.
                // Matching is by Id only, not by reference.
                if (activeChallenges[i] != null && activeChallenges[i].Id.Equals(this.Id))
                {
                    return false;
                }
            }

            // -1 means no story level is required. Any other value is passed straight to
            // GetLevelStatus, so it must be an id that the profile knows.
            if (this.MinimumCompletedStoryLevelIdPrerequisite == -1)
            {
                return true;
            }
            else
            {
                return profile.GetLevelStatus(this.MinimumCompletedStoryLevelIdPrerequisite).IsCleared();
            }
        }

        /// <summary>
        /// Used in trace output and debugging. This is the StringId's text, not the rendered
        /// description with its content strings.
        /// </summary>
        public override string ToString()
        {
            return this.Description.ToString();
        }

        #endregion Public Methods

        /// <summary>
        /// A signature for a method that determines the starting value for a given challenge
        /// </summary>
        /// <param name="challenge">The challenge that is being completed</param>
        /// <param name="profile">The profile that the challenge is being awarded to</param>
        public delegate void CalculateStartingValueDelegate(Challenge challenge, IPlayerProfile profile);

        /// <summary>
        /// A signature for a method that determines the completion status of a challenge
        /// </summary>
        /// <param name="challenge">The challenge that is being completed</param>
        /// <param name="profile">The profile that the challenge is being awarded to</param>
        /// <returns>Whether or not the challenge has been completed</returns>
        public delegate bool TestCompletedDelegate(Challenge challenge, IPlayerProfile profile);

        public ChallengeAndMedalId Id
        {
            get;
            private set;
        }

        private StatType[] statsToWatch;
    }
}
