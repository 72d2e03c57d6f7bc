/*
 * Builds the Challenge for each puzzle-race challenge id this method handles, and returns null for
 * any other id. Every case builds the same Challenge in one of two forms. While the challenge is
 * still open, the last four arguments carry statsGPuzzleRaceMatchVictories, noEnhancer, a
 * StartingValueFromStat result and a TestStat or TestStatAndResetStartingValueWhenQueried result.
 * Once it is completed, those four are null. The first thirteen arguments are the same in both
 * forms of a case, so any change to art, text, bucket or numbers must be made in both places.
 */
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Builds a new Challenge on every call; nothing here caches or reuses an earlier one. The
		/// result depends on the id and on the completion flag, and each branch returns straight
		/// from its case.
		/// </summary>
		private static Challenge GetChallenge20b( ChallengeAndMedalId challengeId, bool isCompleted )
		{
			// Each case returns from both of its branches, so control never reaches the next case.
			// An id with no case here leaves the switch and gets the null at the end. Across all
			// cases, the integer after ChallengeBucketId.PuzzleRaceBucket is -1 exactly when no
			// modifier text is given. Otherwise it follows the modifier: ShotBlockers 129,
			// TogglingBlockers 209, Wildcards 309, RepeatedColorLock 409, Sprouts 509,
			// StaggeredBlockLock 609, DoubleShot 809, and N random modifiers N09. Keep to that
			// pattern when adding a case.
			switch ( challengeId )
			{
				// PuzzleRaceBucket Hard Challenges

				// PuzzleRaceBucket Hard Medal Header Challenges
				case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_6:
				{
					// The open form supplies the tracking arguments and the completed form passes
					// null in their place. Both forms keep the same id, images, integers, text id
					// and content strings, so the challenge appears the same either way.
					if ( isCompleted == false )
					{
						// The displayed count "3" matches the threshold 3 given to the test, and
						// both sides read TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace. In
						// this method, TestStatAndResetStartingValueWhenQueried is used exactly
						// when the first threshold is above 1, and TestStat when it is 1. This
						// case, with 3, follows that rule.
						return
							new Challenge( ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_6
								, ChallengeImage.BackgroundBigCopper02
								, ChallengeImage.BackgroundSmallCopper07
								, ChallengeImage.ForegroundPuzzleRace
								, 3100
								, StringId.QuestMultiplayerMatchVictoryOverPlayer
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "3" )
								, new ContentString( StringId.RobotMediumPlural )
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, -1
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace )
								, TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 3 ) );
					}
					// Completed form of G00: the arguments up to the -1 repeat the open form, and
					// the four tracking slots are null.
					return
						new Challenge( ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_6
							, ChallengeImage.BackgroundBigCopper02
							, ChallengeImage.BackgroundSmallCopper07
							, ChallengeImage.ForegroundPuzzleRace
							, 3100
							, StringId.QuestMultiplayerMatchVictoryOverPlayer
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "3" )
							, new ContentString( StringId.RobotMediumPlural )
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, -1
							, null
							, null
							, null
							, null );
				}
				// The only rubber-banding challenge in this method. It is the only case whose text
				// id ends in RubberBanding and whose test adds
				// ConsecutiveMatchPlaysWithRubberBandingEnabled.
				case ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_1:
				{
					if ( isCompleted == false )
					{
						// Two stat and threshold pairs go to the test:
						// TotalMatchVictoriesOverAnyHumanPuzzleRace with 2, then
						// ConsecutiveMatchPlaysWithRubberBandingEnabled with 1. The displayed "2"
						// and PlayerHumanPlural match the first threshold. Because that threshold
						// is 2, the resetting variant of the test is used.
						return
							new Challenge( ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_1
								, ChallengeImage.BackgroundBigCopper02
								, ChallengeImage.BackgroundSmallCopper08
								, ChallengeImage.ForegroundPuzzleRace
								, 3100
								, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "2" )
								, new ContentString( StringId.PlayerHumanPlural )
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, -1
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace )
								, TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 ) );
					}
					// Completed form: same content strings "2" and PlayerHumanPlural as the open
					// form, with null tracking slots.
					return
						new Challenge( ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_1
							, ChallengeImage.BackgroundBigCopper02
							, ChallengeImage.BackgroundSmallCopper08
							, ChallengeImage.ForegroundPuzzleRace
							, 3100
							, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "2" )
							, new ContentString( StringId.PlayerHumanPlural )
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, -1
							, null
							, null
							, null
							, null );
				}

				// PuzzleRaceBucket Medium Medal Header Challenges
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_36:
				{
					// Opens the medium group of bot-with-modifier challenges. Each one reads
					// TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace as both the
					// starting value and the first stat of the test.
					if ( isCompleted == false )
					{
						// A single win ("1" with the singular RobotMedium) against threshold 1, so
						// plain TestStat is used. The second pair,
						// ConsecutiveMatchPlaysUsingRepeatedColorLock with 1, ties the win to the
						// RepeatedColorLock modifier named in the fourth content string. The
						// integer after the bucket is 409, the value RepeatedColorLock takes in
						// this method.
						return
							new Challenge( ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_36
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow07
								, ChallengeImage.ForegroundPuzzleRace
								, 2800
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "1" )
								, new ContentString( StringId.RobotMedium )
								, new ContentString( StringId.ConfigurationModifierRepeatedColorLock )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 409
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_36
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow07
							, ChallengeImage.ForegroundPuzzleRace
							, 2800
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "1" )
							, new ContentString( StringId.RobotMedium )
							, new ContentString( StringId.ConfigurationModifierRepeatedColorLock )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 409
							, null
							, null
							, null
							, null );
				}
				// Random-modifier variant: the fourth content string is a number, not a modifier
				// name.
				case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_1:
				{
					if ( isCompleted == false )
					{
						// The fourth content string "3" matches the test stat
						// ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers. The integer 309
						// follows the N09 pattern for N random modifiers. If the count changes,
						// the string, the stat and that integer should change together, for
						// example to "2", the 2OrMore stat and 209.
						return
							new Challenge( ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_1
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallPlatinum11
								, ChallengeImage.ForegroundPuzzleRace
								, 2650
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "1" )
								, new ContentString( StringId.RobotMedium )
								, new ContentString( "3" )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 309
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_1
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallPlatinum11
							, ChallengeImage.ForegroundPuzzleRace
							, 2650
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "1" )
							, new ContentString( StringId.RobotMedium )
							, new ContentString( "3" )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 309
							, null
							, null
							, null
							, null );
				}
				// Wildcards modifier case. It uses the same bot stat and single-win threshold as
				// the RepeatedColorLock case.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_24:
				{
					if ( isCompleted == false )
					{
						// The fourth content string names ConfigurationModifierWildcards, and the
						// test's second pair is ConsecutiveMatchPlaysUsingWildcards with 1. The
						// integer after the bucket is 309, which matches the three-random-modifier
						// value but is set here for Wildcards.
						return
							new Challenge( ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_24
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow05
								, ChallengeImage.ForegroundPuzzleRace
								, 2775
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "1" )
								, new ContentString( StringId.RobotMedium )
								, new ContentString( StringId.ConfigurationModifierWildcards )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 309
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_24
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow05
							, ChallengeImage.ForegroundPuzzleRace
							, 2775
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "1" )
							, new ContentString( StringId.RobotMedium )
							, new ContentString( StringId.ConfigurationModifierWildcards )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 309
							, null
							, null
							, null
							, null );
				}
				// Two-random-modifier counterpart of G030Rm_1: "2",
				// ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers and 209 replace "3", the
				// 3OrMore stat and 309.
				case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_0:
				{
					if ( isCompleted == false )
					{
						// The single-win threshold 1 keeps this on TestStat. The starting value
						// reads the same consecutive medium-bot stat that the test checks first.
						return
							new Challenge( ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_0
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallPlatinum09
								, ChallengeImage.ForegroundPuzzleRace
								, 2600
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "1" )
								, new ContentString( StringId.RobotMedium )
								, new ContentString( "2" )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 209
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_0
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallPlatinum09
							, ChallengeImage.ForegroundPuzzleRace
							, 2600
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "1" )
							, new ContentString( StringId.RobotMedium )
							, new ContentString( "2" )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 209
							, null
							, null
							, null
							, null );
				}
				// ShotBlockers against bots with a two-win target, so the plural RobotMediumPlural
				// is paired with "2".
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_1:
				{
					if ( isCompleted == false )
					{
						// Threshold 2 for
						// TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace means the
						// resetting test variant is used here. The ShotBlockers integer 129 is the
						// same in all three ShotBlockers cases in this method.
						return
							new Challenge( ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_1
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallPlatinum10
								, ChallengeImage.ForegroundPuzzleRace
								, 2625
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "2" )
								, new ContentString( StringId.RobotMediumPlural )
								, new ContentString( StringId.ConfigurationModifierShotBlockers )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 129
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace )
								, TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_1
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallPlatinum10
							, ChallengeImage.ForegroundPuzzleRace
							, 2625
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "2" )
							, new ContentString( StringId.RobotMediumPlural )
							, new ContentString( StringId.ConfigurationModifierShotBlockers )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 129
							, null
							, null
							, null
							, null );
				}
				// TogglingBlockers against bots, two wins.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_13:
				{
					if ( isCompleted == false )
					{
						// The displayed modifier is ConfigurationModifierTogglingBlockers, and the
						// stat tested is ConsecutiveMatchPlaysUsingFloatingBlockers. Every
						// TogglingBlockers case in this method pairs the two this way, so keep
						// them together when editing. The threshold of 2 selects the resetting
						// test.
						return
							new Challenge( ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_13
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow03
								, ChallengeImage.ForegroundPuzzleRace
								, 2700
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "2" )
								, new ContentString( StringId.RobotMediumPlural )
								, new ContentString( StringId.ConfigurationModifierTogglingBlockers )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 209
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace )
								, TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_13
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow03
							, ChallengeImage.ForegroundPuzzleRace
							, 2700
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "2" )
							, new ContentString( StringId.RobotMediumPlural )
							, new ContentString( StringId.ConfigurationModifierTogglingBlockers )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 209
							, null
							, null
							, null
							, null );
				}
				// First of the human-opponent modifier challenges. From here through G031_20, the
				// starting value and the first test stat switch to
				// TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace.
				case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_0:
				{
					if ( isCompleted == false )
					{
						// One win over a human ("1" with the singular PlayerHuman) with at least
						// two random modifiers. The "2" matches
						// ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers and the integer 209,
						// the same values as the bot version G030Rm_0.
						return
							new Challenge( ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_0
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow09
								, ChallengeImage.ForegroundPuzzleRace
								, 2875
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "1" )
								, new ContentString( StringId.PlayerHuman )
								, new ContentString( "2" )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 209
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_0
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow09
							, ChallengeImage.ForegroundPuzzleRace
							, 2875
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "1" )
							, new ContentString( StringId.PlayerHuman )
							, new ContentString( "2" )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 209
							, null
							, null
							, null
							, null );
				}
				// Three-random-modifier human case.
				case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_4:
				{
					if ( isCompleted == false )
					{
						// This case uses BackgroundBigCopper02 with a small copper image, while
						// the other human modifier cases use BackgroundBigCopper01. In this
						// method, every Big Copper02 case has a SmallCopper partner, and every Big
						// Copper01 case has a Rainbow or Platinum one. The "3", the 3OrMore stat
						// and 309 follow the same N09 rule as the bot version.
						return
							new Challenge( ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_4
								, ChallengeImage.BackgroundBigCopper02
								, ChallengeImage.BackgroundSmallCopper01
								, ChallengeImage.ForegroundPuzzleRace
								, 2950
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "1" )
								, new ContentString( StringId.PlayerHuman )
								, new ContentString( "3" )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 309
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_4
							, ChallengeImage.BackgroundBigCopper02
							, ChallengeImage.BackgroundSmallCopper01
							, ChallengeImage.ForegroundPuzzleRace
							, 2950
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "1" )
							, new ContentString( StringId.PlayerHuman )
							, new ContentString( "3" )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 309
							, null
							, null
							, null
							, null );
				}
				// ShotBlockers against humans, two wins.
				case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_1:
				{
					if ( isCompleted == false )
					{
						// Mirrors G030_1 with the human stat in place of the medium-bot stat. The
						// threshold 2 again selects the resetting variant, and 129 again marks
						// ShotBlockers.
						return
							new Challenge( ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_1
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow01
								, ChallengeImage.ForegroundPuzzleRace
								, 2675
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "2" )
								, new ContentString( StringId.PlayerHumanPlural )
								, new ContentString( StringId.ConfigurationModifierShotBlockers )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 129
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace )
								, TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1 ) );
					}
					// Completed form: the ShotBlockers modifier text and 129 are kept so the
					// completed challenge shows the same details.
					return
						new Challenge( ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_1
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow01
							, ChallengeImage.ForegroundPuzzleRace
							, 2675
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "2" )
							, new ContentString( StringId.PlayerHumanPlural )
							, new ContentString( StringId.ConfigurationModifierShotBlockers )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 129
							, null
							, null
							, null
							, null );
				}
				// TogglingBlockers against humans, two wins.
				case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_5:
				{
					if ( isCompleted == false )
					{
						// Like G030_13, it shows TogglingBlockers and tests
						// ConsecutiveMatchPlaysUsingFloatingBlockers, with 209 after the bucket
						// and threshold 2, so the resetting variant is used.
						return
							new Challenge( ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_5
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow04
								, ChallengeImage.ForegroundPuzzleRace
								, 2750
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "2" )
								, new ContentString( StringId.PlayerHumanPlural )
								, new ContentString( StringId.ConfigurationModifierTogglingBlockers )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 209
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace )
								, TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_5
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow04
							, ChallengeImage.ForegroundPuzzleRace
							, 2750
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "2" )
							, new ContentString( StringId.PlayerHumanPlural )
							, new ContentString( StringId.ConfigurationModifierTogglingBlockers )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 209
							, null
							, null
							, null
							, null );
				}
				// Sprouts against a human, one win.
				case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_16:
				{
					if ( isCompleted == false )
					{
						// A threshold of 1 keeps this on TestStat. The second pair is
						// ConsecutiveMatchPlaysUsingSprouts with 1, and 509 is the Sprouts value
						// in this method.
						return
							new Challenge( ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_16
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow06
								, ChallengeImage.ForegroundPuzzleRace
								, 2775
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "1" )
								, new ContentString( StringId.PlayerHuman )
								, new ContentString( StringId.ConfigurationModifierSprouts )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 509
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_16
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow06
							, ChallengeImage.ForegroundPuzzleRace
							, 2775
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "1" )
							, new ContentString( StringId.PlayerHuman )
							, new ContentString( StringId.ConfigurationModifierSprouts )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 509
							, null
							, null
							, null
							, null );
				}
				// StaggeredBlockLock against a human, one win.
				case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_20:
				{
					if ( isCompleted == false )
					{
						// The same shape as the Sprouts case, with
						// ConfigurationModifierStaggeredBlockLock,
						// ConsecutiveMatchPlaysUsingStaggeredBlockLock and 609.
						return
							new Challenge( ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_20
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow08
								, ChallengeImage.ForegroundPuzzleRace
								, 2850
								, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "1" )
								, new ContentString( StringId.PlayerHuman )
								, new ContentString( StringId.ConfigurationModifierStaggeredBlockLock )
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 609
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_20
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow08
							, ChallengeImage.ForegroundPuzzleRace
							, 2850
							, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "1" )
							, new ContentString( StringId.PlayerHuman )
							, new ContentString( StringId.ConfigurationModifierStaggeredBlockLock )
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 609
							, null
							, null
							, null
							, null );
				}

				// PuzzleRaceBucket Easy Medal Header Challenges
				case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_2:
				{
					// The easy group names no opponent. The content strings stop after the count,
					// so the last three content slots are null. Its stat is
					// TotalMatchVictoriesConsecutivePuzzleRace, with no bot or human qualifier.
					if ( isCompleted == false )
					{
						// The "4" matches ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers and
						// 409. It uses the text id
						// QuestMultiplayerMatchVictoryUsingRandomModifier, without OverPlayer,
						// since no opponent string is supplied.
						return
							new Challenge( ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_2
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallPlatinum06
								, ChallengeImage.ForegroundPuzzleRace
								, 2500
								, StringId.QuestMultiplayerMatchVictoryUsingRandomModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "4" )
								, null
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 409
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_2
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallPlatinum06
							, ChallengeImage.ForegroundPuzzleRace
							, 2500
							, StringId.QuestMultiplayerMatchVictoryUsingRandomModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "4" )
							, null
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 409
							, null
							, null
							, null
							, null );
				}
				// DoubleShot modifier without an opponent.
				case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_7:
				{
					if ( isCompleted == false )
					{
						// Only two content strings are given. The modifier name takes the second
						// slot, where the count would otherwise go, so the remaining three are
						// null. DoubleShot's integer is 809, and the single-win threshold keeps
						// this on TestStat.
						return
							new Challenge( ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_7
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallPlatinum07
								, ChallengeImage.ForegroundPuzzleRace
								, 2525
								, StringId.QuestMultiplayerMatchVictoryUsingModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( StringId.ConfigurationModifierDoubleShot )
								, null
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 809
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_7
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallPlatinum07
							, ChallengeImage.ForegroundPuzzleRace
							, 2525
							, StringId.QuestMultiplayerMatchVictoryUsingModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( StringId.ConfigurationModifierDoubleShot )
							, null
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 809
							, null
							, null
							, null
							, null );
				}
				// Five-random-modifier easy case.
				case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_3:
				{
					if ( isCompleted == false )
					{
						// The "5" lines up with ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers
						// and 509, which extends the N09 series seen at 209, 309 and 409.
						return
							new Challenge( ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_3
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallPlatinum08
								, ChallengeImage.ForegroundPuzzleRace
								, 2600
								, StringId.QuestMultiplayerMatchVictoryUsingRandomModifier
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "5" )
								, null
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 509
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_3
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallPlatinum08
							, ChallengeImage.ForegroundPuzzleRace
							, 2600
							, StringId.QuestMultiplayerMatchVictoryUsingRandomModifier
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "5" )
							, null
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 509
							, null
							, null
							, null
							, null );
				}

				// Handicapped wins over medium or harder bots. These cases have no modifier, so
				// the integer after the bucket is -1.
				case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_2:
				{
					if ( isCompleted == false )
					{
						// Threshold 3 on the consecutive medium-bot stat selects the resetting
						// test, and the displayed "3" matches it. The second pair,
						// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1, accepts any of
						// the three handicap levels its name lists.
						return
							new Challenge( ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_2
								, ChallengeImage.BackgroundBigCopper02
								, ChallengeImage.BackgroundSmallCopper04
								, ChallengeImage.ForegroundPuzzleRace
								, 3000
								, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "3" )
								, new ContentString( StringId.RobotMediumPlural )
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, -1
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace )
								, TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_2
							, ChallengeImage.BackgroundBigCopper02
							, ChallengeImage.BackgroundSmallCopper04
							, ChallengeImage.ForegroundPuzzleRace
							, 3000
							, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "3" )
							, new ContentString( StringId.RobotMediumPlural )
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, -1
							, null
							, null
							, null
							, null );
				}
				// Human counterpart of G50.
				case ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_0:
				{
					if ( isCompleted == false )
					{
						// Only the opponent differs from G50: PlayerHumanPlural and the AnyHuman
						// consecutive stat replace the bot ones. The counts stay at "3" and 3, so
						// the resetting variant is still used.
						return
							new Challenge( ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_0
								, ChallengeImage.BackgroundBigCopper02
								, ChallengeImage.BackgroundSmallCopper05
								, ChallengeImage.ForegroundPuzzleRace
								, 3025
								, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "3" )
								, new ContentString( StringId.PlayerHumanPlural )
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, -1
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace )
								, TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_0
							, ChallengeImage.BackgroundBigCopper02
							, ChallengeImage.BackgroundSmallCopper05
							, ChallengeImage.ForegroundPuzzleRace
							, 3025
							, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "3" )
							, new ContentString( StringId.PlayerHumanPlural )
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, -1
							, null
							, null
							, null
							, null );
				}

				// Handicapped wins with no opponent named, using the plural text id
				// QuestMultiplayerMatchVictoryHandicappingPlural.
				case ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_2:
				{
					if ( isCompleted == false )
					{
						// Unlike the other cases, the displayed "3" does not match the test's
						// first threshold, which is 1. It lines up with
						// ConsecutiveMatchPlaysUsingHandicapLevel3, the only case here that tests
						// a single handicap level.
						return
							new Challenge( ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_2
								, ChallengeImage.BackgroundBigCopper02
								, ChallengeImage.BackgroundSmallCopper02
								, ChallengeImage.ForegroundPuzzleRace
								, 3000
								, StringId.QuestMultiplayerMatchVictoryHandicappingPlural
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "3" )
								, null
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, -1
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, null
								, TestStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1 ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_2
							, ChallengeImage.BackgroundBigCopper02
							, ChallengeImage.BackgroundSmallCopper02
							, ChallengeImage.ForegroundPuzzleRace
							, 3000
							, StringId.QuestMultiplayerMatchVictoryHandicappingPlural
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "3" )
							, null
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, -1
							, null
							, null
							, null
							, null );
				}

				// Combines a modifier, a handicap and a no-resets condition in one challenge.
				case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_0:
				{
					if ( isCompleted == false )
					{
						// The test takes three stat and threshold pairs (the consecutive win total
						// with 1, ShotBlockers with 1, handicap levels 1 to 3 with 1) and then
						// PuzzleRaceResetsInSession with no threshold after it. The modifier name
						// fills the second content slot, as in G03_7, and 129 marks ShotBlockers.
						return
							new Challenge( ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_0
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow11
								, ChallengeImage.ForegroundPuzzleRace
								, 2900
								, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( StringId.ConfigurationModifierShotBlockers )
								, null
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 129
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_0
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow11
							, ChallengeImage.ForegroundPuzzleRace
							, 2900
							, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( StringId.ConfigurationModifierShotBlockers )
							, null
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 129
							, null
							, null
							, null
							, null );
				}
				// TogglingBlockers version of the combined modifier, handicap and no-resets
				// challenge.
				case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_3:
				{
					if ( isCompleted == false )
					{
						// Same argument shape as G63_0, with
						// ConsecutiveMatchPlaysUsingFloatingBlockers in the second pair and 209
						// after the bucket. This keeps the TogglingBlockers pairing used in
						// G030_13 and G031_5. It uses BackgroundBigCopper02 with SmallCopper06.
						return
							new Challenge( ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_3
								, ChallengeImage.BackgroundBigCopper02
								, ChallengeImage.BackgroundSmallCopper06
								, ChallengeImage.ForegroundPuzzleRace
								, 3075
								, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( StringId.ConfigurationModifierTogglingBlockers )
								, null
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, 209
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_3
							, ChallengeImage.BackgroundBigCopper02
							, ChallengeImage.BackgroundSmallCopper06
							, ChallengeImage.ForegroundPuzzleRace
							, 3075
							, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( StringId.ConfigurationModifierTogglingBlockers )
							, null
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, 209
							, null
							, null
							, null
							, null );
				}

				// No-resets wins over bots, with no modifier, so the integer after the bucket is
				// -1.
				case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_4:
				{
					if ( isCompleted == false )
					{
						// This uses the non-consecutive
						// TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, as G00 does, not the
						// consecutive stat used by the modifier cases. Threshold 2 selects the
						// resetting variant. PuzzleRaceResetsInSession follows as a trailing stat
						// with no threshold, the same form G63 uses.
						return
							new Challenge( ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_4
								, ChallengeImage.BackgroundBigCopper01
								, ChallengeImage.BackgroundSmallRainbow10
								, ChallengeImage.ForegroundPuzzleRace
								, 2900
								, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "2" )
								, new ContentString( StringId.RobotMediumPlural )
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, -1
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace )
								, TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 2, StatType.PuzzleRaceResetsInSession ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_4
							, ChallengeImage.BackgroundBigCopper01
							, ChallengeImage.BackgroundSmallRainbow10
							, ChallengeImage.ForegroundPuzzleRace
							, 2900
							, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "2" )
							, new ContentString( StringId.RobotMediumPlural )
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, -1
							, null
							, null
							, null
							, null );
				}
				// No-resets win over a human.
				case ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0:
				{
					if ( isCompleted == false )
					{
						// One win, so TestStat is used with the non-consecutive
						// TotalMatchVictoriesOverAnyHumanPuzzleRace and threshold 1, followed by
						// the trailing PuzzleRaceResetsInSession. The singular PlayerHuman matches
						// the "1".
						return
							new Challenge( ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0
								, ChallengeImage.BackgroundBigCopper02
								, ChallengeImage.BackgroundSmallCopper03
								, ChallengeImage.ForegroundPuzzleRace
								, 2975
								, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets
								, new ContentString( StringId.PuzzleRace )
								, new ContentString( "1" )
								, new ContentString( StringId.PlayerHuman )
								, null
								, null
								, ChallengeBucketId.PuzzleRaceBucket
								, -1
								, statsGPuzzleRaceMatchVictories
								, noEnhancer
								, StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace )
								, TestStat( StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1, StatType.PuzzleRaceResetsInSession ) );
					}
					return
						new Challenge( ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0
							, ChallengeImage.BackgroundBigCopper02
							, ChallengeImage.BackgroundSmallCopper03
							, ChallengeImage.ForegroundPuzzleRace
							, 2975
							, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets
							, new ContentString( StringId.PuzzleRace )
							, new ContentString( "1" )
							, new ContentString( StringId.PlayerHuman )
							, null
							, null
							, ChallengeBucketId.PuzzleRaceBucket
							, -1
							, null
							, null
							, null
							, null );
				}
			}

			// Reached only for ids with no case above. Null is the signal that this method does
			// not build that id.
			return null;
		}
	}
}
