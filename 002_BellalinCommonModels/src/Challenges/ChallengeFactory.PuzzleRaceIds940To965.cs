/*
 * Builds the Challenge object for each puzzle-race id in its switch and returns null for any other
 * id. Each handled id has one set of display data: images, an integer, a text string id,
 * ContentString fill-ins, the PuzzleRaceBucket and a second integer. That data is built in two
 * forms chosen by isCompleted. The completed form passes null for the last four constructor
 * arguments. The open form passes ChallengeFactory.statsGPuzzleRaceMatchVictories,
 * ChallengeFactory.noEnhancer, a starting value from StartingValueFromStat, and a test from
 * TestStat or TestStatAndResetStartingValueWhenQueried. All inputs other than the two parameters
 * are ChallengeFactory's static members and enum values.
 */
using System;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges {
	public static partial class ChallengeFactory {

		/// <summary>
		/// Returns a newly built Challenge for challengeId, or null when the id has no case here.
		/// Several rules hold in every case and should be kept when adding or editing one. The stat
		/// given to StartingValueFromStat is always the first stat passed to the test. Every case
		/// whose test target is above 1 uses TestStatAndResetStartingValueWhenQueried, and every
		/// case with target 1 uses TestStat. Ids whose names contain NoResets are exactly the ones
		/// that end the test's arguments with StatType.PuzzleRaceResetsInSession, given with no
		/// count after it.
		/// </summary>
		private static Challenge GetChallenge22a(ChallengeAndMedalId challengeId, Boolean isCompleted) {
			// In every case the big background, the foreground and the bucket are the same, and
			// the two branches repeat the same display arguments. An edit to an image, text or
			// integer must therefore be made in both lines of a case, or completed and open
			// challenges will look different. Where a named modifier string id appears, the
			// integer before the stats argument matches across cases. Wildcards pairs with 309,
			// RepeatedColorLock with 409, Sprouts with 509, StaggeredBlockLock with 609 and
			// ShotBlockers with 129.
			switch (challengeId) {
			// The ContentString "2" shown in the text and the test target 2 are the same count, so
			// change them together. PlayerHumanPlural goes with counts of 2 or more, and
			// PlayerHuman goes with a count of 1, in every human case here. No modifier string id
			// is passed, and the integer slot holds -1.
			case ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1:
				if (isCompleted) {
					// The completed form keeps every display argument of the open form but passes
					// null for the stats source, enhancer, starting value and test. A finished
					// challenge built here therefore carries none of those four inputs.
					return new Challenge(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 4000, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
				} else {
					// This case and the next one are the only ones that read
					// TotalMatchVictoriesOverAnyHumanPuzzleRace. Every other case uses a
					// Consecutive victory stat. Because the target is 2, the reset variant of the
					// test is chosen.
					return new Challenge(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 4000, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 2, StatType.PuzzleRaceResetsInSession));
				}

			// Has the same stat and images family as the previous case, but with a count of 1, the
			// singular PlayerHuman and the RubberBanding text string id. Because the target is 1,
			// the plain TestStat is used rather than the reset variant.
			case ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 4000, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
				} else {
					// Compared with the previous case, the test inserts a pair between the victory
					// stat and the resets stat: ConsecutiveMatchPlaysWithRubberBandingEnabled with
					// required value 1. The argument order is stat, count, stat, count, then the
					// trailing resets stat.
					return new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 4000, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
				}

			// Targets the medium robot with the RowShift modifier. The starting value and the test
			// use TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, and the test adds
			// ConsecutiveMatchPlaysUsingRowShift at 1. No resets stat is passed, which matches the
			// absence of NoResets in the id. The integer slot holds 709.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_72:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_72, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 4100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_72, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 4100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
				}

			// Has the same shape as the RowShift case above. The modifier string id and the tested
			// modifier stat both refer to DoubleShot, the integer slot holds 809, and the
			// reward-side figure is 4150 rather than 4100. Keep the displayed modifier and the
			// tested ConsecutiveMatchPlaysUsing stat naming the same modifier when editing.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_84:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_84, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_84, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
				}

			// This is the only UsingModifier case with a target of 2. That is why it calls
			// TestStatAndResetStartingValueWhenQueried with
			// TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace and 2, then the
			// StaggeredBlockLock pair. The integer 609 is shared with the other StaggeredBlockLock
			// case further down.
			case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_21:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_21, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 3975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_21, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 3975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
				}

			// Requires a single win over a human, so it uses PlayerHuman, the count "1" and plain
			// TestStat. The test pairs the consecutive any-human victory stat with
			// ConsecutiveMatchPlaysUsingColumnFlip at 1. The integer slot holds 909.
			case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_32:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_32, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 4000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_32, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 4000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
				}

			// Follows the same pattern as the ColumnFlip case, with SecondShotPassThrough as both
			// the displayed modifier and the tested play stat. The integer slot holds 1009, the
			// small image is Copper09 and the figure is 4025.
			case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_36:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_36, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 4025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_36, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 4025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
				}

			// The fourth ContentString "2" sits where other cases place a modifier name. It is
			// paired with the Handicapping plural text and with
			// ConsecutiveMatchPlaysUsingHandicapLevel2or3 in the test. The count "3" and the test
			// target 3 agree, and since 3 is above 1 the reset variant is used. There is no
			// modifier here, so the integer slot holds -1.
			case ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_1:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 4025, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 4025, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, -1, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
				}

			// The Singular handicapping text takes no count and no player string, so only the
			// modifier fills the second slot and three nulls follow. The test checks the
			// consecutive victory stat at 1, then Wildcards at 1, then
			// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1. The same Singular and 1or2or3
			// pairing recurs in every Singular handicapping case below.
			case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_6:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_6, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 4025, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_6, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 4025, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}

			// Matches the Wildcards case above, with RepeatedColorLock both displayed and tested.
			// The integer 409 is the same value the RepeatedColorLock NoResets case uses. The
			// small image is Silver03 and the figure is 4075.
			case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_9:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 4075, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 4075, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}

			// Follows the same pattern with Sprouts as the modifier and 509 as the integer, which
			// the Sprouts NoResets case also uses. This case is drawn with the Gold04 small image
			// and the figure 4200.
			case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_12:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}

			// The Plural NoResets handicapping text takes the modifier and then a ContentString
			// "2". In this family the "2" appears together with
			// ConsecutiveMatchPlaysUsingHandicapLevel2or3 in the test. The trailing
			// PuzzleRaceResetsInSession follows the last pair. ShotBlockers uses 129, as the G33
			// ShotBlockers case does.
			case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_1:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 4100, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 129, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 4100, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 129, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
				}

			// Has the same Plural shape as the case above: the "2" fill-in, the HandicapLevel2or3
			// pair and the trailing resets stat. The displayed modifier is TogglingBlockers, the
			// integer is 209, the small image is Silver09 and the figure is 4150.
			case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_4:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_4, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 4150, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_4, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 4150, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
				}

			// Has the Plural NoResets shape with Wildcards as the modifier. Its integer 309
			// matches the non-NoResets Wildcards case, but this case requires HandicapLevel2or3
			// where that one accepts 1or2or3, and it adds the resets stat.
			case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_7:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_7, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_7, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
				}

			// RepeatedColorLock in the Plural NoResets form uses the integer 409, as the earlier
			// RepeatedColorLock case does. The test stacks the victory, modifier and
			// HandicapLevel2or3 pairs before the trailing PuzzleRaceResetsInSession.
			case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_10:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_10, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_10, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
				}

			// Switches to the Singular NoResets text, so no "2" fill-in is passed and the handicap
			// pair becomes ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. Throughout this method,
			// Singular handicapping texts go with 1or2or3 and Plural ones go with the "2" and
			// 2or3. The trailing resets stat is still passed.
			case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_12:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 4050, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 4050, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
				}

			// Uses the Singular NoResets form with StaggeredBlockLock. The integer 609 is shared
			// with the StaggeredBlockLock human case earlier. The test order is victory stat,
			// modifier stat, HandicapLevel1or2or3 stat and then the resets stat, each pair with a
			// required value of 1.
			case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_15:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_15, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 4100, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_15, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 4100, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
				}

			// This is the only NoResets case without a handicap condition. Its test is the
			// consecutive victory pair and the ShotBlockers pair, followed directly by
			// PuzzleRaceResetsInSession. Its integer 129 matches the ShotBlockers handicapping
			// case.
			case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_0:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 129, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 129, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.PuzzleRaceResetsInSession));
				}

			// In the random-modifier texts the ContentString after PuzzleRace is a number of
			// modifiers rather than a modifier name. Here "2" lines up with
			// ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers in the test. Without NoResets in
			// the id, the test ends with the HandicapLevel1or2or3 pair and no resets stat.
			case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_0:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4225, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("2"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4225, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("2"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}

			// The displayed "4" corresponds to ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers,
			// so changing one requires changing the other. This NoResets variant keeps the
			// HandicapLevel1or2or3 pair and adds the trailing PuzzleRaceResetsInSession.
			case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_6:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_6, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 4100, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_6, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 4100, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
				}

			// Has the same random-modifier NoResets shape with "5" paired to
			// 5OrMoreRandomModifiers. The integer is 509, the small image is Gold01 and the figure
			// is 4175.
			case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_9:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 4175, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 4175, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
				}

			// Has the same shape again with "6" paired to 6OrMoreRandomModifiers and the integer
			// 609. Among the random-modifier NoResets cases in this method, it uses the highest
			// modifier count.
			case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_12:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4200, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
				}

			// Combines a human-opponent count with a random-modifier count. The first "2" and
			// PlayerHumanPlural match the test target 2, which calls for the reset variant. The
			// fourth "2" matches ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, and the integer
			// slot holds 209.
			case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_1:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 4125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 4125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1));
				}

			// Still requires two human wins, so TestStatAndResetStartingValueWhenQueried is called
			// with 2. The modifier fill-in rises to "3" and is matched by 3OrMoreRandomModifiers,
			// and the integer slot holds 309.
			case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_5:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_5, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 4075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_5, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 4075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1));
				}

			// Has the same two-win shape with "4" paired to 4OrMoreRandomModifiers and the integer
			// 409. The small image is Gold09 and the figure is 4225.
			case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_9:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1));
				}

			// Needs only one human win, so it uses PlayerHuman with "1" and plain TestStat with
			// target 1 instead of the reset variant. The fourth fill-in "7" pairs with
			// 7OrMoreRandomModifiers, and the integer slot holds 709.
			case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_20:
				if (isCompleted) {
					return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_20, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);
				} else {
					return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_20, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1));
				}

			// Any id without a case above yields null for both values of isCompleted. No exception
			// is thrown, so a caller has to check the result before using it.
			default: return null;
			}
		}

	}
}
