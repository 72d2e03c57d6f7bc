/*
 * Builds the Challenge record for three Tug of War challenge ids and holds the static stat-group
 * arrays and the default gameplay enhancer that the partial ChallengeFactory class passes into
 * challenges. GetChallenge39 switches on the id, and each id has two variants. The completed
 * variant repeats the display data but passes null for the stat list, enhancer, starting value and
 * test. The active variant passes a stat list, noEnhancer, a starting value read from the
 * consecutive human-victory stat, and a test built from stat and number pairs. Static field
 * initializers run before the method can read these fields.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Returns null for any id other than the three handled here, so callers must handle a null
		/// result. isCompleted only chooses which of each id's two constructor calls runs.
		/// </summary>
		private static Challenge GetChallenge39(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Each case block returns on every path, so no break statements are needed and control
			// never falls through to default.
			switch (challengeId)
			{
				// The test pairs the consecutive human-victory stat with 2, and the
				// NoRepeatedColumns3 and HandicapLevel3 stats with 1 each. The displayed "2"
				// equals that 2, and the displayed "3" matches the level in HandicapLevel3, so
				// changing the test without the text would leave the two out of step.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_88:
				{
					// The completed variant keeps the same images, ids and text arguments but
					// nulls the last four arguments, so a finished challenge carries no stat list,
					// enhancer, starting value or test.
					if (isCompleted)
					{
						return new Challenge(
							challengeId,
							ChallengeImage.BackgroundBigRainbow02,
							ChallengeImage.BackgroundSmallRainbow09,
							ChallengeImage.ForegroundTugOfWar,
							5775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							new ContentString("3"),
							ChallengeBucketId.TugOfWarBucket,
							1109,
							null,
							null,
							null,
							null);
					}

					// Although the test reads TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
					// the stat list passed here is statsHTugOfWarMatchVictories, which holds the
					// plain TotalMatchVictoriesTugOfWar stat. The starting value and the test both
					// read the consecutive stat.
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallRainbow09,
						ChallengeImage.ForegroundTugOfWar,
						5775,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
						new ContentString(StringId.TugOfWar),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
						new ContentString("3"),
						ChallengeBucketId.TugOfWarBucket,
						1109,
						statsHTugOfWarMatchVictories,
						noEnhancer,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				// Differs from the _88 case in four ways: the small background is Rainbow10, the
				// modifier is SecondShotPassThrough, the consecutive-victory number is 3 (shown as
				// "3"), and the number passed after the bucket id is 1009 rather than 1109.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_80:
				{
					if (isCompleted)
					{
						return new Challenge(
							challengeId,
							ChallengeImage.BackgroundBigRainbow02,
							ChallengeImage.BackgroundSmallRainbow10,
							ChallengeImage.ForegroundTugOfWar,
							5775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							new ContentString("3"),
							ChallengeBucketId.TugOfWarBucket,
							1009,
							null,
							null,
							null,
							null);
					}

					// The active variant's test uses the SecondShotPassThrough stat with 1 in
					// place of NoRepeatedColumns3. The consecutive-victory number is 3, matching
					// the displayed "3" two lines into the text arguments.
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallRainbow10,
						ChallengeImage.ForegroundTugOfWar,
						5775,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
						new ContentString(StringId.TugOfWar),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
						new ContentString("3"),
						ChallengeBucketId.TugOfWarBucket,
						1009,
						statsHTugOfWarMatchVictories,
						noEnhancer,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				// Same modifier as the _88 case, but it needs 3 consecutive victories instead of 2
				// and uses small background Rainbow11. The number after the bucket id, 1109, is
				// the same as in the _88 case.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_89:
				{
					if (isCompleted)
					{
						return new Challenge(
							challengeId,
							ChallengeImage.BackgroundBigRainbow02,
							ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundTugOfWar,
							5775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							new ContentString("3"),
							ChallengeBucketId.TugOfWarBucket,
							1109,
							null,
							null,
							null,
							null);
					}

					// The only differences from the _88 active variant are the small background
					// and the 3 paired with the consecutive-victory stat in the test.
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallRainbow11,
						ChallengeImage.ForegroundTugOfWar,
						5775,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
						new ContentString(StringId.TugOfWar),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
						new ContentString("3"),
						ChallengeBucketId.TugOfWarBucket,
						1109,
						statsHTugOfWarMatchVictories,
						noEnhancer,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				// Covers every id not listed above, including ids handled elsewhere in the partial
				// class.
				default:
				{
					return null;
				}
			}
		}
		#region StatGroups
		// A Stats
		private static ChallengeGameplayEnhancer noEnhancer = new ChallengeGameplayEnhancer(
			ChallengeGameplayEnhancerType.None,
			ModeType.StandardStoryPuzzle,
			-1,
			true,
			0,
			0,
			0,
			false,
			Players.PlayerType.None,
			false,
			0,
			-1
		);
		/// <summary>
		/// A single-stat group. Holding one stat in an array gives it the same StatType[] shape as
		/// the multi-stat groups below.
		/// </summary>
		private static StatType[] statsAStory = new StatType[]
		{
			StatType.FurthestStoryLevelCompleted,
		};
		// B P
		private static StatType[] statsBPP1or2or3Star = new StatType[]
		{
			StatType.TotalPracticePuzzleWorld1Victories1Star,			StatType.TotalPracticePuzzleWorld1Victories2Star,			StatType.TotalPracticePuzzleWorld1Victories3Star,
			StatType.TotalPracticePuzzleWorld2Victories1Star,			StatType.TotalPracticePuzzleWorld2Victories2Star,			StatType.TotalPracticePuzzleWorld2Victories3Star,
			StatType.TotalPracticePuzzleWorld3Victories1Star,			StatType.TotalPracticePuzzleWorld3Victories2Star,			StatType.TotalPracticePuzzleWorld3Victories3Star,
			StatType.TotalPracticePuzzleWorld4Victories1Star,			StatType.TotalPracticePuzzleWorld4Victories2Star,			StatType.TotalPracticePuzzleWorld4Victories3Star,
			StatType.TotalPracticePuzzleWorld5Victories1Star,			StatType.TotalPracticePuzzleWorld5Victories2Star,			StatType.TotalPracticePuzzleWorld5Victories3Star,
			StatType.TotalPracticePuzzleWorld6Victories1Star,			StatType.TotalPracticePuzzleWorld6Victories2Star,			StatType.TotalPracticePuzzleWorld6Victories3Star,
			StatType.TotalPracticePuzzleWorld7Victories1Star,			StatType.TotalPracticePuzzleWorld7Victories2Star,			StatType.TotalPracticePuzzleWorld7Victories3Star,
			StatType.TotalPracticePuzzleWorld8Victories1Star,			StatType.TotalPracticePuzzleWorld8Victories2Star,			StatType.TotalPracticePuzzleWorld8Victories3Star,
			StatType.TotalPracticePuzzleWorld9Victories1Star,			StatType.TotalPracticePuzzleWorld9Victories2Star,			StatType.TotalPracticePuzzleWorld9Victories3Star,
			StatType.TotalPracticePuzzleWorld10Victories1Star,			StatType.TotalPracticePuzzleWorld10Victories2Star,			StatType.TotalPracticePuzzleWorld10Victories3Star,
			StatType.TotalPracticePuzzleWorld11Victories1Star,			StatType.TotalPracticePuzzleWorld11Victories2Star,			StatType.TotalPracticePuzzleWorld11Victories3Star,
			StatType.TotalPracticePuzzleWorld12Victories1Star,			StatType.TotalPracticePuzzleWorld12Victories2Star,			StatType.TotalPracticePuzzleWorld12Victories3Star,
		};
		/// <summary>
		/// 24 entries, two per world for worlds 1 to 12, leaving out the 1-star stats that the
		/// group above includes.
		/// </summary>
		private static StatType[] statsBPP2or3Star = new StatType[]
		{
			StatType.TotalPracticePuzzleWorld1Victories2Star,			StatType.TotalPracticePuzzleWorld1Victories3Star,
			StatType.TotalPracticePuzzleWorld2Victories2Star,			StatType.TotalPracticePuzzleWorld2Victories3Star,
			StatType.TotalPracticePuzzleWorld3Victories2Star,			StatType.TotalPracticePuzzleWorld3Victories3Star,
			StatType.TotalPracticePuzzleWorld4Victories2Star,			StatType.TotalPracticePuzzleWorld4Victories3Star,
			StatType.TotalPracticePuzzleWorld5Victories2Star,			StatType.TotalPracticePuzzleWorld5Victories3Star,
			StatType.TotalPracticePuzzleWorld6Victories2Star,			StatType.TotalPracticePuzzleWorld6Victories3Star,
			StatType.TotalPracticePuzzleWorld7Victories2Star,			StatType.TotalPracticePuzzleWorld7Victories3Star,
			StatType.TotalPracticePuzzleWorld8Victories2Star,			StatType.TotalPracticePuzzleWorld8Victories3Star,
			StatType.TotalPracticePuzzleWorld9Victories2Star,			StatType.TotalPracticePuzzleWorld9Victories3Star,
			StatType.TotalPracticePuzzleWorld10Victories2Star,			StatType.TotalPracticePuzzleWorld10Victories3Star,
			StatType.TotalPracticePuzzleWorld11Victories2Star,			StatType.TotalPracticePuzzleWorld11Victories3Star,
			StatType.TotalPracticePuzzleWorld12Victories2Star,			StatType.TotalPracticePuzzleWorld12Victories3Star,
		};
		/// <summary>
		/// 12 entries, one 3-star stat for each world from 1 to 12.
		/// </summary>
		private static StatType[] statsBPP3Star = new StatType[]
		{
			StatType.TotalPracticePuzzleWorld1Victories3Star,
			StatType.TotalPracticePuzzleWorld2Victories3Star,
			StatType.TotalPracticePuzzleWorld3Victories3Star,
			StatType.TotalPracticePuzzleWorld4Victories3Star,
			StatType.TotalPracticePuzzleWorld5Victories3Star,
			StatType.TotalPracticePuzzleWorld6Victories3Star,
			StatType.TotalPracticePuzzleWorld7Victories3Star,
			StatType.TotalPracticePuzzleWorld8Victories3Star,
			StatType.TotalPracticePuzzleWorld9Victories3Star,
			StatType.TotalPracticePuzzleWorld10Victories3Star,
			StatType.TotalPracticePuzzleWorld11Victories3Star,
			StatType.TotalPracticePuzzleWorld12Victories3Star,
		};
		/// <summary>
		/// The same 24 world stats as statsBPP2or3Star, followed by
		/// StoryPracticePuzzleResetsInSession as a 25th, final entry.
		/// </summary>
		private static StatType[] statsBPP2or3StarWithReset = new StatType[]
		{
			StatType.TotalPracticePuzzleWorld1Victories2Star,			StatType.TotalPracticePuzzleWorld1Victories3Star,
			StatType.TotalPracticePuzzleWorld2Victories2Star,			StatType.TotalPracticePuzzleWorld2Victories3Star,
			StatType.TotalPracticePuzzleWorld3Victories2Star,			StatType.TotalPracticePuzzleWorld3Victories3Star,
			StatType.TotalPracticePuzzleWorld4Victories2Star,			StatType.TotalPracticePuzzleWorld4Victories3Star,
			StatType.TotalPracticePuzzleWorld5Victories2Star,			StatType.TotalPracticePuzzleWorld5Victories3Star,
			StatType.TotalPracticePuzzleWorld6Victories2Star,			StatType.TotalPracticePuzzleWorld6Victories3Star,
			StatType.TotalPracticePuzzleWorld7Victories2Star,			StatType.TotalPracticePuzzleWorld7Victories3Star,
			StatType.TotalPracticePuzzleWorld8Victories2Star,			StatType.TotalPracticePuzzleWorld8Victories3Star,
			StatType.TotalPracticePuzzleWorld9Victories2Star,			StatType.TotalPracticePuzzleWorld9Victories3Star,
			StatType.TotalPracticePuzzleWorld10Victories2Star,			StatType.TotalPracticePuzzleWorld10Victories3Star,
			StatType.TotalPracticePuzzleWorld11Victories2Star,			StatType.TotalPracticePuzzleWorld11Victories3Star,
			StatType.TotalPracticePuzzleWorld12Victories2Star,			StatType.TotalPracticePuzzleWorld12Victories3Star,
			StatType.StoryPracticePuzzleResetsInSession
		};
		/// <summary>
		/// The same 12 three-star stats as statsBPP3Star, followed by
		/// StoryPracticePuzzleResetsInSession as a 13th entry.
		/// </summary>
		private static StatType[] statsBPP3StarWithReset = new StatType[]
		{
			StatType.TotalPracticePuzzleWorld1Victories3Star,
			StatType.TotalPracticePuzzleWorld2Victories3Star,
			StatType.TotalPracticePuzzleWorld3Victories3Star,
			StatType.TotalPracticePuzzleWorld4Victories3Star,
			StatType.TotalPracticePuzzleWorld5Victories3Star,
			StatType.TotalPracticePuzzleWorld6Victories3Star,
			StatType.TotalPracticePuzzleWorld7Victories3Star,
			StatType.TotalPracticePuzzleWorld8Victories3Star,
			StatType.TotalPracticePuzzleWorld9Victories3Star,
			StatType.TotalPracticePuzzleWorld10Victories3Star,
			StatType.TotalPracticePuzzleWorld11Victories3Star,
			StatType.TotalPracticePuzzleWorld12Victories3Star,
			StatType.StoryPracticePuzzleResetsInSession
		};
		// C
		private static StatType[] statsCMinMoves = new StatType[]
		{
			StatType.TotalMatchVictoriesStoryLevel,
		};
		// D Marathon
		private static StatType[] statsDMarathonBlocksShot = new StatType[]
		{
			StatType.MarathonScoreInRound
		};
		/// <summary>
		/// Single-stat Marathon group holding the triplet streak stat, kept apart from the score
		/// stat used by the group above.
		/// </summary>
		private static StatType[] statsDMarathonTriplets = new StatType[]
		{
			StatType.MarathonTripletStreak
		};
		/// <summary>
		/// Single-stat Marathon group for MarathonGlassRaised.
		/// </summary>
		private static StatType[] statsDMarathonGlassRaised = new StatType[]
		{
			StatType.MarathonGlassRaised
		};
		/// <summary>
		/// Combines the score stat from statsDMarathonBlocksShot with the glass stat from
		/// statsDMarathonGlassRaised, in that order.
		/// </summary>
		private static StatType[] statsDMarathonBlocksShotGlassRaised = new StatType[]
		{
			StatType.MarathonScoreInRound,
			StatType.MarathonGlassRaised
		};
		/// <summary>
		/// Single-stat Marathon group for MarathonAllBlocksCleared.
		/// </summary>
		private static StatType[] statsDMarathonBlocksCleared = new StatType[]
		{
			StatType.MarathonAllBlocksCleared
		};
		/// <summary>
		/// Pairs MarathonScoreInRound with MarathonAllBlocksCleared, in the same score-first order
		/// as the other combined Marathon groups.
		/// </summary>
		private static StatType[] statsDMarathonBlocksShotBlocksCleared = new StatType[]
		{
			StatType.MarathonScoreInRound,
			StatType.MarathonAllBlocksCleared
		};
		/// <summary>
		/// Single-stat Marathon group for wildcard triplets.
		/// </summary>
		private static StatType[] statsDMarathonWildcardTriplet = new StatType[]
		{
			StatType.MarathonWildcardTriplets
		};
		/// <summary>
		/// Pairs the Marathon score stat with the wildcard-triplet stat from the group above.
		/// </summary>
		private static StatType[] statsDMarathonBlocksShotWildcardTriplet = new StatType[]
		{
			StatType.MarathonScoreInRound,
			StatType.MarathonWildcardTriplets
		};
		// E Heartbeat
		private static StatType[] statsEHeartbeatBlocksShot = new StatType[]
		{
			StatType.HeartbeatScoreInRound
		};
		/// <summary>
		/// Heartbeat counterpart of statsDMarathonTriplets. The Heartbeat groups mirror the
		/// Marathon set, but there is no glass-raised group.
		/// </summary>
		private static StatType[] statsEHeartbeatTriplets = new StatType[]
		{
			StatType.HeartbeatTripletStreak
		};
		/// <summary>
		/// Heartbeat counterpart of statsDMarathonBlocksCleared.
		/// </summary>
		private static StatType[] statsEHeartbeatBlocksCleared = new StatType[]
		{
			StatType.HeartbeatAllBlocksCleared
		};
		/// <summary>
		/// Pairs HeartbeatScoreInRound with HeartbeatAllBlocksCleared, score first.
		/// </summary>
		private static StatType[] statsEHeartbeatBlocksShotBlocksCleared = new StatType[]
		{
			StatType.HeartbeatScoreInRound,
			StatType.HeartbeatAllBlocksCleared
		};
		/// <summary>
		/// Heartbeat counterpart of statsDMarathonWildcardTriplet.
		/// </summary>
		private static StatType[] statsEHeartbeatWildcardTriplet = new StatType[]
		{
			StatType.HeartbeatWildcardTriplets
		};
		/// <summary>
		/// Pairs the Heartbeat score stat with the Heartbeat wildcard-triplet stat, score first.
		/// </summary>
		private static StatType[] statsEHeartbeatBlocksShotWildcardTriplet = new StatType[]
		{
			StatType.HeartbeatScoreInRound,
			StatType.HeartbeatWildcardTriplets
		};
		// F Infinipuzzle
		private static StatType[] statsFInfinipuzzleAllBlocksCleared = new StatType[]
		{
			StatType.InfinipuzzleAllBlocksCleared
		};
		/// <summary>
		/// Single-stat Infinipuzzle group for segments cleared, separate from the
		/// all-blocks-cleared group above.
		/// </summary>
		private static StatType[] statsFInfinipuzzleSegmentCleared = new StatType[]
		{
			StatType.InfinipuzzleSegmentsCleared
		};
		/// <summary>
		/// Holds a story match-victory stat for Infinipuzzle rather than an Infinipuzzle round
		/// stat.
		/// </summary>
		private static StatType[] statsFInfinipuzzleFastStory = new StatType[]
		{
			StatType.TotalMatchVictoriesStoryInfinipuzzle
		};
		/// <summary>
		/// Infinipuzzle counterpart of the Marathon and Heartbeat score groups.
		/// </summary>
		private static StatType[] statsFInfinipuzzleBlocksShot = new StatType[]
		{
			StatType.InfinipuzzleScoreInRound
		};
		// G Puzzle Race 
		private static StatType[] statsGPuzzleRaceMatchVictories = new StatType[]
		{
			StatType.TotalMatchVictoriesPuzzleRace
		};
		/// <summary>
		/// Tracks consecutive round victories in Puzzle Race, unlike the match-victory group above.
		/// </summary>
		private static StatType[] statsGPuzzleRaceConsecutiveRoundVictories = new StatType[]
		{
			StatType.TotalRoundVictoriesConsecutivePuzzleRace
		};
		// H Tug-O-War
		private static StatType[] statsHTugOfWarMatchVictories = new StatType[]
		{
			StatType.TotalMatchVictoriesTugOfWar
		};
		/// <summary>
		/// Tracks consecutive round victories in Tug of War. The challenges in GetChallenge39 do
		/// not pass this group; they pass statsHTugOfWarMatchVictories.
		/// </summary>
		private static StatType[] statsHTugOfWarConsecutiveRoundVictories = new StatType[]
		{
			StatType.TotalRoundVictoriesConsecutiveTugOfWar
		};
		// I Elimination
		private static StatType[] statsIEliminationMatchVictories = new StatType[]
		{
			StatType.TotalMatchVictoriesElimination
		};
		// I Freeplay
		private static StatType[] statsIFreeplayMatchVictories = new StatType[]
		{
			StatType.TotalMatchVictoriesFreeplay
		};

		#endregion
	}
}
