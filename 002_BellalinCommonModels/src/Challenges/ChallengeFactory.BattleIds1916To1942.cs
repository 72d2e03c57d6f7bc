/*
 * Builds Challenge objects for a fixed group of battle challenge ids, with one switch case per id
 * and two forms of the same challenge in each case. The in-progress form wires a match-victory
 * stat source, either a countdown-timer enhancer or noEnhancer, a starting value read from a stat,
 * and a test comparing that same stat against a target count, sometimes with a second stat
 * condition. The completed form repeats the images, number and display text but passes null for
 * those four tracking arguments, so it carries display data only. Ids without a case make the
 * method return null.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;


namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns the challenge for challengeId in the form chosen by isCompleted, or null when
        /// the id has no case here. With no access modifier it is private to ChallengeFactory, so
        /// only other parts of this partial class can call it. Each call builds fresh Challenge,
        /// ContentString and ChallengeGameplayEnhancer objects. The only shared values are the
        /// class members it reads, statsIEliminationMatchVictories, statsIFreeplayMatchVictories
        /// and noEnhancer. In every case StartingValueFromStat and
        /// TestStatAndResetStartingValueWhenQueried receive the same StatType, so the starting
        /// value and the test always read one counter.
        /// </summary>
        static Challenge GetChallenge19a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Both the if and the else branch of every case return, so no case falls through or
            // needs a break. An id that matches no case leaves the switch and reaches the final
            // null return.
            switch (challengeId)
            {
                // Elimination against easy robots under a countdown. The strings "120" and "3"
                // repeat the enhancer's last two arguments, 3 and 120, and "3" is also the target
                // given to the stat test. If one of these numbers is edited without the others,
                // the shown text and the checked rule no longer agree.
                case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_4:
                    // When the challenge is not completed, the full tracked form is built. The
                    // fourteenth argument is the Elimination victory source, matching
                    // ModeType.Elimination inside the enhancer. The test counts
                    // TotalMatchVictoriesOverEasyBotOrHarderElimination toward 3. When isCompleted
                    // is true, the else branch keeps the images, 4100 and text but nulls the
                    // source, enhancer, starting value and test.
                    if (!isCompleted)
                        return  new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallRainbow01,
                                ChallengeImage.ForegroundBattle,
                                4100,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                new ContentString(StringId.Elimination),
                                new ContentString("120"),
                                new ContentString("3"),
                                new ContentString(StringId.RobotEasyPlural),
                                null,
                                ChallengeBucketId.BattleBucket,
                                -1,
                                statsIEliminationMatchVictories,
                                new ChallengeGameplayEnhancer(
                                        ChallengeGameplayEnhancerType.CountdownTimer,
                                        ModeType.Elimination,
                                        -1,
                                        true,
                                        0,
                                        0,
                                        0,
                                        false,
                                        PlayerType.RobotEasy,
                                        false,     // NOTE: always have non-bot play first for robot challenges
                                        3,
                                        120
                                ),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigPlatinum02,
							   ChallengeImage.BackgroundSmallRainbow01,
							   ChallengeImage.ForegroundBattle,
							   4100,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
							   new ContentString(StringId.Elimination),
							   new ContentString("120"),
							   new ContentString("3"),
							   new ContentString(StringId.RobotEasyPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Freeplay against medium robots under a countdown, with 45 in both the display
				// string and the enhancer's last argument, and 3 as the count and target. The
				// in-progress branch passes the enum constant where other cases pass challengeId.
				// Both hold the same value here because the case has already matched it.
				case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_5:
                    // This form uses the Freeplay victory source, so it agrees with
                    // ModeType.Freeplay and PlayerType.RobotMedium in the enhancer. Its fourth
                    // enhancer argument is true, like the other plain timer cases in this method.
                    // The starting value and the target of 3 both come from
                    // TotalMatchVictoriesOverMediumBotOrHarderFreeplay.
                    if (!isCompleted)
						return  new Challenge(
								ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_5,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallGold03,
								ChallengeImage.ForegroundBattle,
								4200,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
								new ContentString(StringId.Freeplay),
								new ContentString("45"),
								new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIFreeplayMatchVictories,
								new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.Freeplay,
										-1,
										true,
										0,
										0,
										0,
										false,
                                        PlayerType.RobotMedium,
                                        false,     // NOTE: always have non-bot play first for robot challenges
										3,
										45	
								),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3));
                    else
						return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundBattle,
                            4200,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Freeplay),
                            new ContentString("45"),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
							null,
							ChallengeBucketId.BattleBucket,
							-1,
							null,
							null,
							null,
							null);
				
				// Handicap template, so the text slots shift compared with the timer cases: mode,
				// count "3", opponent PlayerHumanPlural, then "3" in the tenth slot. That last "3"
				// pairs with ConsecutiveMatchPlaysUsingHandicapLevel3 in the test below, so
				// changing the level means changing both places.
				case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_8:
                    // No timer is involved, so noEnhancer fills the enhancer slot. The test takes
                    // four arguments: victories over any human in Elimination with a target of 3,
                    // plus ConsecutiveMatchPlaysUsingHandicapLevel3 with 1 as a second condition.
                    // The starting value reads the same victory stat as the test's first argument.
                    if (!isCompleted)
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigPlatinum02,
								ChallengeImage.BackgroundSmallRainbow11,
								ChallengeImage.ForegroundBattle,
								4150,
								StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
								new ContentString(StringId.Elimination),
								new ContentString("3"),
								new ContentString(StringId.PlayerHumanPlural),
								new ContentString("3"),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIEliminationMatchVictories,
								noEnhancer,
								StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigPlatinum02,
							   ChallengeImage.BackgroundSmallRainbow11,
							   ChallengeImage.ForegroundBattle,
								4150,
								StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
								new ContentString(StringId.Elimination),
								new ContentString("3"),
								new ContentString(StringId.PlayerHumanPlural),
								new ContentString("3"),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Freeplay counterpart of the case above, with the same template, strings and
				// handicap-level-3 condition. It differs in its small background, in 4125 instead
				// of 4150, and in the Freeplay stat and source.
				case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_8:
                    // The in-progress form counts TotalMatchVictoriesOverAnyHumanFreeplay toward 3
                    // and adds ConsecutiveMatchPlaysUsingHandicapLevel3 with 1. The fourteenth
                    // argument is statsIFreeplayMatchVictories, which matches the Freeplay mode
                    // string in the seventh slot.
                    if (!isCompleted)
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigPlatinum02,
								ChallengeImage.BackgroundSmallRainbow05,
								ChallengeImage.ForegroundBattle,
								4125,
								StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
								new ContentString(StringId.Freeplay),
								new ContentString("3"),
								new ContentString(StringId.PlayerHumanPlural),
								new ContentString("3"),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIFreeplayMatchVictories,
								noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigPlatinum02,
							   ChallengeImage.BackgroundSmallRainbow05,
							   ChallengeImage.ForegroundBattle,
								4125,
								StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
								new ContentString(StringId.Freeplay),
								new ContentString("3"),
								new ContentString(StringId.PlayerHumanPlural),
								new ContentString("3"),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Timer template with the NoMismatch variant. "180" matches the enhancer's last
				// argument and "3" matches both the enhancer's 3 and the test target. The opponent
				// text RobotHardPlural matches PlayerType.RobotHard in the enhancer.
				case ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_2:
                    // This form sets the fourth enhancer argument to false. In this method that
                    // value appears in the no-mismatch timer cases, while the plain timer cases
                    // pass true. The test adds StatType.MismatchesInSession as a third argument
                    // with no extra count, unlike the handicap cases, which add a stat and 1.
                    if (!isCompleted)
						return  new Challenge(
                                challengeId,
								ChallengeImage.BackgroundBigPlatinum02,
								ChallengeImage.BackgroundSmallRainbow08,
								ChallengeImage.ForegroundBattle,
								4150,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Elimination),
								new ContentString("180"),
								new ContentString("3"),
								new ContentString(StringId.RobotHardPlural),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIEliminationMatchVictories,
								new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.Elimination,
										-1,
										false,
										0,
										0,
										0,
										false,
                                        PlayerType.RobotHard,
                                        false,     // NOTE: always have non-bot play first for robot challenges
										3,
										180
								),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.MismatchesInSession));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigPlatinum02,
							   ChallengeImage.BackgroundSmallRainbow08,
							   ChallengeImage.ForegroundBattle,
								4150,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Elimination),
								new ContentString("180"),
								new ContentString("3"),
								new ContentString(StringId.RobotHardPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Freeplay timer case whose opponent text is PlayerHumanPlural and whose enhancer
				// passes PlayerType.Local. It uses 45 and 3 in the text and the enhancer, and 3 as
				// the target, as the other Freeplay timer cases do.
				case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_5:
                    // The stat counted here is TotalMatchVictoriesOverAnyHumanFreeplay, which the
                    // two Freeplay handicap cases above also read. A victory that feeds that stat
                    // can move several of these challenges at once. The fourth enhancer argument
                    // is true, as in the other plain timer template cases.
                    if (!isCompleted)
						return  new Challenge(
                                challengeId,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallCopper07,
								ChallengeImage.ForegroundBattle,
								4175,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
								new ContentString(StringId.Freeplay),
								new ContentString("45"),
								new ContentString("3"),
								new ContentString(StringId.PlayerHumanPlural),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIFreeplayMatchVictories,
								new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.Freeplay,
										-1,
										true,
										0,
										0,
										0,
										false,
                                        PlayerType.Local,
                                        false,     // NOTE: always have non-bot play first for robot challenges
										3,
										45	
								),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3));
                    else
						return new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallCopper07,
								ChallengeImage.ForegroundBattle,
								4175,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
								new ContentString(StringId.Freeplay),
								new ContentString("45"),
								new ContentString("3"),
								new ContentString(StringId.PlayerHumanPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);
				
				// Freeplay counterpart of the Elimination hard-robot no-mismatch case, with the
				// same 180, 3 and RobotHardPlural. It uses its own images, and 4100 where the
				// Elimination case uses 4150.
				case ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_2:
                    // The enhancer carries ModeType.Freeplay, PlayerType.RobotHard and false for
                    // the fourth argument. The test counts
                    // TotalMatchVictoriesOverHardBotOrHarderFreeplay toward 3 and adds
                    // MismatchesInSession. The completed branch below keeps only display data.
                    if (!isCompleted)
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigPlatinum02,
								ChallengeImage.BackgroundSmallPlatinum09,
								ChallengeImage.ForegroundBattle,
								4100,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Freeplay),
								new ContentString("180"),
								new ContentString("3"),
                                new ContentString(StringId.RobotHardPlural),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIFreeplayMatchVictories,
								new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.Freeplay,
										-1,
										false,
										0,
										0,
										0,
										false,
                                        PlayerType.RobotHard,
                                        false,     // NOTE: always have non-bot play first for robot challenges
										3,
										180
								),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.MismatchesInSession));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigPlatinum02,
							   ChallengeImage.BackgroundSmallPlatinum09,
							   ChallengeImage.ForegroundBattle,
								4100,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Freeplay),
								new ContentString("180"),
								new ContentString("3"),
								new ContentString(StringId.RobotHardPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Highest-opponent step of the Elimination no-mismatch timer series:
				// RobotNightmarePlural replaces RobotHardPlural, and 4300 is used where the
				// hard-robot case uses 4150. The values 180 and 3 stay the same.
				case ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_3:
                    // The stat here is TotalMatchVictoriesOverNightmareBotElimination, named
                    // without "OrHarder", unlike the easy, medium and hard stats. The same stat
                    // also backs the plain, handicap and single-match nightmare Elimination cases
                    // further down. The enhancer opponent is PlayerType.RobotNightmare.
                    if (!isCompleted)
						return  new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow02,
							   ChallengeImage.BackgroundSmallCopper07,
							   ChallengeImage.ForegroundBattle,
								4300,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Elimination),
								new ContentString("180"),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   statsIEliminationMatchVictories,
							   new ChallengeGameplayEnhancer(
									   ChallengeGameplayEnhancerType.CountdownTimer,
									   ModeType.Elimination,
									   -1,
									   false,
									   0,
									   0,
									   0,
									   false,
									   PlayerType.RobotNightmare,
									   false,     // NOTE: always have non-bot play first for robot challenges
									   3,
									   180
									),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.MismatchesInSession));

                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow02,
							   ChallengeImage.BackgroundSmallCopper07,
							   ChallengeImage.ForegroundBattle,
								4300,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Elimination),
								new ContentString("180"),
								new ContentString("3"),
							   new ContentString(StringId.RobotNightmarePlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);
				
				// Freeplay counterpart of the case above. It uses the same 180, 3,
				// RobotNightmarePlural and 4300, but a different small background.
				case ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_3:
                    // The test counts TotalMatchVictoriesOverNightmareBotFreeplay toward 3 with
                    // MismatchesInSession as the extra condition. That nightmare Freeplay stat is
                    // shared with several later Freeplay cases.
                    if (!isCompleted)
						return  new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow02,
							   ChallengeImage.BackgroundSmallCopper04,
							   ChallengeImage.ForegroundBattle,
								4300,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Freeplay),
								new ContentString("180"),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   statsIFreeplayMatchVictories,
							   new ChallengeGameplayEnhancer(
									   ChallengeGameplayEnhancerType.CountdownTimer,
									   ModeType.Freeplay,
									   -1,
									   false,
									   0,
									   0,
									   0,
									   false,
									   PlayerType.RobotNightmare,
									   false,     // NOTE: always have non-bot play first for robot challenges
									   3,
									   180
									),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.MismatchesInSession));

                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow02,
							   ChallengeImage.BackgroundSmallCopper04,
							   ChallengeImage.ForegroundBattle,
								4300,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Freeplay),
								new ContentString("180"),
								new ContentString("3"),
							   new ContentString(StringId.RobotNightmarePlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Elimination no-mismatch timer case with PlayerHumanPlural as the opponent text
				// and PlayerType.Local in the enhancer. Both branches pass the enum constant
				// rather than challengeId. That is the same value once this case has matched.
				case ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_2:
					// The test reads TotalMatchVictoriesOverAnyHumanElimination with a target of 3
					// plus MismatchesInSession. The fourth enhancer argument is false, as in the
					// other no-mismatch timer cases, and the value 180 appears both in the text
					// and as the enhancer's last argument.
					if (!isCompleted)
						return  new Challenge(
							   ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_2,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallSilver07,
							   ChallengeImage.ForegroundBattle,
								4200,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Elimination),
								new ContentString("180"),
								new ContentString("3"),
								new ContentString(StringId.PlayerHumanPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   statsIEliminationMatchVictories,
							   new ChallengeGameplayEnhancer(
									   ChallengeGameplayEnhancerType.CountdownTimer,
									   ModeType.Elimination,
									   -1,
									   false,
									   0,
									   0,
									   0,
									   false,
									   PlayerType.Local,
									   false,     // NOTE: always have non-bot play first for robot challenges
									   3,
									   180
									),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.MismatchesInSession));

                    else
						return new Challenge(
								ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_2,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallSilver07,
							   ChallengeImage.ForegroundBattle,
								4200,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Elimination),
								new ContentString("180"),
								new ContentString("3"),
							   new ContentString(StringId.PlayerHumanPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Freeplay twin of the case above, with the same strings and enhancer values. It
				// differs in its small background and in 4225, and, like the case above, it passes
				// the enum constant in both branches.
				case ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_2:
					// The stat read is TotalMatchVictoriesOverAnyHumanFreeplay toward 3, with
					// MismatchesInSession as the second condition. ModeType.Freeplay in the
					// enhancer agrees with statsIFreeplayMatchVictories as the fourteenth
					// argument.
					if (!isCompleted)
						return  new Challenge(
							   ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_2,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallGold09,
							   ChallengeImage.ForegroundBattle,
								4225,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Freeplay),
								new ContentString("180"),
								new ContentString("3"),
								new ContentString(StringId.PlayerHumanPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   statsIFreeplayMatchVictories,
							   new ChallengeGameplayEnhancer(
									   ChallengeGameplayEnhancerType.CountdownTimer,
									   ModeType.Freeplay,
									   -1,
									   false,
									   0,
									   0,
									   0,
									   false,
									   PlayerType.Local,
									   false,     // NOTE: always have non-bot play first for robot challenges
									   3,
									   180
									),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.MismatchesInSession));

                    else
						return new Challenge(
								ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_2,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallGold09,
							   ChallengeImage.ForegroundBattle,
								4225,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
								new ContentString(StringId.Freeplay),
								new ContentString("180"),
								new ContentString("3"),
							   new ContentString(StringId.PlayerHumanPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Plain victory template, which fills only three text slots (mode, count,
				// opponent) and leaves the tenth and eleventh null. The count string "2" must
				// match the target of 2 passed to the test below.
				case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_10:
					// With no timer or handicap, noEnhancer is passed and the test takes only the
					// stat and the target. Worked case: the test counts
					// TotalMatchVictoriesOverNightmareBotFreeplay toward 2, and the starting value
					// comes from that same stat.
					if (!isCompleted)
						return  new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallSilver03,
							   ChallengeImage.ForegroundBattle,
								4200,
								StringId.QuestMultiplayerMatchVictoryOverPlayer,
								new ContentString(StringId.Freeplay),
								new ContentString("2"),
                                new ContentString(StringId.RobotNightmarePlural),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   statsIFreeplayMatchVictories,
							   noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 2));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallSilver03,
							   ChallengeImage.ForegroundBattle,
								4200,
								StringId.QuestMultiplayerMatchVictoryOverPlayer,
								new ContentString(StringId.Freeplay),
								new ContentString("2"),
							   new ContentString(StringId.RobotNightmarePlural),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Freeplay handicap case against nightmare robots. Here the tenth slot is "2",
				// which pairs with ConsecutiveMatchPlaysUsingHandicapLevel2or3 in the test rather
				// than the level-3 stat. The count string "3" matches the test target.
				case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_10:
                    // The test takes four arguments: TotalMatchVictoriesOverNightmareBotFreeplay
                    // toward 3, and ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1. The
                    // completed branch below keeps the "2" level string but drops both conditions.
                    if (!isCompleted)
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallCopper04,
								ChallengeImage.ForegroundBattle,
								4150,
								StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
								new ContentString(StringId.Freeplay),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
								new ContentString("2"),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIFreeplayMatchVictories,
								noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    else
						return new Challenge(
									challengeId,
									ChallengeImage.BackgroundBigRainbow01,
									ChallengeImage.BackgroundSmallCopper04,
									ChallengeImage.ForegroundBattle,
									4150,
									StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
									new ContentString(StringId.Freeplay),
									new ContentString("3"),
									new ContentString(StringId.RobotNightmarePlural),
									new ContentString("2"),
								   null,
								   ChallengeBucketId.BattleBucket,
								   -1,
								   null,
								   null,
								   null,
								   null);

				// Next step after the level-2 case above: the tenth slot becomes "3" and the
				// second condition switches to ConsecutiveMatchPlaysUsingHandicapLevel3. The
				// victory stat and the target of 3 stay the same, and 4200 replaces 4150.
				case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_11:
                    // The test counts nightmare Freeplay victories toward 3 with
                    // ConsecutiveMatchPlaysUsingHandicapLevel3 and 1. Both handicap steps read the
                    // same victory stat for their starting values, so they are measured from that
                    // one counter.
                    if (!isCompleted)
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallSilver10,
								ChallengeImage.ForegroundBattle,
								4200,
								StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
								new ContentString(StringId.Freeplay),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
								new ContentString("3"),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIFreeplayMatchVictories,
								noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    else
						return new Challenge(
                               challengeId,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallSilver10,
								ChallengeImage.ForegroundBattle,
								4200,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							   new ContentString(StringId.Freeplay),
							   new ContentString("3"),
							   new ContentString(StringId.RobotNightmarePlural),
							   new ContentString("3"),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Plain victory template for Elimination against nightmare robots, with a count
				// string and test target of 2. As in every plain victory case, the tenth and
				// eleventh slots are null.
				case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_10:
					// The starting value and the test both read
					// TotalMatchVictoriesOverNightmareBotElimination, with 2 as the target. The
					// fourteenth argument is the Elimination victory source, and noEnhancer fills
					// the enhancer slot.
					if (!isCompleted)
						return  new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallRainbow01,
							   ChallengeImage.ForegroundBattle,
								4275,
								StringId.QuestMultiplayerMatchVictoryOverPlayer,
								new ContentString(StringId.Elimination),
								new ContentString("2"),
								new ContentString(StringId.RobotNightmarePlural),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   statsIEliminationMatchVictories,
							   noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 2));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallRainbow01,
							   ChallengeImage.ForegroundBattle,
								4275,
								StringId.QuestMultiplayerMatchVictoryOverPlayer,
								new ContentString(StringId.Elimination),
								new ContentString("2"),
                                new ContentString(StringId.RobotNightmarePlural),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Same template, stat and 4275 as the case above, but the count and the target
				// rise from 2 to 3 and the small background changes.
				case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_11:
                    // The test counts TotalMatchVictoriesOverNightmareBotElimination toward 3.
                    // Both of these Elimination nightmare steps start from the same stat, so each
                    // compares its own target with that shared counter.
                    if (!isCompleted)
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallRainbow05,
								ChallengeImage.ForegroundBattle,
								4275,
								StringId.QuestMultiplayerMatchVictoryOverPlayer,
								new ContentString(StringId.Elimination),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
								null,
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIEliminationMatchVictories,
								noEnhancer,
								StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3));
                    else
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallRainbow05,
								ChallengeImage.ForegroundBattle,
								4275,
								StringId.QuestMultiplayerMatchVictoryOverPlayer,
								new ContentString(StringId.Elimination),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Freeplay plain victory step against nightmare robots with a target of 3. It
				// follows the earlier Freeplay case with a target of 2, using 4300 and different
				// images.
				case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_11:
                    // The starting value and the test both use
                    // TotalMatchVictoriesOverNightmareBotFreeplay with 3 as the target, and
                    // noEnhancer fills the enhancer slot. The completed branch below nulls these.
                    if (!isCompleted)
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigRainbow02,
								ChallengeImage.BackgroundSmallCopper11,
								ChallengeImage.ForegroundBattle,
								4300,
								StringId.QuestMultiplayerMatchVictoryOverPlayer,
								new ContentString(StringId.Freeplay),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
								null,
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIFreeplayMatchVictories,
								noEnhancer,
								StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow02,
							   ChallengeImage.BackgroundSmallCopper11,
							   ChallengeImage.ForegroundBattle,
								4300,
								StringId.QuestMultiplayerMatchVictoryOverPlayer,
								new ContentString(StringId.Freeplay),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// No-mismatch template for a single match: the count string is "1" and the
				// opponent text is the singular RobotNightmare rather than a plural id. The test
				// target of 1 below matches that count.
				case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_8:
					// The test reads TotalMatchVictoriesOverNightmareBotElimination toward 1 and
					// adds MismatchesInSession. No timer is involved, so noEnhancer is passed. The
					// in-progress branch names the enum constant, while the completed branch uses
					// challengeId, which is the same value here.
					if (!isCompleted)
						return  new Challenge(
								ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_8,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallRainbow11,
								ChallengeImage.ForegroundBattle,
								4300,
								StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
								new ContentString(StringId.Elimination),
								new ContentString("1"),
								new ContentString(StringId.RobotNightmare),
								null,
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIEliminationMatchVictories,
								noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 1, StatType.MismatchesInSession));
                    else
						return new Challenge(
                               challengeId,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallRainbow11,
							   ChallengeImage.ForegroundBattle,
							   4300,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							   new ContentString(StringId.Elimination),
							   new ContentString("1"),
							   new ContentString(StringId.RobotNightmare),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Freeplay counterpart of the single-match nightmare case, with "1" and the
				// singular RobotNightmare. It differs in its images and in 4325.
				case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_8:
					// The test counts TotalMatchVictoriesOverNightmareBotFreeplay toward 1 with
					// MismatchesInSession as a second condition. The fourteenth argument is the
					// Freeplay victory source.
					if (!isCompleted)
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigRainbow02,
								ChallengeImage.BackgroundSmallSilver07,
								ChallengeImage.ForegroundBattle,
								4325,
								StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
								new ContentString(StringId.Freeplay),
								new ContentString("1"),
								new ContentString(StringId.RobotNightmare),
								null,
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIFreeplayMatchVictories,
								noEnhancer,
								StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 1, StatType.MismatchesInSession));
                    else
						return new Challenge(
                               challengeId,
							   ChallengeImage.BackgroundBigRainbow02,
							   ChallengeImage.BackgroundSmallSilver07,
							   ChallengeImage.ForegroundBattle,
							   4325,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							   new ContentString(StringId.Freeplay),
							   new ContentString("1"),
							   new ContentString(StringId.RobotNightmare),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Elimination timer case against medium robots: 120 and 3 appear in both the text
				// and the enhancer, and 3 is the target. It repeats the easy-robot Elimination
				// timer case with a different opponent, images and number.
				case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_5:
					// The enhancer has PlayerType.RobotMedium with true for the fourth argument,
					// like the other plain timer cases. The test counts
					// TotalMatchVictoriesOverMediumBotOrHarderElimination toward 3. Both branches
					// name the enum constant, which equals challengeId inside this case.
					if (!isCompleted)
						return  new Challenge(
								ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_5,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallGold06,
								ChallengeImage.ForegroundBattle,
								4225,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
								new ContentString(StringId.Elimination),
								new ContentString("120"),
								new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIEliminationMatchVictories,
								new ChallengeGameplayEnhancer(
									ChallengeGameplayEnhancerType.CountdownTimer,
									ModeType.Elimination,
									-1,
									true,
									0,
									0,
									0,
									false,
                                    PlayerType.RobotMedium,
									false,    // NOTE: always have non-bot play first for robot challenges
									3,
									120
									),
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3));
                    else
						return new Challenge(
								ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_5,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallGold06,
							   ChallengeImage.ForegroundBattle,
							   4225,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
							   new ContentString(StringId.Elimination),
							   new ContentString("120"),
							   new ContentString("3"),
                               new ContentString(StringId.RobotMediumPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Freeplay timer case against hard robots, with 45 and 3 in the text and the
				// enhancer. It is the hard-robot step of the Freeplay timer series that starts
				// with the medium-robot case near the top of the switch.
				case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_6:
					// The test counts TotalMatchVictoriesOverHardBotOrHarderFreeplay toward 3,
					// which is the same stat as the Freeplay hard-robot no-mismatch case. The
					// fourth enhancer argument is true, so this case does not take the no-mismatch
					// setting.
					if (!isCompleted)
						return  new Challenge(
							   ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_6,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallRainbow08,
							   ChallengeImage.ForegroundBattle,
								4275,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
								new ContentString(StringId.Freeplay),
								new ContentString("45"),
								new ContentString("3"),
                                new ContentString(StringId.RobotHardPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   statsIFreeplayMatchVictories,
							   new ChallengeGameplayEnhancer(
								   ChallengeGameplayEnhancerType.CountdownTimer,
								   ModeType.Freeplay,
								   -1,
								   true,
								   0,
								   0,
								   0,
								   false,
                                   PlayerType.RobotHard,
								   false,    // NOTE: always have non-bot play first for robot challenges
								   3,
								   45
								   ),
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3));

                    else
						return new Challenge(
								ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_6,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallRainbow08,
							   ChallengeImage.ForegroundBattle,
								4275,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
								new ContentString(StringId.Freeplay),
								new ContentString("45"),
								new ContentString("3"),
                               new ContentString(StringId.RobotHardPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Elimination timer case against hard robots, with 120 and 3. It completes the
				// easy, medium and hard Elimination timer steps in this method, which all use the
				// same template and numbers.
				case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_6:
					// The enhancer has PlayerType.RobotHard, and the test counts
					// TotalMatchVictoriesOverHardBotOrHarderElimination toward 3. That stat is
					// also read by the hard-robot no-mismatch and rubber-banding Elimination
					// cases.
					if (!isCompleted)
						return  new Challenge(
							   ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_6,
							   ChallengeImage.BackgroundBigRainbow02,
							   ChallengeImage.BackgroundSmallSilver03,
							   ChallengeImage.ForegroundBattle,
								4300,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
								new ContentString(StringId.Elimination),
								new ContentString("120"),
								new ContentString("3"),
                                new ContentString(StringId.RobotHardPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   statsIEliminationMatchVictories,
							   new ChallengeGameplayEnhancer(
								ChallengeGameplayEnhancerType.CountdownTimer,
								ModeType.Elimination,
								-1,
								true,
								0,
								0,
								0,
								false,
                                PlayerType.RobotHard,
								false,    // NOTE: always have non-bot play first for robot challenges
								3,
								120
								),
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3));
                    else
						return new Challenge(
								ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_6,
							   ChallengeImage.BackgroundBigRainbow02,
							   ChallengeImage.BackgroundSmallSilver03,
							   ChallengeImage.ForegroundBattle,
								4300,
								StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
								new ContentString(StringId.Elimination),
								new ContentString("120"),
								new ContentString("3"),
                               new ContentString(StringId.RobotHardPlural),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);


				// No-mismatch template with a count of "2" against hard robots, the plural step
				// before the single-match nightmare case. The count string must stay equal to the
				// target passed to the test.
				case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_7:
					// The test reads TotalMatchVictoriesOverHardBotOrHarderElimination toward 2
					// and adds MismatchesInSession. There is no timer, so noEnhancer is used. The
					// in-progress branch passes the enum constant and the completed branch passes
					// challengeId, which is the same value.
					if (!isCompleted)
						return  new Challenge(
								ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_7,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallPlatinum02,
								ChallengeImage.ForegroundBattle,
								4225,
								StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
								new ContentString(StringId.Elimination),
								new ContentString("2"),
								new ContentString(StringId.RobotHardPlural),
								null,
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIEliminationMatchVictories,
								noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 2, StatType.MismatchesInSession));
                    else
						return new Challenge(
                               challengeId,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallPlatinum02,
							   ChallengeImage.ForegroundBattle,
							   4225,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							   new ContentString(StringId.Elimination),
							   new ContentString("2"),
							   new ContentString(StringId.RobotHardPlural),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Freeplay counterpart of the case above, with the same count "2" and
				// RobotHardPlural. It uses different images and 4250.
				case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_7:
					// The test counts TotalMatchVictoriesOverHardBotOrHarderFreeplay toward 2,
					// with MismatchesInSession as the extra condition. The fourteenth argument is
					// the Freeplay victory source.
					if (!isCompleted)
						return  new Challenge(
								ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_7,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallPlatinum05,
								ChallengeImage.ForegroundBattle,
								4250,
								StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
								new ContentString(StringId.Freeplay),
								new ContentString("2"),
								new ContentString(StringId.RobotHardPlural),
								null,
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIFreeplayMatchVictories,
								noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 2, StatType.MismatchesInSession));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallPlatinum05,
							   ChallengeImage.ForegroundBattle,
							   4250,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							   new ContentString(StringId.Freeplay),
							   new ContentString("2"),
							   new ContentString(StringId.RobotHardPlural),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Elimination handicap case against nightmare robots. The tenth slot is "2", which
				// pairs with ConsecutiveMatchPlaysUsingHandicapLevel2or3, just as in the matching
				// Freeplay case.
				case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_10:
					// The test takes four arguments:
					// TotalMatchVictoriesOverNightmareBotElimination toward 3, and
					// ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1. Both branches name the
					// enum constant, which equals challengeId inside this case.
					if (!isCompleted)
						return  new Challenge(
								ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_10,
								ChallengeImage.BackgroundBigPlatinum02,
								ChallengeImage.BackgroundSmallPlatinum05,
								ChallengeImage.ForegroundBattle,
								4100,
								StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
								new ContentString(StringId.Elimination),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
								new ContentString("2"),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIEliminationMatchVictories,
								noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    else
						return new Challenge(
							   ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_10,
							   ChallengeImage.BackgroundBigPlatinum02,
							   ChallengeImage.BackgroundSmallPlatinum05,
							   ChallengeImage.ForegroundBattle,
							   4100,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							   new ContentString(StringId.Elimination),
							   new ContentString("3"),
							   new ContentString(StringId.RobotNightmarePlural),
							   new ContentString("2"),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Next handicap step: the level string becomes "3" and the second condition
				// becomes ConsecutiveMatchPlaysUsingHandicapLevel3. The victory stat and the
				// target of 3 are unchanged, and 4275 replaces 4100.
				case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_11:
					// The test counts nightmare Elimination victories toward 3, with
					// ConsecutiveMatchPlaysUsingHandicapLevel3 and 1 as the second condition. The
					// completed branch below keeps the "3" level string for display.
					if (!isCompleted)
						return  new Challenge(
								challengeId,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallPlatinum09,
								ChallengeImage.ForegroundBattle,
								4275,
								StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
								new ContentString(StringId.Elimination),
								new ContentString("3"),
								new ContentString(StringId.RobotNightmarePlural),
								new ContentString("3"),
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIEliminationMatchVictories,
								noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallPlatinum09,
							   ChallengeImage.ForegroundBattle,
							   4275,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							   new ContentString(StringId.Elimination),
							   new ContentString("3"),
							   new ContentString(StringId.RobotNightmarePlural),
							   new ContentString("3"),
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

				// Rubber-banding template with mode, count "3" and RobotHardPlural, and null in
				// the tenth and eleventh slots. Unlike the handicap template, it has no level
				// string.
				case ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_9:
					// The test counts TotalMatchVictoriesOverHardBotOrHarderElimination toward 3
					// and adds ConsecutiveMatchPlaysWithRubberBandingEnabled with 1, the same
					// four-argument form as the handicap cases. No timer is involved, so
					// noEnhancer is passed.
					if (!isCompleted)
						return  new Challenge(
								ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_9,
								ChallengeImage.BackgroundBigRainbow01,
								ChallengeImage.BackgroundSmallCopper11,
								ChallengeImage.ForegroundBattle,
								4200,
								StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
								new ContentString(StringId.Elimination),
								new ContentString("3"),
                                new ContentString(StringId.RobotHardPlural),
								null,
								null,
								ChallengeBucketId.BattleBucket,
								-1,
								statsIEliminationMatchVictories,
								noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
								TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    else
						return new Challenge(
							   challengeId,
							   ChallengeImage.BackgroundBigRainbow01,
							   ChallengeImage.BackgroundSmallCopper11,
							   ChallengeImage.ForegroundBattle,
							   4200,
							   StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							   new ContentString(StringId.Elimination),
							   new ContentString("3"),
							   new ContentString(StringId.RobotHardPlural),
							   null,
							   null,
							   ChallengeBucketId.BattleBucket,
							   -1,
							   null,
							   null,
							   null,
							   null);

			}
			// This line is reached only when challengeId matches none of the cases above. A new id
			// handled by this method needs its own case, or this method yields null for it.
			return null;
		}
	}
}
