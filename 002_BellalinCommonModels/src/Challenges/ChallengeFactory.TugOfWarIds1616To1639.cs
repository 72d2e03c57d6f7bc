/*
 * Builds the Challenge for one group of Tug of War ids, in a tracked or an untracked form.
 * GetChallenge35b switches on the id and, for each listed id, calls the Challenge constructor
 * twice with identical display arguments: images, two numbers, a message StringId, five
 * ContentString-or-null fillers and a bucket. When isCompleted is false it also passes the shared
 * statsHTugOfWarMatchVictories and noEnhancer fields, a StartingValueFromStat value and a test
 * built from StatType/number pairs. When isCompleted is true those four trailing arguments are
 * null. Ids not listed yield null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Accepts any ChallengeAndMedalId and returns either a newly constructed Challenge for one
		/// of the twenty-four ids listed below or null. No instance is cached: each call to a
		/// listed id runs a new constructor call. The two constructor calls in a case differ only
		/// in their last four arguments.
		/// </summary>
		private static Challenge GetChallenge35b(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Every case follows one rule. The ContentString right after StringId.TugOfWar holds
			// the required win count as text, and the first StatType/number pair of the test uses
			// the same count, so the two must change together. A count of 1 is passed to TestStat,
			// and counts of 2 or 3 to TestStatAndResetStartingValueWhenQueried. The StatType given
			// to StartingValueFromStat is always the same one that opens the test.
			switch (challengeId)
			{
				// The single human-opponent case with a count of 1, which is why the opponent
				// filler is the singular PlayerHuman rather than PlayerHumanPlural. All three
				// pairs in its test are 1: the any-human consecutive victory stat, Sprouts plays
				// and HandicapLevel2or3 plays.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_30:
					// Tracked form. In this file, every Plural handicapping message that also
					// names a modifier puts the handicap level text in the fifth filler. Here the
					// "2" goes with the HandicapLevel2or3 stat, just as "3" goes with
					// HandicapLevel3 in the Medium-bot cases further down.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_30, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar,
							4925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"),
							ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					// Untracked form used once the challenge is completed. It passes null for the
					// stat source, enhancer, starting value and test, so no StatType is
					// referenced. Every argument before them must match the tracked call exactly,
					// or the entry will show different text or images after completion.
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_30, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar,
						4925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"),
						ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null);
				// Whenever DoubleShot is the modifier filler, the number after the bucket is 809
				// and the test includes ConsecutiveMatchPlaysUsingDoubleShot at 1. That holds here
				// and in the H530_58, H531_55 and H030_78 cases. Keep the filler, the number and
				// the consecutive-play stat in step when editing a modifier.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_26:
					// The count is 3, so the reset variant is used. It takes the any-human
					// consecutive victory stat at 3 followed by DoubleShot plays at 1. The fifth
					// filler is null because this message has no handicap level to show.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_26, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar,
							4925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
							ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
					// Completed counterpart of the DoubleShot human case. It keeps 809 and the
					// same fillers but drops all tracking arguments to null.
					return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_26, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar,
						4925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
						ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null);
				// Handicapping without a modifier. The fourth filler holds the level text "3"
				// where modified cases hold a modifier name, the fifth filler is null, and the
				// number after the bucket is -1. Its test pairs the any-human consecutive victory
				// stat at 3 with HandicapLevel3 plays at 1.
				case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_8:
					// Worked example of the count rule: the second filler "3" and the first pair's
					// threshold 3 agree. The separate "3" in the fourth filler matches
					// HandicapLevel3, not the win count.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar,
							4950, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null,
							ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					// Untracked form with the same -1 and level filler. Only the four trailing
					// arguments change to null.
					return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar,
						4950, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null,
						ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
				// Ids marked Rb use a message id ending in RubberBanding and append
				// ConsecutiveMatchPlaysWithRubberBandingEnabled at 1 as the last test pair. The
				// same holds for H030Rb_44, H00Rb_10 and H031Rb_19. Here RepeatedColorLock pairs
				// with 409 after the bucket.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_32:
					// RobotHardPlural as the opponent filler is always tracked through
					// TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar in this file. The
					// test checks that stat at 3, RepeatedColorLock plays at 1 and rubber-banding
					// plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_32, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar,
							4950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null,
							ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					// Completed rubber-banding entry. It keeps 409 and the RubberBanding message
					// id, with null tracking arguments.
					return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_32, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar,
						4950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null,
						ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null);
				// Plain victory entry: no modifier, no handicap, -1 after the bucket, and a test
				// with a single pair. Although the opponent text is RobotNightmarePlural, it uses
				// TotalMatchVictoriesOverNightmareBotTugOfWar, without Consecutive. H530_50 and
				// H50_9 show the same text but use the Consecutive stat, so the filler alone does
				// not decide which stat is read.
				case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_11:
					// The test is the non-consecutive nightmare victory stat at 3, passed to the
					// reset variant because the count exceeds 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_11, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundTugOfWar,
							4975, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
							ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, 3));
					// Untracked plain entry. Both modifier-related fillers stay null, and -1 is
					// kept.
					return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_11, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundTugOfWar,
						4975, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
						ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
				// StaggeredBlockLock always pairs with 609 after the bucket and with
				// ConsecutiveMatchPlaysUsingStaggeredBlockLock in the test. The same holds in
				// H531_38 and H031Rb_19.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_55:
					// Tracked form: hard-bot-or-harder consecutive victories at 3, then
					// StaggeredBlockLock plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_55, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar,
							4975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
							ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
					// Completed form. 609 and the fillers are unchanged.
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_55, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar,
						4975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
						ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null);
				// Singular handicapping messages are paired with
				// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, and their fifth filler is null
				// because no level text is shown. The same holds in H50_9, H531_38, H531_47 and
				// H531_55. RowShift pairs with 709.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_50:
					// The test checks nightmare-bot consecutive victories at 3, RowShift plays at
					// 1 and any-handicap-level plays at 1. All three pairs must hold for the reset
					// variant's check.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_50, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar,
							4975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
							ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					// Completed RowShift handicapping entry with the same 709 and singular
					// message.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_50, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar,
						4975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
						ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null);
				// First case whose big background is BackgroundBigPlatinum01. From here on, the
				// small background moves from Copper to Silver variants. Sprouts pairs with 509
				// here, as it does in H531_30.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_44:
					// Unlike H531_30, this case uses count 3 with the reset variant, and
					// rubber-banding plays at 1 as the final pair.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_44, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar,
							5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null,
							ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					// Untracked rubber-banding Sprouts entry.
					return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_44, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar,
						5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null,
						ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null);
				// Handicapping without a modifier, using the Singular message, so the fourth and
				// fifth fillers are both null and the number after the bucket is -1. Compare
				// H51_8, which uses the Plural message and therefore fills the level slot.
				case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_9:
					// The test checks nightmare-bot consecutive victories at 3 and
					// any-handicap-level plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_9, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar,
							5000, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
							ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					// Completed form. Both fillers stay null and -1 is kept.
					return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_9, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar,
						5000, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
						ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
				// Plural handicapping with a modifier, so the fifth filler "2" matches the
				// HandicapLevel2or3 pair. DoubleShot pairs with 809.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_58:
					// Three pairs: hard-bot-or-harder consecutive victories at 3, DoubleShot plays
					// at 1 and HandicapLevel2or3 plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_58, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar,
							5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"),
							ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					// Completed form of the DoubleShot handicapping bot entry.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_58, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar,
						5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"),
						ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null);
				// RowShift without handicap against hard bots. RowShift pairs with 709, as in
				// H530_50 and H531_47.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_67:
					// The test checks hard-bot-or-harder consecutive victories at 3 and RowShift
					// plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_67, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar,
							5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
							ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
					// Untracked RowShift bot entry.
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_67, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar,
						5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
						ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null);
				// ColumnFlip pairs with 909 and ConsecutiveMatchPlaysUsingColumnFlip, as in
				// H530_67 and H030_90.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_30:
					// The test checks any-human consecutive victories at 3 and ColumnFlip plays at
					// 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_30, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar,
							5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null,
							ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
					// Completed ColumnFlip human entry.
					return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_30, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar,
						5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null,
						ChallengeBucketId.TugOfWarBucket, 909, null, null, null, null);
				// Singular handicapping against humans with StaggeredBlockLock, so the fifth
				// filler is null and the level stat is HandicapLevel1or2or3.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_38:
					// The test checks any-human consecutive victories at 3, StaggeredBlockLock
					// plays at 1 and any-handicap-level plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_38, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar,
							5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
							ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					// Untracked form. It keeps 609.
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_38, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar,
						5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
						ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null);
				// Count of 2: both the second filler "2" and the threshold 2 appear, and the reset
				// variant is still used because the count is above 1. SecondShotPassThrough pairs
				// with 1009, as in H530_75.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_33:
					// The test checks any-human consecutive victories at 2 and
					// SecondShotPassThrough plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_33, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar,
							5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
							ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
					// Completed SecondShotPassThrough human entry.
					return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_33, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar,
						5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
						ChallengeBucketId.TugOfWarBucket, 1009, null, null, null, null);
				// NoRepeatedColumns3 pairs with 1109, as in H530_84. The count here is 2.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_37:
					// The test checks any-human consecutive victories at 2 and NoRepeatedColumns3
					// plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_37, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar,
							5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
							ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
					// Untracked form. It keeps 1109.
					return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_37, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar,
						5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
						ChallengeBucketId.TugOfWarBucket, 1109, null, null, null, null);
				// First case with a Silver small background. The first number after the images
				// rises to 5025. In case order that number never decreases, stepping by 25 from
				// 4925 to 5075.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_47:
					// Singular handicapping with RowShift against humans. The test checks
					// victories at 3, RowShift plays at 1 and any-handicap-level plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_47, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar,
							5025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
							ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					// Completed form of the RowShift human handicapping entry.
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_47, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar,
						5025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
						ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null);
				// Plural handicapping with ColumnFlip against hard bots, so the fifth filler "2"
				// matches HandicapLevel2or3. The number after the bucket is 909.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_67:
					// Three pairs: hard-bot-or-harder consecutive victories at 3, ColumnFlip plays
					// at 1 and HandicapLevel2or3 plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_67, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar,
							5025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("2"),
							ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					// Untracked ColumnFlip bot handicapping entry.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_67, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar,
						5025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("2"),
						ChallengeBucketId.TugOfWarBucket, 909, null, null, null, null);
				// Singular handicapping with a count of 2. The second filler "2" is the win count,
				// not a level, because Singular messages carry no level text here.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_55:
					// The test checks any-human consecutive victories at 2, DoubleShot plays at 1
					// and any-handicap-level plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_55, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar,
							5025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
							ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					// Completed form of the two-win DoubleShot handicapping entry.
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_55, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar,
						5025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
						ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null);
				// RobotMediumPlural pairs with
				// TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar. The fifth filler
				// "3" matches ConsecutiveMatchPlaysUsingHandicapLevel3, and SecondShotPassThrough
				// pairs with 1009.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_75:
					// Three pairs: medium-bot-or-harder consecutive victories at 3,
					// SecondShotPassThrough plays at 1 and HandicapLevel3 plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_75, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar,
							5025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"),
							ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					// Untracked Medium-bot handicapping entry.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_75, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar,
						5025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"),
						ChallengeBucketId.TugOfWarBucket, 1009, null, null, null, null);
				// A count of 1 against a single nightmare bot, so the opponent filler is the
				// singular RobotNightmare and the test is built with TestStat rather than the
				// reset variant.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_78:
					// The test checks nightmare-bot consecutive victories at 1 and DoubleShot
					// plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_78, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar,
							5050, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
							ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), 
							TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
					// Completed form. It keeps 809.
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_78, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar,
						5050, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
						ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null);
				// Plural handicapping with NoRepeatedColumns3 against medium bots. The level text
				// "3" matches HandicapLevel3, and the number after the bucket is 1109.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_84:
					// Three pairs: medium-bot-or-harder consecutive victories at 3,
					// NoRepeatedColumns3 plays at 1 and HandicapLevel3 plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_84, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar,
							5050, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"),
							ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					// Untracked form of the NoRepeatedColumns3 handicapping entry.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_84, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar,
						5050, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"),
						ChallengeBucketId.TugOfWarBucket, 1109, null, null, null, null);
				// Rubber-banding without a modifier, so the number after the bucket is -1 and the
				// fourth and fifth fillers are null. Like H00_11, it reads the non-consecutive
				// nightmare victory stat.
				case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_10:
					// The test checks non-consecutive nightmare victories at 2 and rubber-banding
					// plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar,
							5050, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null,
							ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					// Completed rubber-banding nightmare entry.
					return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar,
						5050, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null,
						ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
				// The only rubber-banding case with a human opponent in this file. It pairs
				// StaggeredBlockLock with 609, and the first number after the images moves to
				// 5075.
				case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_19:
					// The test checks any-human consecutive victories at 3, StaggeredBlockLock
					// plays at 1 and rubber-banding plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_19, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar,
							5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
							ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), 
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					// Untracked human rubber-banding entry.
					return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_19, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar,
						5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
						ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null);
				// The last case: a count of 1 against a single nightmare bot with ColumnFlip, so
				// it uses TestStat and the singular RobotNightmare filler, and pairs ColumnFlip
				// with 909.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_90:
					// The test checks nightmare-bot consecutive victories at 1 and ColumnFlip
					// plays at 1.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_90, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar,
							5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierColumnFlip), null,
							ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), 
							TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
					// Completed form of the final case.
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_90, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar,
						5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierColumnFlip), null,
						ChallengeBucketId.TugOfWarBucket, 909, null, null, null, null);
				// Any id not matched above, including every id outside this group, returns null. A
				// null result therefore means this method does not handle the id; it does not
				// signal an error.
				default:
					return null;
			}
		}

	}
}
