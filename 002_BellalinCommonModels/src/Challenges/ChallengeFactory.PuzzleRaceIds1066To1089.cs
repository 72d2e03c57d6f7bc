using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
//! WARNING! THIS CODE WAS AUTOMATICALLY GENERATED. PLEASE DO NOT EDIT THIS CODE DIRECTLY - OR YOUR CHANGES WILL BE LOST!


namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        private static Challenge GetChallenge24b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            switch(challengeId)
            {
                case ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_9:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_9, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 4950, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_9, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 4950, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
					}
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_28:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_28, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_28, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
					}
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_65:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_65, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 4975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_65, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 4975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
					}
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_75:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_75, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 4975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_75, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 4975, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);
					}
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_87:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_87, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_87, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
					}
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_16:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_16, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("8"), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_16, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("8"), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
					}
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_17:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_17, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("9"), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_17, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("9"), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
					}
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_19:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_19, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 4950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_19, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 4950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
					}
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_30:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_30, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 4925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_30, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 4925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
					}
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_6:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_6, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_6, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
					}
                case ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_2:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.PuzzleRace), new ContentString("30"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 30),
                            StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace), TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.PuzzleRace), new ContentString("30"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
					}
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_9:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_9, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 4950, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 3, StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_9, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 4950, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
					}
                case ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 3, StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
					}
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_8:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_8, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_8, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
					}
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_7:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
					}
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_7:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
					}
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_10:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_10, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_10, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
					}
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_24:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_24, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 4925, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_24, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 4925, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
					}
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_12:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_12, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 4950, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_12, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 4950, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
					}
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_8:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_8, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_8, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
					}
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_11:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_11, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 4975, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_11, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 4975, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
					}
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_7:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("4"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 4900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("4"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
					}
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_10:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_10, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 4925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("5"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_10, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 4925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("5"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
					}
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_24:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_24, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("10"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_24, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5000, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("10"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
					}
            }
            return null;
        }
    }
}
