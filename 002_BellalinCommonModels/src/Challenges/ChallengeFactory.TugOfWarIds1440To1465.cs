/*
 * Builds Tug of War challenge definitions from a challenge id and a completed flag, for one block
 * of ids held in this part of the partial ChallengeFactory class. GetChallenge32a finds the id
 * through three nested switch statements and returns a newly allocated Challenge, or null when
 * none of its cases apply. Each case passes the same display data in both branches. Only the
 * incomplete branch also attaches the shared statsHTugOfWarMatchVictories and noEnhancer members,
 * plus two values built by StartingValueFromStat and a TestStat helper. Nothing here keeps state
 * between calls.
 */
namespace Bellalin.Common.Models.Challenges
{
	using Bellalin.Common.Models.Resources;
	using Bellalin.Common.Models.Stats;

	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Handles twenty-six ids: fourteen in the outer switch, five in the second and seven in
		/// the innermost. A null result means only that the id is not in this block. In every case
		/// the two constructor calls share their first thirteen arguments: id, two backgrounds, the
		/// foreground, a number, a format StringId, five nullable ContentString slots, the bucket
		/// and an integer. They differ only in the last four, which are null when isCompleted is
		/// true.
		/// </summary>
		private static Challenge GetChallenge32a(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Every id is listed in exactly one case across the three levels, so the nesting
			// splits the table without changing which case handles an id. If the same id were
			// added at two levels, only the outer case would ever run. In the shown cases the
			// integer after ChallengeBucketId follows the modifier text one to one: 0xd1 toggling
			// blockers, 0x135 wildcards, 0x199 repeated color lock, 0x1fd sprouts, 0x261 staggered
			// block lock, 0x2c5 row shift, 0x38d column flip, 0x3f1 second shot pass through,
			// 0x455 no repeated columns, and -1 with no modifier.
			switch (challengeId)
			{
				// The four filled slots follow the OverPlayerUsingModifier format: game name,
				// count text "1", the singular PlayerHuman and the modifier. The count text always
				// equals the first target given to the test call in the incomplete branch.
				// Throughout this method, ConfigurationModifierTogglingBlockers in the text is
				// paired with the ConsecutiveMatchPlaysUsingFloatingBlockers stat in the test, so
				// change both together.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_0:
				{
					// When completed, the last four constructor arguments are all null. The
					// incomplete branch fills those positions with statsHTugOfWarMatchVictories,
					// noEnhancer, a starting value and a test.
					if (isCompleted)
					{
						// new ContentString?() is a nullable with no value, so the fifth slot is
						// left empty for this format.
						return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 3400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.PlayerHuman)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, null, null, null, null);
					}
					// StartingValueFromStat and the test read the same stat,
					// TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar; every case in this
					// method keeps that pairing. A first target of 1 goes through TestStat. Each
					// case whose first target is 2 or 3 uses
					// TestStatAndResetStartingValueWhenQueried instead.
					return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 3400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.PlayerHuman)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
				}
				// Same shape as _0, but the count becomes 2. The count text "2", the plural
				// PlayerHumanPlural and the test's first target of 2 change together, and the
				// number after the foreground image is 3725 rather than 3400.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_1:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 3725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.PlayerHumanPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, null, null, null, null);
					}
					// Because the first target is 2, this case uses
					// TestStatAndResetStartingValueWhenQueried. The floating-blockers pair keeps
					// its count of 1.
					return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 3725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.PlayerHumanPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
				}
				// Wildcards variant of the single-human win, so the integer after the bucket is
				// 0x135 instead of 0xd1. The hex value 0xe10 after the foreground image is 3600 in
				// decimal, the same scale as the decimal numbers passed in that position
				// elsewhere.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_4:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 0xe10, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.PlayerHuman)), new ContentString?(new ContentString(StringId.ConfigurationModifierWildcards)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x135, null, null, null, null);
					}
					// With a first target of 1 this uses plain TestStat, paired with
					// ConsecutiveMatchPlaysUsingWildcards at count 1.
					return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 0xe10, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.PlayerHuman)), new ContentString?(new ContentString(StringId.ConfigurationModifierWildcards)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x135, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
				}
				// The VictoryUsingModifierNoResets format fills only two slots, the game name and
				// the modifier; the other three are empty. There is no opponent slot, and the stat
				// read is TotalMatchVictoriesConsecutiveTugOfWar, which has no opponent qualifier.
				case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_0:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 0xe10, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, null, null, null, null);
					}
					// TestStat gets a trailing StatType.TugOfWarResetsInSession with no count
					// after it. Only the three H33 cases pass this form, and each of them does.
					return new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 0xe10, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.TugOfWarResetsInSession));
				}
				// Wildcards member of the H33 group. It uses 0x135 after the bucket and 3625 after
				// the foreground image; the silver big background and copper small background are
				// specific to this case.
				case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_1:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 3625, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierWildcards)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x135, null, null, null, null);
					}
					// Same stats and trailing TugOfWarResetsInSession as _0. Only the modifier
					// stat changes, to ConsecutiveMatchPlaysUsingWildcards.
					return new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 3625, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierWildcards)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x135, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.TugOfWarResetsInSession));
				}
				// Repeated color lock member of the H33 group. The integer after the bucket is
				// 0x199, and 0xea6 after the foreground image is 3750 in decimal.
				case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_2:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_2, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 0xea6, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierRepeatedColorLock)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x199, null, null, null, null);
					}
					// The modifier text ConfigurationModifierRepeatedColorLock is matched by
					// ConsecutiveMatchPlaysUsingRepeatedColorLock in the test, again with the
					// trailing resets stat.
					return new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_2, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 0xea6, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierRepeatedColorLock)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x199, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.TugOfWarResetsInSession));
				}
				// Handicap cases choose their format by whether a level text is shown. The
				// Singular format, as here, leaves the fifth slot empty and tests
				// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. The Plural format fills the
				// fifth slot, with "3" paired to HandicapLevel3 and "2" to HandicapLevel2or3. In
				// the shown cases this choice follows the level text, not the count.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_0:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 3800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.PlayerHuman)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, null, null, null, null);
					}
					// The test gets three (stat, count) pairs: victories 1, floating blockers 1
					// and handicap level 1, 2 or 3 at 1. The first target is 1, so plain TestStat
					// is used.
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 3800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.PlayerHuman)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}
				// RobotMediumPlural in the opponent slot goes with the
				// TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar stat. The fifth slot
				// "3" is matched by ConsecutiveMatchPlaysUsingHandicapLevel3 in the test.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_3:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_3, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 3675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(new ContentString("3")), ChallengeBucketId.TugOfWarBucket, 0xd1, null, null, null, null);
					}
					// The first target is 3, so this uses
					// TestStatAndResetStartingValueWhenQueried. After it come the
					// floating-blockers and handicap-level-3 pairs, each with count 1.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_3, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 3675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(new ContentString("3")), ChallengeBucketId.TugOfWarBucket, 0xd1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				// Wildcards counterpart of _3, with the same count, opponent and level text "3".
				// Only the modifier text, the 0x135 integer, the small background and the number
				// 3700 differ.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_12:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 3700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierWildcards)), new ContentString?(new ContentString("3")), ChallengeBucketId.TugOfWarBucket, 0x135, null, null, null, null);
					}
					// The same three-pair test as _3, with ConsecutiveMatchPlaysUsingWildcards in
					// place of the floating-blockers stat.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 3700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierWildcards)), new ContentString?(new ContentString("3")), ChallengeBucketId.TugOfWarBucket, 0x135, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				// Level text "2" selects HandicapLevel2or3 in the test. The number after the
				// foreground image, 0xd48, is 3400 in decimal, and the integer 0x199 comes with
				// the repeated color lock text.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_19:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_19, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundTugOfWar, 0xd48, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierRepeatedColorLock)), new ContentString?(new ContentString("2")), ChallengeBucketId.TugOfWarBucket, 0x199, null, null, null, null);
					}
					// The reset variant with a target of 3 on the medium-bot stat, then the
					// repeated-color-lock and level 2-or-3 pairs at 1 each.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_19, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundTugOfWar, 0xd48, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierRepeatedColorLock)), new ContentString?(new ContentString("2")), ChallengeBucketId.TugOfWarBucket, 0x199, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
				}
				// RobotHardPlural in the opponent slot goes with
				// TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar. The Singular format
				// with an empty fifth slot goes with HandicapLevel1or2or3. 0xed8 is 3800 in
				// decimal.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_20:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_20, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 0xed8, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotHardPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierRepeatedColorLock)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x199, null, null, null, null);
					}
					// Target 3 on the hard-bot stat goes through the reset variant, alongside the
					// repeated-color-lock and level 1-2-or-3 pairs.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_20, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 0xed8, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotHardPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierRepeatedColorLock)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x199, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}
				// The only sprouts case here, so it is the only use of 0x1fd. The level text "2"
				// is matched by HandicapLevel2or3 in the test.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_28:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_28, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundTugOfWar, 3450, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierSprouts)), new ContentString?(new ContentString("2")), ChallengeBucketId.TugOfWarBucket, 0x1fd, null, null, null, null);
					}
					// Sprouts text pairs with the ConsecutiveMatchPlaysUsingSprouts stat at count
					// 1, after the medium-bot target of 3.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_28, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundTugOfWar, 3450, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierSprouts)), new ContentString?(new ContentString("2")), ChallengeBucketId.TugOfWarBucket, 0x1fd, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
				}
				// Staggered block lock with the Singular format, so the fifth slot is empty and
				// the test uses HandicapLevel1or2or3. 0xdac is 3500 in decimal, and 0x261 goes
				// with this modifier.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_36:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_36, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 0xdac, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierStaggeredBlockLock)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x261, null, null, null, null);
					}
					// Reset variant: medium-bot victories 3, staggered block lock 1, handicap
					// level 1, 2 or 3 at 1.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_36, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 0xdac, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierStaggeredBlockLock)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x261, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}
				// Row shift with the Singular format and an empty fifth slot. 0xdde is 3550 in
				// decimal, and 0x2c5 goes with this modifier.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_45:
				{
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_45, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 0xdde, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierRowShift)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x2c5, null, null, null, null);
					}
					// Same three-pair reset test as _36, with ConsecutiveMatchPlaysUsingRowShift
					// as the modifier stat.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_45, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 0xdde, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierRowShift)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x2c5, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}
				default:
				{
					// The second switch holds five H030 ids that beat a bot with one modifier and
					// no handicap. They use the OverPlayerUsingModifier format with four slots
					// filled and the fifth empty.
					switch (challengeId)
					{
						// Two hard bots with toggling blockers. The count text "2" and
						// RobotHardPlural go with a first target of 2 on the hard-bot stat. 0xe74
						// is 3700 in decimal.
						case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_5:
						{
							if (isCompleted)
							{
								return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_5, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 0xe74, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.RobotHardPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, null, null, null, null);
							}
							// A target of 2 selects the reset variant. The floating-blockers pair
							// again stands for the toggling-blockers text.
							return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_5, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 0xe74, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.RobotHardPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierTogglingBlockers)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0xd1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
						}
						// Wildcards version of _5, with the same count and opponent. The integer
						// is 0x135 and the number is 3725.
						case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_17:
						{
							if (isCompleted)
							{
								return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_17, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 3725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.RobotHardPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierWildcards)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x135, null, null, null, null);
							}
							// Reset variant on the hard-bot stat with target 2, paired with
							// ConsecutiveMatchPlaysUsingWildcards at 1.
							return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_17, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 3725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.RobotHardPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierWildcards)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x135, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
						}
						// Switches the opponent to RobotMediumPlural, and so the stat to the
						// medium-bot-or-harder one. Column flip gives 0x38d, which H03_7 also
						// uses.
						case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_85:
						{
							if (isCompleted)
							{
								return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_85, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 3450, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierColumnFlip)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x38d, null, null, null, null);
							}
							// Target 2 on the medium-bot stat through the reset variant, with
							// ConsecutiveMatchPlaysUsingColumnFlip at 1.
							return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_85, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 3450, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString(StringId.ConfigurationModifierColumnFlip)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x38d, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
						}
						// A count of 1 gives the singular RobotMedium and plain TestStat. Second
						// shot pass through gives 0x3f1, which H03_8 also uses.
						case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_96:
						{
							if (isCompleted)
							{
								return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_96, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 3550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.RobotMedium)), new ContentString?(new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x3f1, null, null, null, null);
							}
							// Two pairs only, medium-bot victories 1 and
							// ConsecutiveMatchPlaysUsingSecondShotPassThrough 1, checked by
							// TestStat.
							return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_96, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 3550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.RobotMedium)), new ContentString?(new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x3f1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
						}
						// Count 1 against a single medium bot with the no-repeated-columns
						// modifier. The integer 0x455 is shared with H03_9.
						case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_108:
						{
							if (isCompleted)
							{
								return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_108, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundTugOfWar, 3575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.RobotMedium)), new ContentString?(new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x455, null, null, null, null);
							}
							// TestStat with the medium-bot stat at 1 and
							// ConsecutiveMatchPlaysUsingNoRepeatedColumns3 at 1.
							return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_108, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundTugOfWar, 3575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.RobotMedium)), new ContentString?(new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x455, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
						}
						default:
						{
							// The innermost switch mixes one plain bot win, three single-modifier
							// wins and three handicap wins without a modifier. Its default is the
							// only path that returns null.
							switch (challengeId)
							{
								// With no modifier, every slot after the opponent is empty and the
								// integer after the bucket is -1, as in the other three cases here
								// without a modifier.
								case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_9:
								{
									if (isCompleted)
									{
										return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 3675, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotHardPlural)), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
									}
									// This reads TotalMatchVictoriesOverHardBotOrHarderTugOfWar,
									// the only stat name here without "Consecutive". The test gets
									// a single pair, target 3, through the reset variant.
									return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 3675, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotHardPlural)), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar, 3));
								}
								// The VictoryUsingModifier format fills only the game name and the
								// modifier, with no count or opponent. 0xdac is 3500 in decimal,
								// and 0x38d goes with column flip.
								case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_7:
								{
									if (isCompleted)
									{
										return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 0xdac, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierColumnFlip)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x38d, null, null, null, null);
									}
									// Opponent-free stat TotalMatchVictoriesConsecutiveTugOfWar at
									// 1 plus the column-flip pair, checked by TestStat. Unlike
									// H33, there is no trailing resets stat.
									return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 0xdac, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierColumnFlip)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x38d, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
								}
								// Same shape as _7 with the second shot pass through modifier, so
								// 0x3f1, and 3650 as the number after the foreground image.
								case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_8:
								{
									if (isCompleted)
									{
										return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_8, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 3650, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x3f1, null, null, null, null);
									}
									// TestStat on the opponent-free victory stat at 1 and
									// ConsecutiveMatchPlaysUsingSecondShotPassThrough at 1.
									return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_8, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 3650, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x3f1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
								}
								// Same shape as _7 with no repeated columns, so 0x455, and 3800 as
								// the number.
								case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_9:
								{
									if (isCompleted)
									{
										return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 3800, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x455, null, null, null, null);
									}
									// TestStat on the opponent-free victory stat at 1 and
									// ConsecutiveMatchPlaysUsingNoRepeatedColumns3 at 1.
									return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 3800, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), new ContentString?(), new ContentString?(), new ContentString?(), ChallengeBucketId.TugOfWarBucket, 0x455, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
								}
								// Handicap without a modifier, so the level text "2" moves up to
								// the fourth slot and the fifth stays empty. The integer after the
								// bucket is -1.
								case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_4:
								{
									if (isCompleted)
									{
										return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar, 3525, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString("2")), new ContentString?(), ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
									}
									// Reset variant: medium-bot victories at 3, then
									// ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1, matching
									// the level text "2".
									return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar, 3525, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("3")), new ContentString?(new ContentString(StringId.RobotMediumPlural)), new ContentString?(new ContentString("2")), new ContentString?(), ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
								}
								// One human with level text "2", using the Plural handicapping
								// format, which follows the presence of level text rather than the
								// count of 1. 0xd48 is 3400 in decimal.
								case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_3:
								{
									if (isCompleted)
									{
										return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 0xd48, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.PlayerHuman)), new ContentString?(new ContentString("2")), new ContentString?(), ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
									}
									// A first target of 1 keeps plain TestStat, with the any-human
									// stat and the level 2-or-3 pair.
									return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 0xd48, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("1")), new ContentString?(new ContentString(StringId.PlayerHuman)), new ContentString?(new ContentString("2")), new ContentString?(), ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
								}
								// Two humans at handicap level text "2". The count text "2",
								// PlayerHumanPlural and a first target of 2 go together.
								case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_4:
								{
									if (isCompleted)
									{
										return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_4, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 3775, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.PlayerHumanPlural)), new ContentString?(new ContentString("2")), new ContentString?(), ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
									}
									// A target of 2 switches to the reset variant, with
									// ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1.
									return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_4, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 3775, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString?(new ContentString(StringId.TugOfWar)), new ContentString?(new ContentString("2")), new ContentString?(new ContentString(StringId.PlayerHumanPlural)), new ContentString?(new ContentString("2")), new ContentString?(), ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
								}
								default:
								{
									// Reached for any id not listed in the three switches. No
									// exception is thrown, so a null result means the id is not in
									// this block.
									return null;
								}
							}
						}
					}
				}
			}
		}
	}
}
