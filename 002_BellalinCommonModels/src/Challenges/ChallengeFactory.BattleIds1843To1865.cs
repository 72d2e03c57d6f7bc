/*
 * Maps a challenge id to a configured Challenge for a group of battle-bucket match-victory
 * challenges played in Freeplay or Elimination mode. GetChallenge17b switches on the id and builds
 * one of two Challenge objects for each id it handles. Both share the same images, number, text id
 * and content strings. The active form also carries a stat set, an enhancer, a starting-value
 * delegate and a test delegate, while the completed form passes null for those four. In every case
 * the StartingValueFromStat and TestStatAndResetStartingValueWhenQueried helpers get the same
 * victory stat, so the starting point and the test read one counter. Ids not listed here give
 * null.
 */
using System.Xml.Serialization;

using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Returns the Challenge for challengeId, choosing the active or completed form by
		/// isCompleted, and returns null for any id outside these cases. Each case spells out its
		/// display arguments twice, once per branch. A change to an image, the number, the text id
		/// or a content string must therefore be made in both returns, or the challenge will look
		/// different once it is completed.
		/// </summary>
		static Challenge GetChallenge17b( ChallengeAndMedalId challengeId, bool isCompleted )
		{
			// Every case ends in a return, so there is no fall-through and case order does not
			// matter. A case label repeated for the same enum value would fail to compile, which
			// keeps each id mapped once.
			switch (challengeId)
			{
				// Counts Freeplay victories over any human against a threshold of 3, with
				// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 and 1 as extra test arguments.
				// The content string "3" mirrors the threshold 3 given to the test, so change both
				// together. It uses the Singular handicapping text with null in the fourth content
				// slot, while the _4 variant near the end uses the Plural text and fills that
				// slot.
				case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_3:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_3,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle,
									 2875, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 ) );
					}
					// The completed form keeps every display argument but passes null for stats,
					// enhancer, starting value and test, so no progress tracking is attached once
					// the challenge is done.
					return new Challenge( ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_3,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle,
								 2875, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,  new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Counts medium-or-harder bot victories in Freeplay against a threshold of 3,
				// using the two-argument test with no extra stat condition. I10Rb below reads the
				// same stat with the same threshold. It differs only by the rubber-banding
				// condition, its images, its number and its text id.
				case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_6:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_6,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle,
									 2900, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3 ) );
					}
					// Same display arguments as the active form above, with the four tracking
					// arguments set to null.
					return new Challenge( ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_6,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle,
								 2900, StringId.QuestMultiplayerMatchVictoryOverPlayer,  new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// The test adds ConsecutiveMatchPlaysWithRubberBandingEnabled with 1 as its fourth
				// and fifth arguments. The starting value still comes from
				// TotalMatchVictoriesOverMediumBotOrHarderFreeplay, the same stat I10 reads, so
				// both challenges start from one counter.
				case ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_6:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_6,
									 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle,
									 3350, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 ) );
					}
					// Completed rubber-banding form: the Gold images and the RubberBanding text
					// stay, and the tracking arguments become null.
					return new Challenge( ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_6,
								 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle,
								 3350, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,  new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Counts Elimination victories over easy-or-harder bots against a threshold of 3.
				// MismatchesInSession is passed as a third test argument with no count after it.
				// That is a different overload from the four-argument form that the handicap and
				// rubber-banding cases use with a trailing 1.
				case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_3:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_3,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle,
									 2850, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotEasyPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3, StatType.MismatchesInSession ) );
					}
					// Completed no-mismatch form; the NoMismatches text id and the "3" content
					// string must match the active branch.
					return new Challenge( ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_3,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle,
								 2850, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,  new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotEasyPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// The first case in this method with a real ChallengeGameplayEnhancer rather than
				// noEnhancer: a CountdownTimer in Elimination against RobotMedium. The content
				// strings list "180" then "3", while the enhancer ends with 3, 180, the same two
				// numbers in reverse order. The test threshold is also 3, so all three places must
				// stay in step when the count or time changes.
				case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_1:
					if (!isCompleted)
					{
						// The enhancer's fourth argument is true here, as it is in I70, I8 and
						// I80, while I9 and I90 pass false in that slot. The -1, 0, 0, 0, false
						// and second false arguments are identical in every enhancer in this
						// method.
						return new Challenge( ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_1,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle,
									 2950, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString( StringId.Elimination ), new ContentString( "180" ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 new ChallengeGameplayEnhancer( ChallengeGameplayEnhancerType.CountdownTimer,
													Games.Modes.ModeType.Elimination,
																			-1,
																			true, 0, 0, 0, false,
																			Players.PlayerType.RobotMedium,
																			false,
																			3, 180 ), StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3 ) );
					}
					// With one more content string for the timer, the Timer cases put it in the
					// fifth content slot and leave only the sixth null. The completed form repeats
					// that layout exactly.
					return new Challenge( ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_1,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle,
								 2950, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,  new ContentString( StringId.Elimination ), new ContentString( "180" ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Needs one Elimination victory over any human under a CountdownTimer. The
				// enhancer gets Players.PlayerType.Local and ends with 1, 60, matching the content
				// strings "60" and "1" and the test threshold 1. Because the count is one, it uses
				// the singular PlayerHuman string instead of PlayerHumanPlural.
				case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_0:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_0,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle,
									 3050, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString( StringId.Elimination ), new ContentString( "60" ), new ContentString( "1" ), new ContentString( StringId.PlayerHuman ), null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 new ChallengeGameplayEnhancer( ChallengeGameplayEnhancerType.CountdownTimer,
													Games.Modes.ModeType.Elimination,
																			-1,
																			true, 0, 0, 0, false,
																			Players.PlayerType.Local,
																			false,
																			1, 60 ), StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1 ) );
					}
					// Completed timer form; the "60" and "1" content strings are kept so the
					// finished challenge shows the same wording.
					return new Challenge( ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_0,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle,
								 3050, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,  new ContentString( StringId.Elimination ), new ContentString( "60" ), new ContentString( "1" ), new ContentString( StringId.PlayerHuman ), null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Needs one Elimination victory over any human, with MismatchesInSession passed to
				// the test the same way as in I5. There is no enhancer, so the "1" content string
				// and the threshold 1 are the only two places the count appears.
				case ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_0:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_0,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle,
									 3100, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString( StringId.Elimination ), new ContentString( "1" ), new ContentString( StringId.PlayerHuman ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1, StatType.MismatchesInSession ) );
					}
					// Completed form with the singular PlayerHuman string and two trailing null
					// content slots, matching the active branch.
					return new Challenge( ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_0,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle,
								 3100, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,  new ContentString( StringId.Elimination ), new ContentString( "1" ), new ContentString( StringId.PlayerHuman ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Combines both extra conditions seen above. A CountdownTimer enhancer with false
				// in its fourth slot, RobotEasy and 3, 180 is paired with MismatchesInSession in
				// the test, and the TimerNoMismatch text id is used. As in I7, the content strings
				// list "180" before "3", while the enhancer lists 3 before 180.
				case ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_0:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_0,
									 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle,
									 3200, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString( StringId.Elimination ), new ContentString( "180" ), new ContentString( "3" ), new ContentString( StringId.RobotEasyPlural ), null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 new ChallengeGameplayEnhancer( ChallengeGameplayEnhancerType.CountdownTimer,
													Games.Modes.ModeType.Elimination,
																			-1,
																			false, 0, 0, 0, false,
																			Players.PlayerType.RobotEasy,
																			false,
																			3, 180 ), StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3, StatType.MismatchesInSession ) );
					}
					// Completed form of the timer-plus-no-mismatch challenge, keeping the Gold big
					// background and the Copper04 small image.
					return new Challenge( ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_0,
								 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle,
								 3200, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,  new ContentString( StringId.Elimination ), new ContentString( "180" ), new ContentString( "3" ), new ContentString( StringId.RobotEasyPlural ), null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// The Freeplay counterpart of I9. Its enhancer values are identical except for
				// ModeType.Freeplay, and the stat set and victory stat switch to their Freeplay
				// versions. Keep the mode in the enhancer, the Freeplay content string and the
				// Freeplay stat consistent with each other.
				case ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_0:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_0,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle,
									 3175, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString( StringId.Freeplay ), new ContentString( "180" ), new ContentString( "3" ), new ContentString( StringId.RobotEasyPlural ), null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 new ChallengeGameplayEnhancer( ChallengeGameplayEnhancerType.CountdownTimer,
													Games.Modes.ModeType.Freeplay,
																			-1,
																			false, 0, 0, 0, false,
																			Players.PlayerType.RobotEasy,
																			false,
																			3, 180 ), StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3, StatType.MismatchesInSession ) );
					}
					// Completed form; the Freeplay content string and the Rainbow11 image must
					// match the active branch.
					return new Challenge( ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_0,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle,
								 3175, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,  new ContentString( StringId.Freeplay ), new ContentString( "180" ), new ContentString( "3" ), new ContentString( StringId.RobotEasyPlural ), null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Counts Freeplay victories over any human against a threshold of 3 with no extra
				// condition. I3Rb below reads the same stat and threshold and adds only the
				// rubber-banding condition.
				case ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_2:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_2,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle,
									 3075, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3 ) );
					}
					// Completed plain form; display arguments only.
					return new Challenge( ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_2,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle,
								 3075, StringId.QuestMultiplayerMatchVictoryOverPlayer,  new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// The Elimination counterpart of I3. It uses statsIEliminationMatchVictories and
				// TotalMatchVictoriesOverAnyHumanElimination with the same threshold of 3.
				case ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_2:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_2,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle,
									 3175, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3 ) );
					}
					// Completed form with the Elimination content string and Rainbow08 image kept.
					return new Challenge( ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_2,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle,
								 3175, StringId.QuestMultiplayerMatchVictoryOverPlayer,  new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// A Freeplay CountdownTimer against RobotMedium with a 75-second value. The
				// content strings "75" and "3" correspond to the enhancer's trailing 3, 75 and to
				// the test threshold 3.
				case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_1:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_1,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle,
									 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString( StringId.Freeplay ), new ContentString( "75" ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 new ChallengeGameplayEnhancer( ChallengeGameplayEnhancerType.CountdownTimer,
													Games.Modes.ModeType.Freeplay,
																			-1,
																			true, 0, 0, 0, false,
																			Players.PlayerType.RobotMedium,
																			false,
																			3, 75 ), StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3 ) );
					}
					// Completed Freeplay timer form; the "75" and "3" strings stay for display.
					return new Challenge( ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_1,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle,
								 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,  new ContentString( StringId.Freeplay ), new ContentString( "75" ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// The Freeplay counterpart of I5: easy-or-harder bots, threshold 3, with
				// MismatchesInSession passed as the extra test argument without a count.
				case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_3:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_3,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle,
									 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotEasyPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3, StatType.MismatchesInSession ) );
					}
					// Completed no-mismatch form for Freeplay.
					return new Challenge( ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_3,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle,
								 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,  new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotEasyPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Needs two Freeplay victories over any human under a CountdownTimer. The enhancer
				// gets Players.PlayerType.Local and ends with 2, 75, matching the content strings
				// "75" and "2" and the test threshold 2.
				case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_1:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_1,
									 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle,
									 3300, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString( StringId.Freeplay ), new ContentString( "75" ), new ContentString( "2" ), new ContentString( StringId.PlayerHumanPlural ), null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 new ChallengeGameplayEnhancer( ChallengeGameplayEnhancerType.CountdownTimer,
													Games.Modes.ModeType.Freeplay,
																			-1,
																			true, 0, 0, 0, false,
																			Players.PlayerType.Local,
																			false,
																			2, 75 ), StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2 ) );
					}
					// Completed form keeping the Gold big background, Silver10 small image and the
					// "75"/"2" strings.
					return new Challenge( ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_1,
								 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle,
								 3300, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,  new ContentString( StringId.Freeplay ), new ContentString( "75" ), new ContentString( "2" ), new ContentString( StringId.PlayerHumanPlural ), null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Counts Freeplay victories over hard-or-harder bots against a threshold of 3,
				// with ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 and 1 in the test. The _6
				// variant further down switches to medium-or-harder bots and the Level3 stat.
				case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_5:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_5,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle,
									 3125, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotHardPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 ) );
					}
					// Completed Singular handicapping form with the fourth content slot null.
					return new Challenge( ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_5,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle,
								 3125, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,  new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotHardPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// The Elimination counterpart of I40_5: hard-or-harder bots, threshold 3, and the
				// same Level1or2or3 handicap condition with 1.
				case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_5:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_5,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle,
									 2900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotHardPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 ) );
					}
					// Completed form; the Silver07 small image and the Singular text must match
					// the active branch.
					return new Challenge( ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_5,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle,
								 2900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,  new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotHardPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// The Elimination counterpart of I42_3: any human, threshold 3, with
				// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 and 1.
				case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_3:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_3,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle,
									 3125, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 ) );
					}
					// Completed form of the Elimination human handicapping challenge.
					return new Challenge( ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_3,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle,
								 3125, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,  new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Counts Elimination victories over medium-or-harder bots against a threshold of 3
				// with no extra condition. I1Rb below shares the stat and threshold.
				case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_6:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_6,
									 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle,
									 3000, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3 ) );
					}
					// Completed plain Elimination form.
					return new Challenge( ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_6,
								 ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle,
								 3000, StringId.QuestMultiplayerMatchVictoryOverPlayer,  new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Adds ConsecutiveMatchPlaysWithRubberBandingEnabled with 1 to the I3 test. The
				// starting value is read from the same TotalMatchVictoriesOverAnyHumanFreeplay
				// stat as I3.
				case ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_2:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_2,
									 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle,
									 3225, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 ) );
					}
					// Completed rubber-banding form with the RubberBanding text id.
					return new Challenge( ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_2,
								 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle,
								 3225, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,  new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.PlayerHumanPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Adds the rubber-banding condition with 1 to the I1 test. It reads
				// TotalMatchVictoriesOverMediumBotOrHarderElimination for both the starting value
				// and the test.
				case ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_6:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_6,
									 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle,
									 3250, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 ) );
					}
					// Completed rubber-banding Elimination form.
					return new Challenge( ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_6,
								 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle,
								 3250, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,  new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), null, null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Uses the Plural handicapping text and fills the fourth content slot with a
				// second "3". The extra test stat narrows to
				// ConsecutiveMatchPlaysUsingHandicapLevel3 with 1. Unlike I40_5, it counts
				// medium-or-harder rather than hard-or-harder bots.
				case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_6:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_6,
									 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle,
									 3300, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1 ) );
					}
					// Completed form; both "3" content strings are repeated so the Plural text
					// keeps all its arguments.
					return new Challenge( ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_6,
								 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle,
								 3300, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,  new ContentString( StringId.Freeplay ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// The Elimination counterpart of I40_6: medium-or-harder bots, threshold 3, the
				// Level3 handicap stat with 1, and the same pair of "3" content strings.
				case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_6:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_6,
									 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle,
									 3350, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), new ContentString( "3" ), null, ChallengeBucketId.BattleBucket, -1,
									 statsIEliminationMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1 ) );
					}
					// Completed Elimination Level3 handicapping form.
					return new Challenge( ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_6,
								 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle,
								 3350, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,  new ContentString( StringId.Elimination ), new ContentString( "3" ), new ContentString( StringId.RobotMediumPlural ), new ContentString( "3" ), null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Lowers the threshold to 2 and uses the Level2or3 handicap stat with 1. Both
				// content strings that carry a number are "2", one after Freeplay and one in the
				// fourth slot, and they match the test threshold 2 here.
				case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_4:
					if (!isCompleted)
					{
						return new Challenge( ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_4,
									 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle,
									 3275, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString( StringId.Freeplay ), new ContentString( "2" ), new ContentString( StringId.PlayerHumanPlural ), new ContentString( "2" ), null, ChallengeBucketId.BattleBucket, -1,
									 statsIFreeplayMatchVictories,
									 noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
									 TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1 ) );
					}
					// Completed form; both "2" strings and the Plural text id stay identical to
					// the active branch.
					return new Challenge( ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_4,
								 ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle,
								 3275, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,  new ContentString( StringId.Freeplay ), new ContentString( "2" ), new ContentString( StringId.PlayerHumanPlural ), new ContentString( "2" ), null, ChallengeBucketId.BattleBucket, -1,
								 null, null, null, null );

				// Any id not handled above gives null instead of throwing, so callers must be
				// ready for a null Challenge.
				default:
					return null;
			}
		}
	}
}
