/*
 * Keeps one integer per StatType value plus a parallel array of starting values, so each stat's
 * change since it was last set or synced reads as a delta. Set, Add, Increment, TrySetMin and
 * TrySetMax write the slots, mark the tracker changed, raise StatIncremented and ask
 * AchievementTracker to re-check the stat, all suppressed while IsMerging is true. Get returns the
 * stored slot except for derived stats, which GetCompletStat recomputes on each read. Merge
 * combines two trackers: additive stats keep the target's pending delta on top of the source
 * value, others take the better value by min or max.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Stats
{
	/// <summary>
	/// StatTracker manages a list of stats.
	/// </summary>
	public class StatTracker:IStatTracker
	{

		#region Public

		/// <summary>
		/// Raised from OnStatIncremented after a stat is written through Set, Add, Increment,
		/// TrySetMin, TrySetMax or RecordBestInRound, but never while IsMerging is true and never
		/// from Reset or ResetAll, which write the arrays directly.
		/// </summary>
		public event EventHandler<StatEvent> StatIncremented;
		/// <summary>
		/// A single event object is reused for every raise: OnStatIncremented overwrites its Stat
		/// before each call, so a handler that keeps the reference sees whichever stat was raised
		/// last, not the one it was called for.
		/// </summary>
		private StatEvent statEvent = new StatEvent();


		/// <summary>
		/// The profile is stored as given and may be null; ResetMatchStats checks it before use and
		/// no other member here reads it.
		/// </summary>
		public StatTracker(IPlayerProfile profile)
		{
			// One slot for each StatType value.
			stats = new int[(int)StatType.Length];
			// Sized to match stats so every slot has a starting value; a slot's delta is stats
			// minus startingValues, so both start at 0 for ordinary stats.
			startingValues = new int[stats.Length];

			// Lower-is-better stats are seeded to int.MaxValue in both arrays, so the first
			// TrySetMin with any real value wins, TryGet reports the stat as having no value yet,
			// and the delta stays 0.
			foreach(StatType stat in LowerIsBetterStats)
			{
				stats[(int)stat] = int.MaxValue;
				startingValues[(int)stat] = int.MaxValue;
			}

			this.Profile = profile;
		}

		#endregion

		#region Private

		/// <summary>
		/// Enum values from this number through LastComplexStat, inclusive, are treated by Get as
		/// derived stats and routed through GetCompletStat instead of being read from the array;
		/// the comparison uses the raw integer value of the StatType.
		/// </summary>
		private const int FirstComplexStat = 18;
		/// <summary>
		/// Inclusive upper bound of the derived range checked in Get; a derived stat declared
		/// outside 18..136 must be added to the explicit case list in Get to be computed.
		/// </summary>
		private const int LastComplexStat = 136;

		//arrays of stats we care about for persistence purposes
		public static readonly StatType[] MatchStats = new StatType[]
        {
            StatType.PointsInSession,
            StatType.WinsInSession,
            StatType.ScoreGreaterThanLowestScore,
            StatType.FastestTimeToCompletePuzzleInSession,
            StatType.AccuracyInSession,
            StatType.DeathsInSession,
            StatType.BlocksSmashedInSession,
            StatType.MatchesInSession,
            StatType.MissilesFiredInSession,
            StatType.PlaceInSession,
            StatType.FlawlessRoundInSession,
            StatType.BestWinningStreakInSession,
            StatType.CurrentWinningStreakInSession,
            StatType.FirstRoundWonInSession,
            StatType.LastRoundWonInSession,
            StatType.LongestTimeToBeDefeated,
            StatType.PointsBehindLeader,
            StatType.RoundsPlayedWithRubberBandingAddedInSession,
            StatType.WinsWithRubberBandingAddedInSession,
            StatType.LossesInSession,
            StatType.ConsecutiveMatchesInSession,
            StatType.CurrentConsecutiveMatchesInSession,
            StatType.BoardEmptiedInSession,
            StatType.MismatchesInSession,
            StatType.DecisecondsElapsedSinceFirstBlockShotInSession,
            StatType.BlocksRemovedBeforeRemovingFromCenter,
            StatType.BlocksReachedBottomPlayableRow,
            StatType.StoryLevelResetsInSession,
            StatType.StoryInfinipuzzleResetsInSession,
            StatType.StoryPracticePuzzleResetsInSession,
            StatType.PuzzleRaceResetsInSession,
			StatType.TugOfWarResetsInSession,
        };
		
		/// <summary>
		/// Order matters: RecordBestInRound and Increment find each stat's best counterpart by
		/// adding RoundStats.Length (35) to the stat's enum value, so each Best stat must be
		/// declared exactly 35 values after its round stat in StatType. The Best entries in
		/// PersistedStats follow this same order.
		/// </summary>
		public static readonly StatType[] RoundStats = new StatType[]
        {
            StatType.BlocksInRound,
            StatType.DeathsInRound,
            StatType.HeartbeatScoreInRound,
            StatType.HeartbeatScoreBeforeMismatch,
            StatType.HeartbeatTripletStreak,
            StatType.HeartbeatTripletStreakBeforeMismatch,
            StatType.HeartbeatAllBlocksCleared,
            StatType.HeartbeatAllBlocksClearedBeforeMismatch,
            StatType.HeartbeatWildcardTriplets,
            StatType.HeartbeatWildcardTripletsBeforeMismatch,
            StatType.MarathonScoreInRound,
            StatType.MarathonScoreBeforeMismatch,
            StatType.MarathonTripletStreak,
            StatType.MarathonTripletStreakBeforeMismatch,
            StatType.MarathonGlassRaised,
            StatType.MarathonGlassRaisedBeforeMismatch,
            StatType.MarathonAllBlocksCleared,
            StatType.MarathonAllBlocksClearedBeforeMismatch,
            StatType.MarathonWildcardTriplets,
            StatType.MarathonWildcardTripletsBeforeMismatch,
            StatType.InfinipuzzleScoreInRound,
            StatType.InfinipuzzleAllBlocksCleared,
            StatType.InfinipuzzleSegmentsCleared,
            StatType.TugOfWarSegmentsCleared,
            StatType.PuzzleRaceResetsInRound,
			StatType.TugOfWarResetsInRound,
            StatType.ConsecutiveMatchesInRound,
            StatType.MatchesInRound,
            StatType.PointsInRound,
            StatType.RowsInRound,
            StatType.MismatchesInRound,
            StatType.SegmentsClearedInRound,
            StatType.HorizontalMovementsInRound,
            StatType.FreeplayTripletStreak,
            StatType.EliminationTripletStreak,
        };
		
		/// <summary>
		/// Here's the tricky part. The stats tracker has stored a bunch of stats, like DateWorld1Started = 1234. But, when we persist the
		/// stats to the server, we should only persist the DELTA on the "start" of any stat. So rather than persisting 12:42:12, we should
		/// instead persist the number of seconds from the BEGINNING of the session. Therefore, these stats are what are sent to the server.
		/// A change in the delta from the starting value of the delta can also indicate that a possibly better value on the server should
		/// be fetched and merged.
		/// </summary>
		public static readonly StatType[] PersistedStats = new StatType[]
		{
			StatType.ConsecutiveMatchesInSession,
			StatType.CurrentConsecutiveMatchesInSession,
			StatType.ConsecutiveRoundPlaysUsingNoModifier,
			StatType.ConsecutiveRoundPlaysUsingWildcards,
			StatType.ConsecutiveRoundPlaysUsingShotBlockers,
			StatType.ConsecutiveRoundPlaysUsingFloatingBlockers,
			StatType.ConsecutiveRoundPlaysUsingDoubleShot,
			StatType.ConsecutiveRoundPlaysUsingRepeatedColorLock,
			StatType.ConsecutiveRoundPlaysUsingSprouts,
			StatType.ConsecutiveRoundPlaysUsingStaggeredBlockLock,
			StatType.ConsecutiveRoundPlaysUsingColumnFlip,
			StatType.ConsecutiveRoundPlaysUsingSecondShotPassThrough,
			StatType.ConsecutiveRoundPlaysUsingNoRepeatedColumns3,
			StatType.ConsecutiveRoundPlaysUsingRowShift,
			StatType.ConsecutiveMatchPlaysUsingNoModifier,
			StatType.ConsecutiveMatchPlaysUsingWildcards,
			StatType.ConsecutiveMatchPlaysUsingShotBlockers,
			StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
			StatType.ConsecutiveMatchPlaysUsingDoubleShot,
			StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
			StatType.ConsecutiveMatchPlaysUsingSprouts,
			StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
			StatType.ConsecutiveMatchPlaysUsingColumnFlip,
			StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
			StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
			StatType.ConsecutiveMatchPlaysUsingRowShift,
			StatType.ConsecutiveRoundPlaysUsing1OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing2OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing3OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing4OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing5OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing6OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing7OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing8OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing9OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing10OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing11RandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing1OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing11RandomModifiers,
			StatType.ConsecutiveRoundPlaysUsingHandicapLevel1,
			StatType.ConsecutiveRoundPlaysUsingHandicapLevel2,
			StatType.ConsecutiveRoundPlaysUsingHandicapLevel3,
			StatType.ConsecutiveMatchPlaysUsingHandicapLevel1,
			StatType.ConsecutiveMatchPlaysUsingHandicapLevel2,
			StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
			StatType.ConsecutiveRoundPlaysWithRubberBandingEnabled,
			StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
			StatType.BestBlocksInRound,
			StatType.BestDeathsInRound,
			StatType.BestHeartbeatScoreInRound,
			StatType.BestHeartbeatScoreBeforeMismatch,
			StatType.BestHeartbeatTripletStreak,
			StatType.BestHeartbeatTripletStreakBeforeMismatch,
			StatType.BestHeartbeatAllBlocksCleared,
			StatType.BestHeartbeatAllBlocksClearedBeforeMismatch,
			StatType.BestHeartbeatWildcardTriplets,
			StatType.BestHeartbeatWildcardTripletsBeforeMismatch,
			StatType.BestMarathonScoreInRound,
			StatType.BestMarathonScoreBeforeMismatch,
			StatType.BestMarathonTripletStreak,
			StatType.BestMarathonTripletStreakBeforeMismatch,
			StatType.BestMarathonGlassRaised,
			StatType.BestMarathonGlassRaisedBeforeMismatch,
			StatType.BestMarathonAllBlocksCleared,
			StatType.BestMarathonAllBlocksClearedBeforeMismatch,
			StatType.BestMarathonWildcardTriplets,
			StatType.BestMarathonWildcardTripletsBeforeMismatch,
			StatType.BestInfinipuzzleScoreInRound,
			StatType.BestInfinipuzzleAllBlocksCleared,
			StatType.BestInfinipuzzleSegmentsCleared,
			StatType.BestTugOfWarSegmentsCleared,
			StatType.BestPuzzleRaceResetsInRound,
			StatType.BestTugOfWarResetsInRound,
			StatType.BestConsecutiveMatchesInRound,
			StatType.BestMatchesInRound,
			StatType.BestPointsInRound,
			StatType.BestRowsInRound,
			StatType.BestMismatchesInRound,
			StatType.BestSegmentsClearedInRound,
			StatType.BestHorizontalMovementsInRound,
			StatType.BestFreeplayTripletStreak,
			StatType.BestEliminationTripletStreak,
			StatType.TotalMatchVictoriesStoryLevel,
			StatType.TotalResetsStoryLevel,
			StatType.TotalMatchVictoriesStoryInfinipuzzle,
			StatType.TotalResetsStoryInfinipuzzle,
			StatType.TotalMatchVictoriesStoryPracticePuzzles,
			StatType.TotalResetsStoryPracticePuzzles,
			StatType.TotalPracticePuzzleWorld1Victories1Star,
			StatType.TotalPracticePuzzleWorld1Victories2Star,
			StatType.TotalPracticePuzzleWorld1Victories3Star,
			StatType.TotalPracticePuzzleWorld2Victories1Star,
			StatType.TotalPracticePuzzleWorld2Victories2Star,
			StatType.TotalPracticePuzzleWorld2Victories3Star,
			StatType.TotalPracticePuzzleWorld3Victories1Star,
			StatType.TotalPracticePuzzleWorld3Victories2Star,
			StatType.TotalPracticePuzzleWorld3Victories3Star,
			StatType.TotalPracticePuzzleWorld4Victories1Star,
			StatType.TotalPracticePuzzleWorld4Victories2Star,
			StatType.TotalPracticePuzzleWorld4Victories3Star,
			StatType.TotalPracticePuzzleWorld5Victories1Star,
			StatType.TotalPracticePuzzleWorld5Victories2Star,
			StatType.TotalPracticePuzzleWorld5Victories3Star,
			StatType.TotalPracticePuzzleWorld6Victories1Star,
			StatType.TotalPracticePuzzleWorld6Victories2Star,
			StatType.TotalPracticePuzzleWorld6Victories3Star,
			StatType.TotalPracticePuzzleWorld7Victories1Star,
			StatType.TotalPracticePuzzleWorld7Victories2Star,
			StatType.TotalPracticePuzzleWorld7Victories3Star,
			StatType.TotalPracticePuzzleWorld8Victories1Star,
			StatType.TotalPracticePuzzleWorld8Victories2Star,
			StatType.TotalPracticePuzzleWorld8Victories3Star,
			StatType.TotalPracticePuzzleWorld9Victories1Star,
			StatType.TotalPracticePuzzleWorld9Victories2Star,
			StatType.TotalPracticePuzzleWorld9Victories3Star,
			StatType.TotalPracticePuzzleWorld10Victories1Star,
			StatType.TotalPracticePuzzleWorld10Victories2Star,
			StatType.TotalPracticePuzzleWorld10Victories3Star,
			StatType.TotalPracticePuzzleWorld11Victories1Star,
			StatType.TotalPracticePuzzleWorld11Victories2Star,
			StatType.TotalPracticePuzzleWorld11Victories3Star,
			StatType.TotalPracticePuzzleWorld12Victories1Star,
			StatType.TotalPracticePuzzleWorld12Victories2Star,
			StatType.TotalPracticePuzzleWorld12Victories3Star,
			StatType.TotalMatchLossesHeartbeat,
			StatType.TotalMatchLossesMarathon,
			StatType.TotalMatchLossesInfinipuzzle,
			StatType.TotalRoundVictoriesPuzzleRace,
			StatType.TotalRoundVictoriesConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesPuzzleRace,
			StatType.TotalMatchVictoriesPuzzleRace,
			StatType.TotalMatchVictoriesConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesConsecutiveBestPuzzleRace,
			StatType.TotalMatchLossesPuzzleRace,
			StatType.TotalRoundVictoriesOverBeginnerBotPuzzleRace,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToBeginnerBotPuzzleRace,
			StatType.TotalMatchVictoriesOverBeginnerBotPuzzleRace,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithBeginnerBotPuzzleRace,
			StatType.TotalMatchLossesToBeginnerBotPuzzleRace,
			StatType.TotalRoundVictoriesOverEasyBotPuzzleRace,
			StatType.TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToEasyBotPuzzleRace,
			StatType.TotalMatchVictoriesOverEasyBotPuzzleRace,
			StatType.TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithEasyBotPuzzleRace,
			StatType.TotalMatchLossesToEasyBotPuzzleRace,
			StatType.TotalRoundVictoriesOverMediumBotPuzzleRace,
			StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToMediumBotPuzzleRace,
			StatType.TotalMatchVictoriesOverMediumBotPuzzleRace,
			StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithMediumBotPuzzleRace,
			StatType.TotalMatchLossesToMediumBotPuzzleRace,
			StatType.TotalRoundVictoriesOverHardBotPuzzleRace,
			StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToHardBotPuzzleRace,
			StatType.TotalMatchVictoriesOverHardBotPuzzleRace,
			StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithHardBotPuzzleRace,
			StatType.TotalMatchLossesToHardBotPuzzleRace,
			StatType.TotalRoundVictoriesOverNightmareBotPuzzleRace,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToNightmareBotPuzzleRace,
			StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithNightmareBotPuzzleRace,
			StatType.TotalMatchLossesToNightmareBotPuzzleRace,
			StatType.TotalRoundVictoriesOverLowerRankedHumanPuzzleRace,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToLowerRankedHumanPuzzleRace,
			StatType.TotalMatchVictoriesOverLowerRankedHumanPuzzleRace,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithLowerRankedHumanPuzzleRace,
			StatType.TotalMatchLossesToLowerRankedHumanPuzzleRace,
			StatType.TotalRoundVictoriesOverHigherRankedHumanPuzzleRace,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToHigherRankedHumanPuzzleRace,
			StatType.TotalMatchVictoriesOverHigherRankedHumanPuzzleRace,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithHigherRankedHumanPuzzleRace,
			StatType.TotalMatchLossesToHigherRankedHumanPuzzleRace,
			StatType.TotalResetsPuzzleRace,
			StatType.TotalRoundVictoriesElimination,
			StatType.TotalRoundLossesElimination,
			StatType.TotalMatchVictoriesElimination,
			StatType.TotalMatchVictoriesConsecutiveElimination,
			StatType.TotalMatchVictoriesConsecutiveBestElimination,
			StatType.TotalMatchLossesElimination,
			StatType.TotalRoundVictoriesOverBeginnerBotElimination,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToBeginnerBotElimination,
			StatType.TotalMatchVictoriesOverBeginnerBotElimination,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithBeginnerBotElimination,
			StatType.TotalMatchLossesToBeginnerBotElimination,
			StatType.TotalRoundVictoriesOverEasyBotElimination,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToEasyBotElimination,
			StatType.TotalMatchVictoriesOverEasyBotElimination,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithEasyBotElimination,
			StatType.TotalMatchLossesToEasyBotElimination,
			StatType.TotalRoundVictoriesOverMediumBotElimination,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToMediumBotElimination,
			StatType.TotalMatchVictoriesOverMediumBotElimination,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithMediumBotElimination,
			StatType.TotalMatchLossesToMediumBotElimination,
			StatType.TotalRoundVictoriesOverHardBotElimination,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToHardBotElimination,
			StatType.TotalMatchVictoriesOverHardBotElimination,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithHardBotElimination,
			StatType.TotalMatchLossesToHardBotElimination,
			StatType.TotalRoundVictoriesOverNightmareBotElimination,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToNightmareBotElimination,
			StatType.TotalMatchVictoriesOverNightmareBotElimination,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithNightmareBotElimination,
			StatType.TotalMatchLossesToNightmareBotElimination,
			StatType.TotalRoundVictoriesOverLowerRankedHumanElimination,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveElimination,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestElimination,
			StatType.TotalRoundLossesToLowerRankedHumanElimination,
			StatType.TotalMatchVictoriesOverLowerRankedHumanElimination,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveElimination,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithLowerRankedHumanElimination,
			StatType.TotalMatchLossesToLowerRankedHumanElimination,
			StatType.TotalRoundVictoriesOverHigherRankedHumanElimination,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveElimination,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestElimination,
			StatType.TotalRoundLossesToHigherRankedHumanElimination,
			StatType.TotalMatchVictoriesOverHigherRankedHumanElimination,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveElimination,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithHigherRankedHumanElimination,
			StatType.TotalMatchLossesToHigherRankedHumanElimination,
			StatType.TotalRoundVictoriesFreeplay,
			StatType.TotalRoundLossesFreeplay,
			StatType.TotalMatchVictoriesFreeplay,
			StatType.TotalMatchVictoriesConsecutiveFreeplay,
			StatType.TotalMatchVictoriesConsecutiveBestFreeplay,
			StatType.TotalMatchLossesFreeplay,
			StatType.TotalRoundVictoriesConsecutiveBattle,
			StatType.TotalRoundVictoriesConsecutiveBestBattle,
			StatType.TotalRoundVictoriesOverBeginnerBotFreeplay,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToBeginnerBotFreeplay,
			StatType.TotalMatchVictoriesOverBeginnerBotFreeplay,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithBeginnerBotFreeplay,
			StatType.TotalMatchLossesToBeginnerBotFreeplay,
			StatType.TotalRoundVictoriesOverEasyBotFreeplay,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToEasyBotFreeplay,
			StatType.TotalMatchVictoriesOverEasyBotFreeplay,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithEasyBotFreeplay,
			StatType.TotalMatchLossesToEasyBotFreeplay,
			StatType.TotalRoundVictoriesOverMediumBotFreeplay,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToMediumBotFreeplay,
			StatType.TotalMatchVictoriesOverMediumBotFreeplay,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithMediumBotFreeplay,
			StatType.TotalMatchLossesToMediumBotFreeplay,
			StatType.TotalRoundVictoriesOverHardBotFreeplay,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToHardBotFreeplay,
			StatType.TotalMatchVictoriesOverHardBotFreeplay,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithHardBotFreeplay,
			StatType.TotalMatchLossesToHardBotFreeplay,
			StatType.TotalRoundVictoriesOverNightmareBotFreeplay,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToNightmareBotFreeplay,
			StatType.TotalMatchVictoriesOverNightmareBotFreeplay,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithNightmareBotFreeplay,
			StatType.TotalMatchLossesToNightmareBotFreeplay,
			StatType.TotalRoundVictoriesOverLowerRankedHumanFreeplay,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToLowerRankedHumanFreeplay,
			StatType.TotalMatchVictoriesOverLowerRankedHumanFreeplay,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithLowerRankedHumanFreeplay,
			StatType.TotalMatchLossesToLowerRankedHumanFreeplay,
			StatType.TotalRoundVictoriesOverHigherRankedHumanFreeplay,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToHigherRankedHumanFreeplay,
			StatType.TotalMatchVictoriesOverHigherRankedHumanFreeplay,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithHigherRankedHumanFreeplay,
			StatType.TotalMatchLossesToHigherRankedHumanFreeplay,
			StatType.TotalRoundVictoriesTugOfWar,
			StatType.TotalRoundVictoriesConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesTugOfWar,
			StatType.TotalMatchVictoriesTugOfWar,
			StatType.TotalMatchVictoriesConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesConsecutiveBestTugOfWar,
			StatType.TotalMatchLossesTugOfWar,
			StatType.TotalRoundVictoriesOverBeginnerBotTugOfWar,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToBeginnerBotTugOfWar,
			StatType.TotalMatchVictoriesOverBeginnerBotTugOfWar,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithBeginnerBotTugOfWar,
			StatType.TotalMatchLossesToBeginnerBotTugOfWar,
			StatType.TotalRoundVictoriesOverEasyBotTugOfWar,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToEasyBotTugOfWar,
			StatType.TotalMatchVictoriesOverEasyBotTugOfWar,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithEasyBotTugOfWar,
			StatType.TotalMatchLossesToEasyBotTugOfWar,
			StatType.TotalRoundVictoriesOverMediumBotTugOfWar,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToMediumBotTugOfWar,
			StatType.TotalMatchVictoriesOverMediumBotTugOfWar,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithMediumBotTugOfWar,
			StatType.TotalMatchLossesToMediumBotTugOfWar,
			StatType.TotalRoundVictoriesOverHardBotTugOfWar,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToHardBotTugOfWar,
			StatType.TotalMatchVictoriesOverHardBotTugOfWar,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithHardBotTugOfWar,
			StatType.TotalMatchLossesToHardBotTugOfWar,
			StatType.TotalRoundVictoriesOverNightmareBotTugOfWar,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToNightmareBotTugOfWar,
			StatType.TotalMatchVictoriesOverNightmareBotTugOfWar,
			StatType.TotalMatchVictoriesOverThreeNightmareBotsTugOfWar,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithNightmareBotTugOfWar,
			StatType.TotalMatchLossesToNightmareBotTugOfWar,
			StatType.TotalRoundVictoriesOverLowerRankedHumanTugOfWar,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToLowerRankedHumanTugOfWar,
			StatType.TotalMatchVictoriesOverLowerRankedHumanTugOfWar,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithLowerRankedHumanTugOfWar,
			StatType.TotalMatchLossesToLowerRankedHumanTugOfWar,
			StatType.TotalRoundVictoriesOverHigherRankedHumanTugOfWar,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToHigherRankedHumanTugOfWar,
			StatType.TotalMatchVictoriesOverHigherRankedHumanTugOfWar,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithHigherRankedHumanTugOfWar,
			StatType.TotalMatchLossesToHigherRankedHumanTugOfWar,
			StatType.TotalResetsTugOfWar,
			StatType.SecondsElapsedSinceFirstBlockShotInMarathon,
			StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat,
			StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle,
			StatType.SecondsElapsedSinceFirstBlockShotInPracticePuzzle,
			StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace,
			StatType.SecondsElapsedSinceFirstBlockShotInFreeplay,
			StatType.SecondsElapsedSinceFirstBlockShotInElimination,
			StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld5,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld6,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld7,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld8,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12,
			StatType.StoryModeBossBattleMatchMade,
			StatType.StoryModeBossBattleBlockSmashed,
			StatType.StoryModeInfinipuzzleMatchMade,
			StatType.StoryModeInfinipuzzleBlockSmashed,
			StatType.StoryModePuzzleMatchMade,
			StatType.StoryModePuzzleBlockSmashed,
			StatType.HeartbeatMatchMade,
			StatType.HeartbeatBlockSmashed,
			StatType.MarathonMatchMade,
			StatType.MarathonBlockSmashed,
			StatType.InfinipuzzleMatchMade,
			StatType.InfinipuzzleBlockSmashed,
			StatType.PuzzleRaceMatchMade,
			StatType.PuzzleRaceBlockSmashed,
			StatType.FreeplayMatchMade,
			StatType.FreeplayBlockSmashed,
			StatType.EliminationMatchMade,
			StatType.EliminationBlockSmashed,
			StatType.TugOfWarMatchMade,
			StatType.TugOfWarBlockSmashed,
			StatType.PracticePuzzleMatchMade,
			StatType.PracticePuzzleBlockSmashed,
			StatType.StoryModeBossBattleMatchMissed,
			StatType.StoryModeInfinipuzzleMatchMissed,
			StatType.StoryModePuzzleMatchMissed,
			StatType.HeartbeatMatchMissed,
			StatType.MarathonMatchMissed,
			StatType.InfinipuzzleMatchMissed,
			StatType.PuzzleRaceMatchMissed,
			StatType.FreeplayMatchMissed,
			StatType.EliminationMatchMissed,
			StatType.TugOfWarMatchMissed,
			StatType.PracticePuzzleMatchMissed,
			StatType.DateWorld1Started,
			StatType.DateWorld2Started,
			StatType.DateWorld3Started,
			StatType.DateWorld4Started,
			StatType.DateWorld5Started,
			StatType.DateWorld6Started,
			StatType.DateWorld7Started,
			StatType.DateWorld8Started,
			StatType.DateWorld9Started,
			StatType.DateWorld10Started,
			StatType.DateWorld11Started,
			StatType.DateWorld12Started,
			StatType.DateWorld1Completed,
			StatType.DateWorld2Completed,
			StatType.DateWorld3Completed,
			StatType.DateWorld4Completed,
			StatType.DateWorld5Completed,
			StatType.DateWorld6Completed,
			StatType.DateWorld7Completed,
			StatType.DateWorld8Completed,
			StatType.DateWorld9Completed,
			StatType.DateWorld10Completed,
			StatType.DateWorld11Completed,
			StatType.DateWorld12Completed,
			StatType.HardestWorld1Puzzle,
			StatType.HardestWorld2Puzzle,
			StatType.HardestWorld3Puzzle,
			StatType.HardestWorld4Puzzle,
			StatType.HardestWorld5Puzzle,
			StatType.HardestWorld6Puzzle,
			StatType.HardestWorld7Puzzle,
			StatType.HardestWorld8Puzzle,
			StatType.HardestWorld9Puzzle,
			StatType.HardestWorld10Puzzle,
			StatType.HardestWorld11Puzzle,
			StatType.HardestWorld12Puzzle,
			StatType.HardestWorld1PuzzleAttempts,
			StatType.HardestWorld2PuzzleAttempts,
			StatType.HardestWorld3PuzzleAttempts,
			StatType.HardestWorld4PuzzleAttempts,
			StatType.HardestWorld5PuzzleAttempts,
			StatType.HardestWorld6PuzzleAttempts,
			StatType.HardestWorld7PuzzleAttempts,
			StatType.HardestWorld8PuzzleAttempts,
			StatType.HardestWorld9PuzzleAttempts,
			StatType.HardestWorld10PuzzleAttempts,
			StatType.HardestWorld11PuzzleAttempts,
			StatType.HardestWorld12PuzzleAttempts,
			StatType.EasiestWorld1Puzzle,
			StatType.EasiestWorld2Puzzle,
			StatType.EasiestWorld3Puzzle,
			StatType.EasiestWorld4Puzzle,
			StatType.EasiestWorld5Puzzle,
			StatType.EasiestWorld6Puzzle,
			StatType.EasiestWorld7Puzzle,
			StatType.EasiestWorld8Puzzle,
			StatType.EasiestWorld9Puzzle,
			StatType.EasiestWorld10Puzzle,
			StatType.EasiestWorld11Puzzle,
			StatType.EasiestWorld12Puzzle,
			StatType.EasiestWorld1PuzzleAttempts,
			StatType.EasiestWorld2PuzzleAttempts,
			StatType.EasiestWorld3PuzzleAttempts,
			StatType.EasiestWorld4PuzzleAttempts,
			StatType.EasiestWorld5PuzzleAttempts,
			StatType.EasiestWorld6PuzzleAttempts,
			StatType.EasiestWorld7PuzzleAttempts,
			StatType.EasiestWorld8PuzzleAttempts,
			StatType.EasiestWorld9PuzzleAttempts,
			StatType.EasiestWorld10PuzzleAttempts,
			StatType.EasiestWorld11PuzzleAttempts,
			StatType.EasiestWorld12PuzzleAttempts,
			StatType.HeartbeatWildcardSmashed,
			StatType.HeartbeatWildcardSmashedWithoutMistake,
			StatType.MarathonWildcardSmashed,
			StatType.FreeplayWildcardSmashed,
			StatType.EliminationWildcardSmashed,
			StatType.TotalInfinipuzzleSegmentsCleared,
			StatType.TotalTugOfWarSegmentsCleared,
			StatType.ChallengesCompleted,
			StatType.MultiplayerVictories,
			StatType.MultiplayerGamesPlayed,
			StatType.MultiplayerLosses,
			StatType.ScoreGreaterThanLowestScore,
			StatType.FurthestStoryLevelCompleted,
			StatType.NumberOfSkippedLevels,
			StatType.BestDecisecondsElapsedSinceFirstBlockShotInHeartbeat,
			StatType.ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar,
			StatType.LongestDecisecondsElapsedSinceFirstBlockShotInTugOfWar,
			StatType.MissilesFired,
			StatType.DistanceTraveled,
			StatType.Medal_Winner_Awarded,
			StatType.Medal_SecondPlace_Awarded,
			StatType.Medal_ThirdPlace_Awarded,
			StatType.Medal_FastestFingers_Awarded,
			StatType.Medal_FlawlessRound_Awarded,
			StatType.Medal_WinFirstRound_Awarded,
			StatType.Medal_RubberBander_Awarded,
			StatType.Medal_WinningStreak_Awarded,
			StatType.Medal_ShutOut_Awarded,
			StatType.Medal_Invincible_Awarded,
			StatType.Medal_TripletStreak_Awarded,
			StatType.Medal_ComeBack_Awarded,
			StatType.Medal_EpicComeBack_Awarded,
			StatType.Medal_Marksman_Awarded,
			StatType.Medal_LongestLifespan_Awarded,
			StatType.Medal_BoardCleared_Awarded,
			StatType.Medal_Razzmatazz_Awarded,
			StatType.Medal_NewHighScore_Awarded,
			StatType.Medal_PuzzleSolved_Awarded,
			StatType.Medal_PuzzleSolvedFlawlessly_Awarded,
			StatType.Medal_BlockBreaker_Awarded,
			StatType.MedalsEarnedInFreeplay,
			StatType.MedalsEarnedInMarathon,
			StatType.MedalsEarnedInStoryModePuzzle,
			StatType.MedalsEarnedInPracticePuzzle,
			StatType.MedalsEarnedInElimination,
			StatType.MedalsEarnedInHeartbeat,
			StatType.MedalsEarnedInPuzzleRace,
			StatType.MedalsEarnedInInfinipuzzle,
			StatType.MedalsEarnedInStoryModeBossBattle,
			StatType.MedalsEarnedInTugOfWar,
			StatType.MedalsEarnedInStoryModeInfinipuzzle,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoModifier,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoModifier,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingWildcards,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingShotBlockers,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingFloatingBlockers,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingDoubleShot,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingRepeatedColorLock,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingSprouts,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingColumnFlip,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingRowShift,
			StatType.TotalInfinipuzzleRoundPlaysUsingNoModifier,
			StatType.TotalInfinipuzzleRoundPlaysUsingWildcards,
			StatType.TotalInfinipuzzleRoundPlaysUsingShotBlockers,
			StatType.TotalInfinipuzzleRoundPlaysUsingFloatingBlockers,
			StatType.TotalInfinipuzzleRoundPlaysUsingDoubleShot,
			StatType.TotalInfinipuzzleRoundPlaysUsingRepeatedColorLock,
			StatType.TotalInfinipuzzleRoundPlaysUsingSprouts,
			StatType.TotalInfinipuzzleRoundPlaysUsingStaggeredBlockLock,
			StatType.TotalInfinipuzzleRoundPlaysUsingColumnFlip,
			StatType.TotalInfinipuzzleRoundPlaysUsingSecondShotPassThrough,
			StatType.TotalInfinipuzzleRoundPlaysUsingNoRepeatedColumns3,
			StatType.TotalInfinipuzzleRoundPlaysUsingRowShift,
			StatType.BestInfinipuzzleRoundUsingNoModifier,
			StatType.BestInfinipuzzleRoundUsingWildcards,
			StatType.BestInfinipuzzleRoundUsingShotBlockers,
			StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
			StatType.BestInfinipuzzleRoundUsingDoubleShot,
			StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
			StatType.BestInfinipuzzleRoundUsingSprouts,
			StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
			StatType.BestInfinipuzzleRoundUsingColumnFlip,
			StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
			StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
			StatType.BestInfinipuzzleRoundUsingRowShift,
			StatType.TotalMatchVictoriesOverNetworkHumanPuzzleRace,
			StatType.TotalMatchVictoriesOverNetworkHumanTugOfWar,
			StatType.TotalMatchVictoriesOverNetworkHumanBattle,
			StatType.Experience,
			StatType.MinMoves28,
			StatType.TotalMatchVictoriesOverThreeNightmareBotsBattle,
			StatType.TotalHeartbeatAllBlocksCleared,
			StatType.TotalInfinipuzzleAllBlocksCleared,
			StatType.TotalMarathonAllBlocksCleared,
			StatType.TotalMarathonGlassRaised
		};
		
		/// <summary>
		/// Merge walks this array after PersistedStats with the same per-stat rules; a stat that
		/// appears in neither array is never merged from another tracker.
		/// </summary>
		public static readonly StatType[] PersistedStats2 = new StatType[]
		{
			StatType.Medal_PracticePuzzleSolved_Awarded,
			StatType.Medal_PracticePuzzleSolvedFlawlessly_Awarded,
			StatType.Medal_PracticePuzzleWithModifierSolved_Awarded,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None,
			StatType.None
		};

		//Used to merge and compare to current values to update to latest
		private readonly int[] stats;
		/// <summary>
		/// Holds each stat's value as of the last Set, Reset, MarkAsLatest or SetDelta; GetDelta is
		/// stats minus this, so Add, Increment and TrySetMin/TrySetMax grow the delta while Set
		/// clears it.
		/// </summary>
		private readonly int[] startingValues;
		
		/// <summary>
		/// A mapping between stats and a stat that should be updated upon an update to the map's key
		/// </summary>
		private static readonly Dictionary<StatType, StatType> LinkedStats = 
			new Dictionary<StatType, StatType>(StatTypeComparer.Instance)
			{
				{StatType.EasiestWorld1PuzzleAttempts, StatType.EasiestWorld1Puzzle },
				{StatType.EasiestWorld2PuzzleAttempts, StatType.EasiestWorld2Puzzle },
				{StatType.EasiestWorld3PuzzleAttempts, StatType.EasiestWorld3Puzzle },
				{StatType.EasiestWorld4PuzzleAttempts, StatType.EasiestWorld4Puzzle },
				{StatType.EasiestWorld5PuzzleAttempts, StatType.EasiestWorld5Puzzle },
				{StatType.EasiestWorld6PuzzleAttempts, StatType.EasiestWorld6Puzzle },
				{StatType.EasiestWorld7PuzzleAttempts, StatType.EasiestWorld7Puzzle },
				{StatType.EasiestWorld8PuzzleAttempts, StatType.EasiestWorld8Puzzle },
				{StatType.EasiestWorld9PuzzleAttempts, StatType.EasiestWorld9Puzzle },
				{StatType.EasiestWorld10PuzzleAttempts, StatType.EasiestWorld10Puzzle },
				{StatType.EasiestWorld11PuzzleAttempts, StatType.EasiestWorld11Puzzle },
				{StatType.EasiestWorld12PuzzleAttempts, StatType.EasiestWorld12Puzzle },
				{StatType.HardestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle },
				{StatType.HardestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle },
				{StatType.HardestWorld3PuzzleAttempts, StatType.HardestWorld3Puzzle },
				{StatType.HardestWorld4PuzzleAttempts, StatType.HardestWorld4Puzzle },
				{StatType.HardestWorld5PuzzleAttempts, StatType.HardestWorld5Puzzle },
				{StatType.HardestWorld6PuzzleAttempts, StatType.HardestWorld6Puzzle },
				{StatType.HardestWorld7PuzzleAttempts, StatType.HardestWorld7Puzzle },
				{StatType.HardestWorld8PuzzleAttempts, StatType.HardestWorld8Puzzle },
				{StatType.HardestWorld9PuzzleAttempts, StatType.HardestWorld9Puzzle },
				{StatType.HardestWorld10PuzzleAttempts, StatType.HardestWorld10Puzzle },
				{StatType.HardestWorld11PuzzleAttempts, StatType.HardestWorld11Puzzle },
				{StatType.HardestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle }
			};
		
		/// <summary>
		/// Stats where a smaller number is the better result: they are seeded and reset to
		/// int.MaxValue, TryGet treats int.MaxValue as unset, and Merge keeps the minimum of the
		/// two trackers for them. Reset tests its own written-out list, so a change here does not
		/// change Reset.
		/// </summary>
		private static readonly StatType[] LowerIsBetterStats =
		{
			StatType.FastestTimeToCompletePuzzleInSession,
			StatType.FirstRoundWonInSession,
			StatType.PlaceInSession,
			StatType.DateWorld1Started,
			StatType.DateWorld2Started,
			StatType.DateWorld3Started,
			StatType.DateWorld4Started,
			StatType.DateWorld5Started,
			StatType.DateWorld6Started,
			StatType.DateWorld7Started,
			StatType.DateWorld8Started,
			StatType.DateWorld9Started,
			StatType.DateWorld10Started,
			StatType.DateWorld11Started,
			StatType.DateWorld12Started,
			StatType.DateWorld1Completed,
			StatType.DateWorld2Completed,
			StatType.DateWorld3Completed,
			StatType.DateWorld4Completed,
			StatType.DateWorld5Completed,
			StatType.DateWorld6Completed,
			StatType.DateWorld7Completed,
			StatType.DateWorld8Completed,
			StatType.DateWorld9Completed,
			StatType.DateWorld10Completed,
			StatType.DateWorld11Completed,
			StatType.DateWorld12Completed,
			StatType.EasiestWorld1PuzzleAttempts,
			StatType.EasiestWorld2PuzzleAttempts,
			StatType.EasiestWorld3PuzzleAttempts,
			StatType.EasiestWorld4PuzzleAttempts,
			StatType.EasiestWorld5PuzzleAttempts,
			StatType.EasiestWorld6PuzzleAttempts,
			StatType.EasiestWorld7PuzzleAttempts,
			StatType.EasiestWorld8PuzzleAttempts,
			StatType.EasiestWorld9PuzzleAttempts,
			StatType.EasiestWorld10PuzzleAttempts,
			StatType.EasiestWorld11PuzzleAttempts,
			StatType.EasiestWorld12PuzzleAttempts,
			StatType.ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar,
			StatType.MinMoves28,
		};

		/// <summary>
		/// Resets the stats tracked for a single match
		/// </summary>
		public void ResetMatchStats()
		{
			// Each match stat goes through Reset, so triplet-streak bests and the int.MaxValue
			// seeding for lower-is-better entries such as FastestTimeToCompletePuzzleInSession and
			// PlaceInSession apply here as well.
			foreach (StatType matchStat in MatchStats)
			{
				Reset(matchStat);
			}

			// The profile and its challenge objects may be absent; the match-start notice is
			// skipped rather than throwing, and it is sent only after every match stat has been
			// cleared.
			if(Profile != null && Profile.Challenges != null && Profile.Challenges.Progress != null)
			{
				Profile.Challenges.Progress.RecordMatchStart();
			}
		}
		
		/// <summary>
		/// Must record bests before clearing: resetting first would zero every round stat and
		/// RecordBestInRound would then have nothing to compare against the stored bests.
		/// </summary>
		public void ResetRoundStats()
		{
			// Record round-only stats when the round ends
			RecordBestInRound();
			foreach (StatType roundStat in RoundStats)
			{
				Reset(roundStat);
			}
		}

		/// <summary>
		/// Called when the round-only stats are no longer useful, but need to be saved for achievement progress purposes
		/// </summary>
		public void RecordBestInRound()
		{
			// For each round stat, the best counterpart is found at enum value plus 35. Example:
			// HeartbeatScoreInRound at 1200 and its best at 900 sets the best to 1200; a round
			// value of 0 never replaces a best.
			foreach(StatType roundStat in RoundStats)
			{
				// Strict greater-than, so an equal round value leaves the best untouched and
				// raises no event.
				if(Get(roundStat) > Get((StatType)((int)roundStat + RoundStats.Length)))
				{
					// Set writes both arrays, so the best stat's pending delta is cleared at the
					// same time its value rises.
					Set((StatType)((int)roundStat + RoundStats.Length), Get(roundStat));
					// Set already raised StatIncremented for this stat, so listeners are notified
					// a second time here.
					OnStatIncremented((StatType)((int)roundStat + RoundStats.Length));
				}
			}
		}

		/// <summary>
		/// Maps a world index and a star difficulty to the practice puzzle victory stat
		/// </summary>
		/// <param name="world"></param>
		/// <param name="difficulty"></param>
		/// <returns></returns>
		public static StatType WorldIndexToPracticePuzzleStat(int world, int difficulty)
		{
			// Both arguments are zero-based: world 0..11 and difficulty 0..2 map to the
			// World1..World12 and 1..3 star stats.
			switch (world)
			{
				// Example: world 0, difficulty 0 gives TotalPracticePuzzleWorld1Victories1Star;
				// world 4, difficulty 2 gives TotalPracticePuzzleWorld5Victories3Star.
				case 0:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld1Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld1Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld1Victories3Star;
					}
					// An unmatched difficulty leaves the inner switch and this break drops through
					// to the exception, so difficulty 3 throws even for a valid world.
					break;
				case 1:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld2Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld2Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld2Victories3Star;
					}
					break;
				case 2:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld3Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld3Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld3Victories3Star;
					}
					break;
				case 3:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld4Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld4Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld4Victories3Star;
					}
					break;
				case 4:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld5Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld5Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld5Victories3Star;
					}
					break;
				case 5:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld6Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld6Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld6Victories3Star;
					}
					break;
				case 6:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld7Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld7Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld7Victories3Star;
					}
					break;
				case 7:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld8Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld8Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld8Victories3Star;
					}
					break;
				case 8:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld9Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld9Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld9Victories3Star;
					}
					break;
				case 9:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld10Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld10Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld10Victories3Star;
					}
					break;
				case 10:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld11Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld11Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld11Victories3Star;
					}
					break;
				case 11:
					switch (difficulty)
					{
						case 0: return StatType.TotalPracticePuzzleWorld12Victories1Star;
						case 1: return StatType.TotalPracticePuzzleWorld12Victories2Star;
						case 2: return StatType.TotalPracticePuzzleWorld12Victories3Star;
					}
					break;
			}
			// Reached for any world outside 0..11 or difficulty outside 0..2; callers must pass
			// indexes in range or catch ArgumentException.
			throw new ArgumentException("Could not map world and difficulty to stat");
		}
		/// <summary>
		/// Computes a derived stat from other stats on every call and returns -1 when no case
		/// matches. Get calls it only for stats in 18..136 or in Get's explicit list, so a case
		/// here for any other stat is never reached through Get. Nested Get calls inside a case
		/// compute further derived stats only when those also pass Get's check.
		/// </summary>
		public int GetCompletStat(StatType complexStat)
		{
			switch (complexStat)
			{
				// The float divisor makes the whole expression float. Example: 4 matches and 15
				// missiles gives 15 / 3 = 5, 4 / 5 = 0.8, times 100 = 80. Zero missiles returns 0
				// instead of dividing.
				case StatType.AccuracyInSession:
					// accuracy = (MatchesInRound / 3) / MissilesFired
					// But there are >3 matches possible for puzzles so fake it
					if (Get(StatType.MissilesFiredInSession) != 0)
						return (int)(100.0f * (Get(StatType.MatchesInSession) / (Get(StatType.MissilesFiredInSession) / 3.0f)));
					else
						return 0;
					
				// Returns tenths of a percent of story progress; see CalculatePercentComplete for
				// the level arithmetic.
				case StatType.PercentStoryModeComplete:
					return CalculatePercentComplete();
					
				// Turns the zero-based count of cleared segments into a one-based current segment:
				// 2 segments cleared reads as segment 3.
				case StatType.CurrentSegmentInRound:
					// game is 0-indexed
					return Get(StatType.SegmentsClearedInRound) + 1;
					
				// Example: 10 rows and 3 segments cleared give 10 + 2 - 3 = 9.
				case StatType.TotalSegmentsInRound:
					// Base rows are in there twice... Hardcoding the calculation here
					return Get(StatType.RowsInRound) + 2 - Get(StatType.SegmentsClearedInRound);

				// Sums the twelve per-world counters for one star level; the 2-star and 3-star
				// totals below follow the same pattern with their own stats.
				case StatType.TotalPracticePuzzleVictories1Star:
					return Get(StatType.TotalPracticePuzzleWorld1Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld2Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld3Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld4Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld5Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld6Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld7Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld8Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld9Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld10Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld11Victories1Star) +
						Get(StatType.TotalPracticePuzzleWorld12Victories1Star);

				case StatType.TotalPracticePuzzleVictories2Star:
					return Get(StatType.TotalPracticePuzzleWorld1Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld2Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld3Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld4Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld5Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld6Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld7Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld8Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld9Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld10Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld11Victories2Star) +
						Get(StatType.TotalPracticePuzzleWorld12Victories2Star);

				case StatType.TotalPracticePuzzleVictories3Star:
					return Get(StatType.TotalPracticePuzzleWorld1Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld2Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld3Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld4Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld5Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld6Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld7Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld8Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld9Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld10Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld11Victories3Star) +
						Get(StatType.TotalPracticePuzzleWorld12Victories3Star);

				// Built on the three star totals, which are themselves derived; each nested Get
				// computes its total only when that stat passes Get's derived check.
				case StatType.PracticePuzzleVictory1or2or3Star:
					return Get(StatType.TotalPracticePuzzleVictories1Star) +
						Get(StatType.TotalPracticePuzzleVictories2Star) +
						Get(StatType.TotalPracticePuzzleVictories3Star);

				// Same as the previous case without the 1-star total, so it counts 2-star and
				// 3-star wins only.
				case StatType.PracticePuzzleVictory2or3Star:
					return Get(StatType.TotalPracticePuzzleVictories2Star) +
						Get(StatType.TotalPracticePuzzleVictories3Star);

				// The single best world's 3-star count, not a total across worlds.
				case StatType.MaxPracticePuzzleVictories3Star:
					return CalculateMaxPracticePuzzleWinsAcrossWorlds();

				// The highest match-win count for any one modifier.
				case StatType.MaxWinsPuzzleRaceRoundPlaysUsingModifiers:
					return CalculateMaxPuzzleRaceWinsUsingModifiers();

				// The highest best-round score across all modifiers.
				case StatType.MaxInfinipuzzleScoreInRoundUsingModifiers:
					return CalculateMaxInfinipuzzleScoreUsingModifiers();

				//Multi games By Bot
				#region Puzzle Race Multi Game By Bot
				case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderPuzzleRace:
					// Each "OrHarder" tier adds the named bot level and every harder level:
					// Beginner sums five bot counters, Easy four, Medium three, Hard two. The same
					// tiering repeats for consecutive counters and for each mode below.
					return Get(StatType.TotalMatchVictoriesOverBeginnerBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverEasyBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverMediumBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverHardBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace);
					
				case StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace:
					return Get(StatType.TotalMatchVictoriesOverEasyBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverMediumBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverHardBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace);
					
				case StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace:
					return Get(StatType.TotalMatchVictoriesOverMediumBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverHardBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace);
				
				case StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace:
					return Get(StatType.TotalMatchVictoriesOverHardBotPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace);
					
				// Human victories are the sum of wins over higher-ranked and lower-ranked
				// opponents.
				case StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace:
					return Get(StatType.TotalMatchVictoriesOverHigherRankedHumanPuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverLowerRankedHumanPuzzleRace);
					
				// Adds the current consecutive-win counters of each included bot level, so the
				// result is a sum of separate streaks, not one combined streak.
				case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderConsecutivePuzzleRace:
					return Get(StatType.TotalMatchVictoriesOverBeginnerBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace);
					
				case StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace:
					return Get(StatType.TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace);
					
				case StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace:
					return Get(StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace);
				
				case StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace:
					return Get(StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace);
					
				case StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace:
					return Get(StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutivePuzzleRace) +
						Get(StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutivePuzzleRace);
					
				// Round variants read the TotalRoundVictories...Consecutive counters for the same
				// bot tiers.
				case StatType.ConsecutiveRoundVictoriesOverBeginnerBotOrHarderPuzzleRace:
					return Get(StatType.TotalRoundVictoriesOverBeginnerBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace);

				case StatType.ConsecutiveRoundVictoriesOverEasyBotOrHarderPuzzleRace:
					return Get(StatType.TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace);
					
				case StatType.ConsecutiveRoundVictoriesOverMediumBotOrHarderPuzzleRace:
					return Get(StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace);
					
				case StatType.ConsecutiveRoundVictoriesOverHardBotOrHarderPuzzleRace:
					return Get(StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace);

				case StatType.ConsecutiveRoundVictoriesOverAnyHumanPuzzleRace:
					return Get(StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutivePuzzleRace) +
						Get(StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutivePuzzleRace);
				#endregion

				#region TugOfWar Match Stats By Bot
				// Tug of War uses the same tier sums as Puzzle Race with its own counters.
				case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverBeginnerBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverEasyBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverMediumBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverHardBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar);
				
				case StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverEasyBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverMediumBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverHardBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar);
				
				case StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverMediumBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverHardBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar);
				
				case StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverHardBotTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar);
				
				case StatType.TotalMatchVictoriesOverAnyHumanTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverHigherRankedHumanTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverLowerRankedHumanTugOfWar);
				
				case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderConsecutiveTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar);
				
				case StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar);
				
				case StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar);
				
				case StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar);
				
				case StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar:
					return Get(StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveTugOfWar) +
						Get(StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveTugOfWar);
				
				case StatType.ConsecutiveRoundVictoriesOverBeginnerBotOrHarderTugOfWar:
					return Get(StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar);
				
				case StatType.ConsecutiveRoundVictoriesOverEasyBotOrHarderTugOfWar:
					return Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar);
				
				case StatType.ConsecutiveRoundVictoriesOverMediumBotOrHarderTugOfWar:
					return Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar);
				
				case StatType.ConsecutiveRoundVictoriesOverHardBotOrHarderTugOfWar:
					return Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar);
				
				case StatType.ConsecutiveRoundVictoriesOverAnyHumanTugOfWar:
					return Get(StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveTugOfWar) +
						Get(StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveTugOfWar);
				#endregion

				#region Elimination Match Stats By Bot
				// Elimination uses the same tier sums with its own counters.
				case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderElimination:
					return Get(StatType.TotalMatchVictoriesOverBeginnerBotElimination) +
						Get(StatType.TotalMatchVictoriesOverEasyBotElimination) +
						Get(StatType.TotalMatchVictoriesOverMediumBotElimination) +
						Get(StatType.TotalMatchVictoriesOverHardBotElimination) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotElimination);
				
				case StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination:
					return Get(StatType.TotalMatchVictoriesOverEasyBotElimination) +
						Get(StatType.TotalMatchVictoriesOverMediumBotElimination) +
						Get(StatType.TotalMatchVictoriesOverHardBotElimination) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotElimination);
				
				case StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination:
					return Get(StatType.TotalMatchVictoriesOverMediumBotElimination) +
						Get(StatType.TotalMatchVictoriesOverHardBotElimination) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotElimination);
				
				case StatType.TotalMatchVictoriesOverHardBotOrHarderElimination:
					return Get(StatType.TotalMatchVictoriesOverHardBotElimination) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotElimination);
				
				case StatType.TotalMatchVictoriesOverAnyHumanElimination:
					return Get(StatType.TotalMatchVictoriesOverHigherRankedHumanElimination) +
						Get(StatType.TotalMatchVictoriesOverLowerRankedHumanElimination);
				
				case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderConsecutiveElimination:
					return Get(StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination);
				
				case StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveElimination:
					return Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination);
				
				case StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveElimination:
					return Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination);
				
				case StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveElimination:
					return Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination);
				
				case StatType.TotalMatchVictoriesOverAnyHumanConsecutiveElimination:
					return Get(StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveElimination) +
						Get(StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveElimination);
				
				case StatType.ConsecutiveRoundVictoriesOverBeginnerBotOrHarderElimination:
					return Get(StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination);
				
				case StatType.ConsecutiveRoundVictoriesOverEasyBotOrHarderElimination:
					return Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination);
				
				case StatType.ConsecutiveRoundVictoriesOverMediumBotOrHarderElimination:
					return Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination);
				
				case StatType.ConsecutiveRoundVictoriesOverHardBotOrHarderElimination:
					return Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination);
				
				case StatType.ConsecutiveRoundVictoriesOverAnyHumanElimination:
					return Get(StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveElimination) +
						Get(StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveElimination);
				#endregion

				#region Freeplay Match Stats By Bot
				// Freeplay uses the same tier sums with its own counters.
				case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderFreeplay:
					return Get(StatType.TotalMatchVictoriesOverBeginnerBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverEasyBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverMediumBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverHardBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotFreeplay);
				
				case StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay:
					return Get(StatType.TotalMatchVictoriesOverEasyBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverMediumBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverHardBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotFreeplay);
				
				case StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay:
					return Get(StatType.TotalMatchVictoriesOverMediumBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverHardBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotFreeplay);
				
				case StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay:
					return Get(StatType.TotalMatchVictoriesOverHardBotFreeplay) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotFreeplay);
				
				case StatType.TotalMatchVictoriesOverAnyHumanFreeplay:
					return Get(StatType.TotalMatchVictoriesOverHigherRankedHumanFreeplay) +
						Get(StatType.TotalMatchVictoriesOverLowerRankedHumanFreeplay);
				
				case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderConsecutiveFreeplay:
					return Get(StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay);
				
				case StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveFreeplay:
					return Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay);
				
				case StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveFreeplay:
					return Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay);
				
				case StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveFreeplay:
					return Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay);
				
				case StatType.TotalMatchVictoriesOverAnyHumanConsecutiveFreeplay:
					return Get(StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveFreeplay) +
						Get(StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveFreeplay);
				
				case StatType.ConsecutiveRoundVictoriesOverBeginnerBotOrHarderFreeplay:
					return Get(StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay);
				
				case StatType.ConsecutiveRoundVictoriesOverEasyBotOrHarderFreeplay:
					return Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay);
				
				case StatType.ConsecutiveRoundVictoriesOverMediumBotOrHarderFreeplay:
					return Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay);
				
				case StatType.ConsecutiveRoundVictoriesOverHardBotOrHarderFreeplay:
					return Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay);
				
				case StatType.ConsecutiveRoundVictoriesOverAnyHumanFreeplay:
					return Get(StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveFreeplay) +
						Get(StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveFreeplay);
				#endregion

				// Counts solved puzzles as Puzzle Race round wins plus story level and practice
				// puzzle match victories.
				case StatType.TotalPuzzlesSolved:
					return Get(StatType.TotalRoundVictoriesPuzzleRace) +
						Get(StatType.TotalMatchVictoriesStoryLevel) +
						Get(StatType.TotalMatchVictoriesStoryPracticePuzzles);

				// Adds reset totals from Puzzle Race, the three story categories and Tug of War.
				case StatType.TotalPuzzleResets:
					return Get(StatType.TotalResetsPuzzleRace) +
						Get(StatType.TotalResetsStoryLevel) +
						Get(StatType.TotalResetsStoryPracticePuzzles) +
						Get(StatType.TotalResetsStoryInfinipuzzle) +
						Get(StatType.TotalResetsTugOfWar);

				// The first four terms are themselves derived as victories plus losses; for
				// Marathon, Heartbeat and Infinipuzzle only the loss totals are counted, and for
				// story and practice only the victory totals.
				case StatType.TotalGamesPlayed:
					return Get(StatType.TotalGamesPuzzleRacePlayed) +
						Get(StatType.TotalGamesFreeplayPlayed) +
						Get(StatType.TotalGamesEliminationPlayed) +
						Get(StatType.TotalGamesTugOfWarPlayed) +
						Get(StatType.TotalMatchLossesMarathon) +
						Get(StatType.TotalMatchLossesHeartbeat) +
						Get(StatType.TotalMatchLossesInfinipuzzle) +
						Get(StatType.TotalMatchVictoriesStoryPracticePuzzles) +
						Get(StatType.TotalMatchVictoriesStoryLevel) +
						Get(StatType.TotalMatchVictoriesStoryInfinipuzzle);

				// Rounds played is always victories plus losses for the mode; draws are not part
				// of these sums.
				case StatType.TotalRoundsPuzzleRacePlayed:
					return Get(StatType.TotalRoundVictoriesPuzzleRace) +
						Get(StatType.TotalRoundLossesPuzzleRace);

				case StatType.TotalRoundsEliminationPlayed:
					return Get(StatType.TotalRoundVictoriesElimination) +
						Get(StatType.TotalRoundLossesElimination);

				case StatType.TotalRoundsFreeplayPlayed:
					return Get(StatType.TotalRoundVictoriesFreeplay) +
						Get(StatType.TotalRoundLossesFreeplay);

				case StatType.TotalRoundsTugOfWarPlayed:
					return Get(StatType.TotalRoundVictoriesTugOfWar) +
						Get(StatType.TotalRoundLossesTugOfWar);

				// Games played is match victories plus match losses for the mode.
				case StatType.TotalGamesPuzzleRacePlayed:
					return Get(StatType.TotalMatchVictoriesPuzzleRace) +
						Get(StatType.TotalMatchLossesPuzzleRace);

				case StatType.TotalGamesEliminationPlayed:
					return Get(StatType.TotalMatchVictoriesElimination) +
						Get(StatType.TotalMatchLossesElimination);

				case StatType.TotalGamesFreeplayPlayed:
					return Get(StatType.TotalMatchVictoriesFreeplay) +
						Get(StatType.TotalMatchLossesFreeplay);

				case StatType.TotalGamesTugOfWarPlayed:
					return Get(StatType.TotalMatchVictoriesTugOfWar) +
						Get(StatType.TotalMatchLossesTugOfWar);

				// Mirrors TotalGamesPlayed but with the round totals for the four versus modes;
				// the remaining terms are the same single-mode counters.
				case StatType.TotalRoundsPlayed:
					return Get(StatType.TotalRoundsPuzzleRacePlayed) +
						Get(StatType.TotalRoundsFreeplayPlayed) +
						Get(StatType.TotalRoundsEliminationPlayed) +
						Get(StatType.TotalRoundsTugOfWarPlayed) +
						Get(StatType.TotalMatchLossesMarathon) +
						Get(StatType.TotalMatchLossesHeartbeat) +
						Get(StatType.TotalMatchLossesInfinipuzzle) +
						Get(StatType.TotalMatchVictoriesStoryPracticePuzzles) +
						Get(StatType.TotalMatchVictoriesStoryLevel) +
						Get(StatType.TotalMatchVictoriesStoryInfinipuzzle);

				// Includes the story mode total, which is itself a derived sum of 36 per-world
				// time stats; HasPlayed() depends on this total.
				case StatType.TotalPlayTimeInSeconds:
					return Get(StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInMarathon) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInPracticePuzzle) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryMode) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInFreeplay) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInElimination) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar);

				// Sums block-smash counters from all eleven mode and story categories.
				case StatType.TotalBlocksSmashed:
					return Get(StatType.HeartbeatBlockSmashed) +
						Get(StatType.InfinipuzzleBlockSmashed) +
						Get(StatType.MarathonBlockSmashed) +
						Get(StatType.PracticePuzzleBlockSmashed) +
						Get(StatType.StoryModePuzzleBlockSmashed) +
						Get(StatType.StoryModeInfinipuzzleBlockSmashed) +
						Get(StatType.StoryModeBossBattleBlockSmashed) +
						Get(StatType.PuzzleRaceBlockSmashed) +
						Get(StatType.FreeplayBlockSmashed) +
						Get(StatType.EliminationBlockSmashed) +
						Get(StatType.TugOfWarBlockSmashed);

				// Braces give each percentage case its own scope so roundsPlayed and gamesPlayed
				// can be reused as names.
				case StatType.PuzzleRaceRoundWinPercentage:
				{
					var roundsPlayed = Get(StatType.TotalRoundsPuzzleRacePlayed);
					// A zero or negative count returns 0 instead of dividing by zero.
					if (roundsPlayed <= 0)
					{
						return 0;
					}
					// Integer division of victories by rounds, so the result is truncated toward
					// zero; the same holds for every percentage case below.
					return Get(StatType.TotalRoundVictoriesPuzzleRace) / roundsPlayed;
				}

				case StatType.PuzzleRaceGameWinPercentage:
				{
					var gamesPlayed = Get(StatType.TotalGamesPuzzleRacePlayed);
					if (gamesPlayed <= 0)
					{
						return 0;
					}
					return Get(StatType.TotalMatchVictoriesPuzzleRace) / gamesPlayed;
				}

				case StatType.EliminationRoundWinPercentage:
				{
					var roundsPlayed = Get(StatType.TotalRoundsEliminationPlayed);
					if (roundsPlayed <= 0)
					{
						return 0;
					}
					return Get(StatType.TotalRoundVictoriesElimination) / roundsPlayed;
				}

				case StatType.EliminationGameWinPercentage:
				{
					var gamesPlayed = Get(StatType.TotalGamesEliminationPlayed);
					if (gamesPlayed <= 0)
					{
						return 0;
					}
					return Get(StatType.TotalMatchVictoriesElimination) / gamesPlayed;
				}

				case StatType.FreeplayRoundWinPercentage:
				{
					var roundsPlayed = Get(StatType.TotalRoundsFreeplayPlayed);
					if (roundsPlayed <= 0)
					{
						return 0;
					}
					return Get(StatType.TotalRoundVictoriesFreeplay) / roundsPlayed;
				}

				case StatType.FreeplayGameWinPercentage:
				{
					var gamesPlayed = Get(StatType.TotalGamesFreeplayPlayed);
					if (gamesPlayed <= 0)
					{
						return 0;
					}
					return Get(StatType.TotalMatchVictoriesFreeplay) / gamesPlayed;
				}

				case StatType.TugOfWarRoundWinPercentage:
				{
					var roundsPlayed = Get(StatType.TotalRoundsTugOfWarPlayed);
					if (roundsPlayed <= 0)
					{
						return 0;
					}
					return Get(StatType.TotalRoundVictoriesTugOfWar) / roundsPlayed;
				}

				case StatType.TugOfWarGameWinPercentage:
				{
					var gamesPlayed = Get(StatType.TotalGamesTugOfWarPlayed);
					if (gamesPlayed <= 0)
					{
						return 0;
					}
					return Get(StatType.TotalMatchVictoriesTugOfWar) / gamesPlayed;
				}
					
				// Passes the one-based world number to GetAverageForWorld together with that
				// world's story puzzle seconds.
				case StatType.AverageTimePerPuzzleWorld1:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, 1);

				case StatType.AverageTimePerPuzzleWorld2:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, 2);
					
				case StatType.AverageTimePerPuzzleWorld3:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3, 3);
					
				case StatType.AverageTimePerPuzzleWorld4:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4, 4);
					
				case StatType.AverageTimePerPuzzleWorld5:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5, 5);
					
				case StatType.AverageTimePerPuzzleWorld6:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6, 6);
					
				case StatType.AverageTimePerPuzzleWorld7:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7, 7);
					
				case StatType.AverageTimePerPuzzleWorld8:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8, 8);
					
				case StatType.AverageTimePerPuzzleWorld9:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9, 9);
					
				case StatType.AverageTimePerPuzzleWorld10:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10, 10);
					
				case StatType.AverageTimePerPuzzleWorld11:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11, 11);
					
				case StatType.AverageTimePerPuzzleWorld12:
					return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, 12);

				// Sums 36 stats: twelve worlds each of story puzzle, story infinipuzzle and boss
				// battle time.
				case StatType.SecondsElapsedSinceFirstBlockShotInStoryMode:
					return	Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12) +

						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12) +

						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12);

				// Sums the per-world reset counters for story puzzles across all twelve worlds.
				case StatType.TotalResetsBeforeSolvingInStoryModePuzzle:
					return	Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld5) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld6) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld7) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld8) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11) +
						Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12);

				// Adds the current consecutive counters for the included handicap levels; the
				// 2-or-3 variants leave out level 1.
				case StatType.ConsecutiveRoundPlaysUsingHandicapLevel1or2or3:
					return Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel1) +
						Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel2) +
						Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel3);

				case StatType.ConsecutiveRoundPlaysUsingHandicapLevel2or3:
					return Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel2) +
						Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel3);

				case StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3:
					return Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel1) +
						Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel2) +
						Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel3);

				case StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3:
					return Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel2) +
						Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel3);

				// Matches made divided by the number of streak-ending events. Example: 50 made, 8
				// missed and 2 losses give 50 / 10 = 5, truncated as integer division.
				case StatType.HeartbeatAverageStreak:
				{
					var missedHeartbeat = Get(StatType.HeartbeatMatchMissed);
					var lossesHeartbeat = Get(StatType.TotalMatchLossesHeartbeat);
					// Guards against a zero divisor; with no misses or losses the result is 0 even
					// if matches were made.
					if (missedHeartbeat + lossesHeartbeat == 0) return 0;
					return Get(StatType.HeartbeatMatchMade) / (missedHeartbeat + lossesHeartbeat);
				}

				case StatType.MarathonAverageStreak:
				{
					var missedMarathon = Get(StatType.MarathonMatchMissed);
					var lossesMarathon = Get(StatType.TotalMatchLossesMarathon);
					if (missedMarathon + lossesMarathon == 0) return 0;
					return Get(StatType.MarathonMatchMade) / (missedMarathon + lossesMarathon);
				}

				// Unlike Heartbeat and Marathon, the second term is the total Freeplay rounds
				// played rather than a loss count; Elimination below does the same with its
				// rounds.
				case StatType.FreeplayAverageStreak:
				{
					var missedFreeplay = Get(StatType.FreeplayMatchMissed);
					var lossesFreeplay = Get(StatType.TotalRoundsFreeplayPlayed);
					if (missedFreeplay + lossesFreeplay == 0) return 0;
					return Get(StatType.FreeplayMatchMade) / (missedFreeplay + lossesFreeplay);
				}

				case StatType.EliminationAverageStreak:
				{
					var missedElimination = Get(StatType.EliminationMatchMissed);
					var lossesElimination = Get(StatType.TotalRoundsEliminationPlayed);
					if (missedElimination + lossesElimination == 0) return 0;
					return Get(StatType.EliminationMatchMade) / (missedElimination + lossesElimination);
				}

				// Picks the mode with the most recorded seconds and returns its ModeType value as
				// an int.
				case StatType.FavoriteMode:
				{
					// Index order fixes the mapping in the switch below: 0 Heartbeat, 1 Marathon,
					// 2 Infinipuzzle, 3 PuzzleRace, 4 TugOfWar, 5 Freeplay plus Elimination, 6 all
					// story puzzle, boss and infinipuzzle worlds, 7 PracticePuzzle. A new entry
					// needs a matching case.
					var modes = new int[]
					{
						Get(StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat),
						Get(StatType.SecondsElapsedSinceFirstBlockShotInMarathon),
						Get(StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle),
						Get(StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace),
						Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar),
						Get(StatType.SecondsElapsedSinceFirstBlockShotInFreeplay) +
								Get(StatType.SecondsElapsedSinceFirstBlockShotInElimination),
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12),
						Get(StatType.SecondsElapsedSinceFirstBlockShotInPracticePuzzle)
					};

					// Starting at 0 means a mode with no time can never be chosen; if every total
					// is 0, id stays -1.
					int most = 0;
					int id = -1;
					for (int i = 0; i < modes.Length; i++)
					{
						// Strict less-than keeps the earlier index on ties: Heartbeat and Puzzle
						// Race both at 300 seconds yields Heartbeat.
						if (most < modes[i])
						{
							most = modes[i];
							id = i;
						}
					}

					// Freeplay time here already includes Elimination, and the story entry covers
					// puzzle, boss and infinipuzzle worlds.
					switch (id)
					{
						case 0: return (int) ModeType.Heartbeat;
						case 1: return (int) ModeType.Marathon;
						case 2: return (int) ModeType.InfinitePuzzle;
						case 3: return (int) ModeType.PuzzleRace;
						case 4: return (int) ModeType.TugOfWar;
						case 5: return (int) ModeType.Freeplay;
						case 6: return (int) ModeType.StandardStoryPuzzle;
						case 7: return (int) ModeType.PracticePuzzle;
						// Reached when no mode has any time; Get receives -1, which it treats like
						// an unmatched stat and falls back to the stored slot with a warning.
						default: return -1;
					}
				}

				// Only Marathon, Heartbeat, Freeplay and Elimination wildcard counters are summed.
				case StatType.TotalWildcardsSmashed:
					return Get(StatType.MarathonWildcardSmashed) +
						Get(StatType.HeartbeatWildcardSmashed) +
						Get(StatType.FreeplayWildcardSmashed) +
						Get(StatType.EliminationWildcardSmashed);

				// Returns the puzzle value stored for the world with the fewest attempts, or -1
				// when none is set.
				case StatType.EasiestOverallPuzzle:
					return GetEasiestLevel();

				// Returns the puzzle value stored for the world with the most attempts, or -1 when
				// all are 0.
				case StatType.HardestOverallPuzzle:
					return GetHardestLevel();

				// No braces, so the variables declared in this section are in scope for the whole
				// switch block and no other section may declare the same names.
				case StatType.OverallAverageTimePerPuzzle:
					// Each call uses the one-based world number; worlds before the furthest one
					// count as fully cleared and later worlds as 0.
					var numberOfLevelsClearedInWorld1 = CalculateNumberOfLevelsClearedInWorld(1);
					var numberOfLevelsClearedInWorld2 = CalculateNumberOfLevelsClearedInWorld(2);
					var numberOfLevelsClearedInWorld3 = CalculateNumberOfLevelsClearedInWorld(3);
					var numberOfLevelsClearedInWorld4 = CalculateNumberOfLevelsClearedInWorld(4);
					var numberOfLevelsClearedInWorld5 = CalculateNumberOfLevelsClearedInWorld(5);
					var numberOfLevelsClearedInWorld6 = CalculateNumberOfLevelsClearedInWorld(6);
					var numberOfLevelsClearedInWorld7 = CalculateNumberOfLevelsClearedInWorld(7);
					var numberOfLevelsClearedInWorld8 = CalculateNumberOfLevelsClearedInWorld(8);
					var numberOfLevelsClearedInWorld9 = CalculateNumberOfLevelsClearedInWorld(9);
					var numberOfLevelsClearedInWorld10 = CalculateNumberOfLevelsClearedInWorld(10);
					var numberOfLevelsClearedInWorld11 = CalculateNumberOfLevelsClearedInWorld(11);
					var numberOfLevelsClearedInWorld12 = CalculateNumberOfLevelsClearedInWorld(12);

					var totalLevelsCleared =
						numberOfLevelsClearedInWorld1 +
						numberOfLevelsClearedInWorld2 +
						numberOfLevelsClearedInWorld3 +
						numberOfLevelsClearedInWorld4 +
						numberOfLevelsClearedInWorld5 +
						numberOfLevelsClearedInWorld6 +
						numberOfLevelsClearedInWorld7 +
						numberOfLevelsClearedInWorld8 +
						numberOfLevelsClearedInWorld9 +
						numberOfLevelsClearedInWorld10 +
						numberOfLevelsClearedInWorld11 +
						numberOfLevelsClearedInWorld12;
					
					// Only story puzzle time is summed; story infinipuzzle and boss battle seconds
					// are left out of this average.
					var totalTime =
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12);

					// No cleared levels returns 0 instead of dividing; otherwise integer division
					// truncates the average seconds per level.
					if (totalLevelsCleared <= 0)
					{
						return 0;
					}
					return totalTime / totalLevelsCleared;

				// Puzzle Race seconds divided by rounds played, truncated; 0 when no rounds are
				// recorded.
				case StatType.AverageTimePerPuzzlePuzzleRace:
				{
					var roundsPlayed = Get(StatType.TotalRoundsPuzzleRacePlayed);
					if (roundsPlayed <= 0)
					{
						return 0;
					}
					return Get(StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace) / roundsPlayed;
				}

				// The modifier helpers return a ConfigurationModifier cast to int, with None when
				// no modifier has a count above 0.
				case StatType.PuzzleRaceFavoriteModifier:
					return GetPuzzleRaceFavoriteModifier();

				case StatType.PuzzleRaceBestModifier:
					return GetPuzzleRaceBestModifier();

				case StatType.PuzzleRaceWorstModifier:
					return GetPuzzleRaceWorstModifier();

				case StatType.InfinipuzzleFavoriteModifier:
					return GetInfinipuzzleFavoriteModifier();

				case StatType.InfinipuzzleBestModifier:
					return GetInfinipuzzleBestModifier();

				// Battle is computed as Elimination plus Freeplay throughout the following cases.
				case StatType.SecondsElapsedSinceFirstBlockShotInBattle:
					return Get(StatType.SecondsElapsedSinceFirstBlockShotInElimination) +
						Get(StatType.SecondsElapsedSinceFirstBlockShotInFreeplay);

				case StatType.TotalGamesBattlePlayed:
					return Get(StatType.TotalGamesEliminationPlayed) +
						Get(StatType.TotalGamesFreeplayPlayed);

				// Combined wins over combined games with integer division, so the result is
				// truncated toward zero; 0 when no games are recorded.
				case StatType.BattleGameWinPercentage:
				{
					var gamesPlayed = Get(StatType.TotalGamesEliminationPlayed) +
						Get(StatType.TotalGamesFreeplayPlayed);
					var gamesWon = Get(StatType.TotalMatchVictoriesElimination) +
						Get(StatType.TotalMatchVictoriesFreeplay);
					
					if (gamesPlayed <= 0)
					{
						return 0;
					}
					return gamesWon / gamesPlayed;
				}

				case StatType.BattleBlockSmashed:
					return Get(StatType.EliminationBlockSmashed) +
						Get(StatType.FreeplayBlockSmashed);

				case StatType.BattleWildcardsSmashed:
					return Get(StatType.EliminationWildcardSmashed) +
						Get(StatType.FreeplayWildcardSmashed);

				case StatType.BattleMatchMade:
					return Get(StatType.EliminationMatchMade) +
						Get(StatType.FreeplayMatchMade);

				case StatType.BattleMatchMissed:
					return Get(StatType.EliminationMatchMissed) +
						Get(StatType.FreeplayMatchMissed);

				// The better of the two best streaks, not their sum.
				case StatType.BestBattleTripletStreak:
					return Math.Max
					(
						Get(StatType.BestEliminationTripletStreak),
						Get(StatType.BestFreeplayTripletStreak)
					);

				// The divisor adds Elimination rounds to Freeplay games, while
				// FreeplayAverageStreak uses Freeplay rounds; results from the two cases are not
				// built from the same counts.
				case StatType.BattleAverageStreak:
				{
					var missedFreeplay = Get(StatType.EliminationMatchMissed) +
						Get(StatType.FreeplayMatchMissed);
					var lossesFreeplay = Get(StatType.TotalRoundsEliminationPlayed) +
						Get(StatType.TotalGamesFreeplayPlayed);

					if (missedFreeplay + lossesFreeplay == 0)
					{
						return 0;
					}
					var made = Get(StatType.EliminationMatchMade) +
						Get(StatType.FreeplayMatchMade);
					return made / (missedFreeplay + lossesFreeplay);
				}

				// Both values come from derived Battle stats that Get lists explicitly; the
				// integer division truncates, so fewer blocks than seconds returns 0.
				case StatType.BattleBlocksPerSecond:
				{
					var smashed = Get(StatType.BattleBlockSmashed);
					var seconds = Get(StatType.SecondsElapsedSinceFirstBlockShotInBattle);
					
					if (seconds <= 0)
					{
						return 0;
					}
					return smashed / seconds;
				}

				// Tug of War seconds divided by total segments cleared, truncated; 0 when nothing
				// has been cleared.
				case StatType.AverageSecondsPerSegmentTugOfWar:
				{
					var roundsCleared = Get(StatType.TotalTugOfWarSegmentsCleared);
					var seconds = Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar);

					if (roundsCleared <= 0)
					{
						return 0;
					}
					return seconds / roundsCleared;
				}

				// Average time per Tug of War game, converted from seconds to deciseconds.
				case StatType.AverageDecisecondsElapsedSinceFirstBlockShotInTugOfWar:
				{
					var gamesPlayed = Get(StatType.TotalGamesTugOfWarPlayed);
					// Multiplying by 10 turns seconds into deciseconds before dividing.
					var seconds = Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar) * 10;

					if (gamesPlayed <= 0)
					{
						return 0;
					}
					// Float division then truncation: 125 seconds over 4 games gives 1250 / 4 =
					// 312.5, returned as 312.
					return (int)((float)seconds / gamesPlayed);
				}

				// Read from a static property of another class, not from this tracker's arrays, so
				// it is never stored, merged or reset here.
				case StatType.CurrentPracticePuzzleDifficulty:
					return PracticePuzzleDifficultySelectionMenu.DifficultyIndex;
			}
			// Signals to Get that this stat has no computed form; Get then logs a warning and
			// returns the stored slot.
			return -1;
		}

		/// <summary>
		/// Reads one stat. Derived stats are computed by GetCompletStat; all others, and derived
		/// stats that compute -1, return the stored slot. A StatType value outside the array's
		/// length throws IndexOutOfRangeException.
		/// </summary>
		public int Get(StatType stat)
		{
			int index = (int) stat;
			// Uses the raw enum integer, so the range check depends on StatType's declaration
			// order.
			bool isComplexStat = index >= FirstComplexStat && index <= LastComplexStat;

			if (!isComplexStat)
			{
				// These derived stats lie outside 18..136; without this list Get would skip
				// GetCompletStat and return their raw slot, which nothing here writes for them.
				switch (stat)
				{
					case StatType.FavoriteMode:
					case StatType.OverallAverageTimePerPuzzle:
					case StatType.EasiestOverallPuzzle:
					case StatType.HardestOverallPuzzle:
					case StatType.AverageTimePerPuzzlePuzzleRace:
					case StatType.SecondsElapsedSinceFirstBlockShotInBattle:
					case StatType.TotalGamesBattlePlayed:
					case StatType.BattleGameWinPercentage:
					case StatType.BattleBlockSmashed:
					case StatType.BattleWildcardsSmashed:
					case StatType.BattleMatchMade:
					case StatType.BattleMatchMissed:
					case StatType.BestBattleTripletStreak:
					case StatType.BattleAverageStreak:
					case StatType.BattleBlocksPerSecond:
					case StatType.AverageSecondsPerSegmentTugOfWar:
					case StatType.AverageDecisecondsElapsedSinceFirstBlockShotInTugOfWar:
					case StatType.InfinipuzzleFavoriteModifier:
					case StatType.PuzzleRaceFavoriteModifier:
					case StatType.PuzzleRaceWorstModifier:
					case StatType.PuzzleRaceBestModifier:
					case StatType.InfinipuzzleBestModifier:
					case StatType.MaxWinsPuzzleRaceRoundPlaysUsingModifiers:
					case StatType.MaxInfinipuzzleScoreInRoundUsingModifiers:
					case StatType.CurrentPracticePuzzleDifficulty:
						isComplexStat = true;
						break;
				}
			}

			// Derived values are recomputed on every read and never cached in the array.
			if (isComplexStat)
			{
				var globalStat = GetCompletStat(stat);
				// A valid computed value returns here; -1 falls through, including a derived stat
				// that truly computes -1, such as FavoriteMode when no mode has any time.
				if (globalStat != -1) return globalStat;
				// The warning is logged on every such read, and the stored slot is returned in
				// place of a computed value.
				Trace.Log(TraceLevel.Warning, TraceComponent.Profile, "Unexpected complex stat! {0}", stat);
			}
			
			// The stored value is read directly.
			return stats[index];
		}
		
		/// <summary>
		/// Try to get the values of a stat
		/// Negative values represent a real negative, where a value of 0 represents that the stat has no value
		/// </summary>
		/// <param name="stat"></param>
		/// <param name="value"></param>
		/// <param name="delta"></param>
		/// <returns>True if the value is meaningful</returns>
		public bool TryGet(StatType stat, out int value, out int delta)
		{
			// Value comes from Get, so derived stats are computed while the starting value is read
			// from the slot directly.
			value = Get(stat);
			// Delta is the change since the last Set, Reset, MarkAsLatest or SetDelta for this
			// slot.
			delta = value - startingValues[(int)stat];

			bool isLowerIsBetter = false;

			// Linear scan over the 41 lower-is-better entries on every call.
			for(int i=0; i<LowerIsBetterStats.Length; i++)
			{
				if(stat == LowerIsBetterStats[i])
				{
					isLowerIsBetter = true;
					break;
				}
			}

			if(isLowerIsBetter)
			{
				// For lower-is-better stats only int.MaxValue, the seed and reset value, counts as
				// unset; any smaller value, including 0 or a negative, is meaningful.
				return value < int.MaxValue;
			}
			// For every other stat only a positive value counts as meaningful; 0 and negative
			// values return false.
			return value > 0;
		}

		/// <summary>
		/// Writes an authoritative value: both arrays are set, so the stat's pending delta becomes
		/// 0. Merge relies on this and then rebuilds the delta with Add or SetDelta.
		/// </summary>
		public void Set(StatType stat, int value)
		{
			stats[(int)stat] = value;
			// Clearing the delta is what separates Set from Add; a caller that wants the change to
			// be counted as a delta must use Add or Increment.
			startingValues[(int)stat] = value;

			// Achievement checks are skipped during Merge, so merged values alone do not trigger
			// them.
			if(!IsMerging)
			{
				AchievementTracker.TryClearAchievement(this, stat);
			}

			// Raised after the achievement check; Add raises first and checks second.
			OnStatIncremented(stat);
		}

		/// <summary>
		/// Gets the amount that a stat has changed since the last time the server updated that stat
		/// </summary>
		/// <param name="stat"></param>
		/// <returns></returns>
		public int GetDelta(StatType stat)
		{
			// Uses Get, so for a derived stat the result is the computed value minus whatever sits
			// in that slot's starting value.
			return Get(stat) - startingValues[(int)stat];
		}

		/// <summary>
		/// Sets the delta of a stat, without affecting that stat's current value
		/// </summary>
		/// <param name="stat"></param>
		/// <param name="delta"></param>
		public void SetDelta(StatType stat, int delta)
		{
			// Moves the starting value so the current value is unchanged and GetDelta returns the
			// given delta. Example: value 40 and delta 5 give a starting value of 35.
			startingValues[(int)stat] = Get(stat) - delta;
		}

		/// <summary>
		/// Used for "with the minimum amount of X" like "smashed with the minimum amount of moves", and "with the fastest time"
		/// </summary>
		/// <param name="stat"></param>
		/// <param name="value"></param>
		/// <returns>True if the new value was lower than the old one</returns>
		public bool TrySetMin(StatType stat, int value)
		{
			// Strict comparison: an equal value is not an improvement and returns false with no
			// event. Only the value slot is written, so the improvement shows as a negative delta.
			// Example: an unset stat at int.MaxValue and a value of 73 stores 73 and returns true.
			if(Get(stat) > value)
			{
				// Writes the array directly rather than through Set, so the starting value is
				// kept.
				stats[(int)stat] = value;
				
				if(!IsMerging)
				{
					AchievementTracker.TryClearAchievement(this, stat);
				}

				OnStatIncremented(stat);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Used for "with the maximum amount of X" like "the best score" or "the longest streak"
		/// </summary>
		/// <param name="stat"></param>
		/// <param name="value"></param>
		/// <returns>True if the new value was higher than the old one</returns>
		public bool TrySetMax(StatType stat, int value)
		{
			// Strict comparison against the current value; equal values do not update. Example: a
			// best of 0 and a value of 12 stores 12, raises the event and returns true.
			if (Get(stat) < value)
			{
				stats[(int) stat] = value;
				
				if(!IsMerging)
				{
					AchievementTracker.TryClearAchievement(this, stat);
				}

				OnStatIncremented(stat);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Adds to the current value and keeps the starting value, so the amount is counted as
		/// delta. Merge uses this to put the target's pending delta back on top of the source
		/// value.
		/// </summary>
		public void Add(StatType stat, int amount)
		{
			// A zero amount returns early, so no event fires and HasChanges is not set.
			if (amount == 0) return;
			var result = Get(stat) + amount;
			stats[(int) stat] = result;

			// The event is raised before the achievement check, the reverse of Set and
			// TrySetMin/TrySetMax.
			OnStatIncremented(stat);
			if(!IsMerging)
			{
				AchievementTracker.TryClearAchievement(this, stat);
			}
		}
		
		/// <summary>
		/// Adds 1 to each listed stat in order; the same stat listed twice is incremented twice.
		/// </summary>
		public void Increment(params StatType[] statsToIncrement)
		{
			for (int i = 0; i < statsToIncrement.Length; i++)
			{
				var stat = statsToIncrement[i];
				// StatType.None entries are skipped, so callers can pass None for a stat that does
				// not apply.
				if (stat != StatType.None)
				{
					// Increments the raw slot directly, not through Get, so a derived stat passed
					// here changes only its stored slot.
					stats[(int) stat]++;
						
					// Raised before the best-score update below, so listeners see the round score
					// change first.
					OnStatIncremented(stat);
					switch (stat)
					{
						case StatType.HeartbeatScoreInRound: 
						case StatType.MarathonScoreInRound:
						case StatType.InfinipuzzleScoreInRound:
							// Score stats keep their best current during the round, not only at
							// round end: the best sits 35 values later. Example: a Heartbeat score
							// rising from 41 to 42 with a best of 40 sets the best to 42 and
							// raises a second event.
							TrySetMax((StatType)((int)stat + RoundStats.Length), Get(stat));
							break;
					}
					if(!IsMerging)
					{
						AchievementTracker.TryClearAchievement(this, stat);
					}
				}
			}
		}
		
		/// <summary>
		/// Clears each listed stat in both arrays, so its delta becomes 0 as well. Reset raises no
		/// event and does not set HasChanges except through the TrySetMax calls below.
		/// </summary>
		public void Reset(params StatType[] statsToReset)
		{
			for (int i = 0; i < statsToReset.Length; i++)
			{
				var stat = statsToReset[i];
				// StatType.None is skipped, matching Increment.
				if (stat == StatType.None) continue;

				//if we are about to reset a triplet streak, check to see if this is a greater triplet streak than
				//the one we have recorded
				if (stat == StatType.HeartbeatTripletStreak)
				{
					// Before a triplet streak is cleared its value is rolled into the matching
					// best stat, so a streak is not lost when the round or match resets it.
					TrySetMax(StatType.BestHeartbeatTripletStreak, Get(StatType.HeartbeatTripletStreak));
				}
				else if (stat == StatType.FreeplayTripletStreak)
				{
					TrySetMax(StatType.BestFreeplayTripletStreak, Get(StatType.FreeplayTripletStreak));
				}
				else if (stat == StatType.MarathonTripletStreak)
				{
					TrySetMax(StatType.BestMarathonTripletStreak, Get(StatType.MarathonTripletStreak));
				}
				else if (stat == StatType.EliminationTripletStreak)
				{
					TrySetMax(StatType.BestEliminationTripletStreak, Get(StatType.EliminationTripletStreak));
				}
				else if (stat == StatType.HeartbeatTripletStreakBeforeMismatch)
				{
					TrySetMax(StatType.BestHeartbeatTripletStreakBeforeMismatch, Get(StatType.HeartbeatTripletStreakBeforeMismatch));
				}
				else if (stat == StatType.MarathonTripletStreakBeforeMismatch)
				{
					TrySetMax(StatType.BestMarathonTripletStreakBeforeMismatch, Get(StatType.MarathonTripletStreakBeforeMismatch));
				}

				// Stats matched here go back to int.MaxValue so a later TrySetMin can record any
				// real value; every other stat goes to 0. This list is separate from
				// LowerIsBetterStats.
				if (stat == StatType.FastestTimeToCompletePuzzleInSession
					|| stat == StatType.FirstRoundWonInSession
					|| stat == StatType.PlaceInSession
					|| stat == StatType.DateWorld1Started
					|| stat == StatType.DateWorld2Started
					|| stat == StatType.DateWorld3Started
					|| stat == StatType.DateWorld4Started
					|| stat == StatType.DateWorld5Started
					|| stat == StatType.DateWorld6Started
					|| stat == StatType.DateWorld7Started
					|| stat == StatType.DateWorld8Started
					|| stat == StatType.DateWorld9Started
					|| stat == StatType.DateWorld10Started
					|| stat == StatType.DateWorld11Started
					|| stat == StatType.DateWorld12Started
					|| stat == StatType.DateWorld1Completed
					|| stat == StatType.DateWorld2Completed
					|| stat == StatType.DateWorld3Completed
					|| stat == StatType.DateWorld4Completed
					|| stat == StatType.DateWorld5Completed
					|| stat == StatType.DateWorld6Completed
					|| stat == StatType.DateWorld7Completed
					|| stat == StatType.DateWorld8Completed
					|| stat == StatType.DateWorld9Completed
					|| stat == StatType.DateWorld10Completed
					|| stat == StatType.DateWorld11Completed
					|| stat == StatType.DateWorld12Completed
					|| stat == StatType.EasiestWorld1PuzzleAttempts
					|| stat == StatType.EasiestWorld2PuzzleAttempts
					|| stat == StatType.EasiestWorld3PuzzleAttempts
					|| stat == StatType.EasiestWorld4PuzzleAttempts
					|| stat == StatType.EasiestWorld5PuzzleAttempts
					|| stat == StatType.EasiestWorld6PuzzleAttempts
					|| stat == StatType.EasiestWorld7PuzzleAttempts
					|| stat == StatType.EasiestWorld8PuzzleAttempts
					|| stat == StatType.EasiestWorld9PuzzleAttempts
					|| stat == StatType.EasiestWorld10PuzzleAttempts
					|| stat == StatType.EasiestWorld11PuzzleAttempts
					|| stat == StatType.EasiestWorld12PuzzleAttempts
					|| stat == StatType.ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar)
				{
					// Both arrays get int.MaxValue, so the delta is 0 and TryGet reports the stat
					// as unset.
					stats[(int) stat] = int.MaxValue;
					startingValues[(int)stat] = int.MaxValue;
				}
				else
				{
					// Both arrays go to 0, so the stat has no value and no pending delta.
					stats[(int) stat] = 0;
					startingValues[(int)stat] = 0;
				}
			}
		}
		
		/// <summary>
		/// Used after a lifelong stats reset
		/// </summary>
		public void ResetAll()
		{
			// Sync time is cleared together with the stats, so the next Merge copies the source's
			// sync time.
			DateLastSynced = 0;

			// Zeroes every slot in both arrays, so no stat has a pending delta afterwards.
			for (int i=0; i<stats.Length; i++)
			{
				stats[i] = 0;
				startingValues[i] = 0;
			}

			// Same seeding as the constructor, so a fully reset tracker behaves like a new one for
			// lower-is-better stats.
			foreach(StatType stat in LowerIsBetterStats)
			{
				stats[(int)stat] = int.MaxValue;
				startingValues[(int)stat] = int.MaxValue;
			}
		}
		
        /// <summary>
        /// True once any tracked play time exists; the total is computed through Get.
        /// </summary>
        public bool HasPlayed()
        {
            return Get(StatType.TotalPlayTimeInSeconds) > 0;
        }

        /// <summary>
        /// Each mode is judged by its own seconds-played stat being above 0.
        /// </summary>
        public bool HasPlayed(ModeType mode)
        {
            switch (mode)
            {
                // Freeplay reads the Battle total, which includes Elimination time, so Elimination
                // play alone also makes this true.
                case ModeType.Freeplay:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInBattle) > 0;
                case ModeType.Marathon:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInMarathon) > 0;
                // Uses the story total, which covers puzzle, infinipuzzle and boss battle worlds.
                case ModeType.StandardStoryPuzzle:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryMode) > 0;
                case ModeType.Elimination:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInElimination) > 0;
                case ModeType.Heartbeat:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat) > 0;
                case ModeType.PuzzleRace:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace) > 0;
                case ModeType.TugOfWar:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar) > 0;
                case ModeType.InfinitePuzzle:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle) > 0;
                // Any mode not listed, such as PracticePuzzle, throws instead of returning false.
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
            }
        }

        /// <summary>
        /// World is one-based: world 1 reads the first entry, and 0 or values above 12 throw
        /// IndexOutOfRangeException.
        /// </summary>
        public bool HasPlayedStory(int world)
        {
            // This local array hides the int[] stats field inside this method; only story puzzle
            // time is checked, not infinipuzzle or boss battle time.
            StatType[] stats = new StatType[]
            {
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12
            };

            // Converts the one-based world to a zero-based array index.
            int index = world - 1;
            return Get(stats[index]) > 0;
        }


        /// <summary>
        /// A stat counts as delta-based when its enum value is in the additive range checked by
        /// IsAdditiveStat.
        /// </summary>
        public bool ShouldIncludeDelta(StatType stat)
		{
			return IsAdditiveStat(stat);
		}

		/// <summary>
		/// Cleared by ResetAll and copied from the source tracker at the end of Merge.
		/// </summary>
		public uint DateLastSynced { get; set; }
		/// <summary>
		/// Overwritten with the source tracker's Id at the end of Merge.
		/// </summary>
		public uint Id { get; set; }

		/// <summary>
		/// Set to true by OnStatIncremented whenever a stat changes outside a merge; nothing in
		/// this class sets it back to false.
		/// </summary>
		public bool HasChanges { get; set; }
		
		public float TimeSinceLastSave { get; set; }
		
		/// <summary>
		/// While true, writes still update the arrays but skip achievement checks, HasChanges and
		/// StatIncremented; Merge sets it on the target for the whole merge.
		/// </summary>
		public bool IsMerging { get; set; }

		/// <summary>
		/// Makes the current stats the latest ones
		/// </summary>
		public int[] MarkAsLatest()
		{
			// Returns each slot's delta and then makes the current values the new starting values,
			// so every delta reads 0 afterwards.
			int[] deltas = new int[startingValues.Length];
			for (int i = 0; i < startingValues.Length; i++)
			{
				// Delta is computed before the starting value is overwritten; swapping these two
				// lines would always return zeros.
				deltas[i] = stats[i] - startingValues[i];
				startingValues[i] = stats[i];
			}

			return deltas;
		}

		/// <summary>
		/// Sets each slot's delta back to exactly the saved value, measured from the current stats.
		/// Example: stats 10 and starting 4 gives a saved delta of 6 from MarkAsLatest; with stats
		/// still 10, restoring puts the starting value back to 4.
		/// </summary>
		public void RestoreDeltas(int[] deltas)
		{
			for (int i = 0; i < startingValues.Length; i++)
			{
				// The array must be at least as long as startingValues, or the loop throws
				// IndexOutOfRangeException.
				startingValues[i] = stats[i] - deltas[i];
			}
		}
			
		/// <summary>
		/// Stats whose enum values fall in 445..941 inclusive are treated as counters: Merge keeps
		/// the target's pending delta on top of the source value instead of taking the min or max.
		/// </summary>
		private static bool IsAdditiveStat(StatType stat)
		{
			int val = (int) stat;

			const int kMinAdditive = 445;
			const int kMaxAdditive = 941;

			// Both bounds are inclusive and compare the raw enum integer, so this depends on
			// StatType's declaration order.
			return val >= kMinAdditive && val <= kMaxAdditive;
		}

		/// <summary>
		/// Returns story progress in tenths of a percent; FurthestStoryLevelCompleted holds the
		/// world times 100 plus a zero-based level number.
		/// </summary>
		private int CalculatePercentComplete()
		{
			int furthestStoryLevelCompleted = Get(StatType.FurthestStoryLevelCompleted);
			// No recorded progress returns 0 instead of computing a negative level count.
			if (furthestStoryLevelCompleted == 0)
			{
				return 0;
			}

			//tl:dr: calculate which level you are on of the 360 total levels
			int totalLevelsCompleted = (furthestStoryLevelCompleted % 100 + 1) + (furthestStoryLevelCompleted / 100 - 1 ) * 30;
			// Skipped levels are removed from the count before it is compared with 360.
			totalLevelsCompleted -= Get(StatType.NumberOfSkippedLevels);
			
			//------------------
			//out of
			//------------------
			//there are 360 levels since there are 30 levels in each of the 12 worlds.
			float percentComplete = totalLevelsCompleted / 360f;
			
			//we multiply by 1000 to account for a floating point percent that needs to be converted to int
			float percent = percentComplete * 1000;
			
			// Truncates to int. Example: furthest 305 gives (5 + 1) + (3 - 1) * 30 = 66, minus 2
			// skipped is 64, 64 / 360 * 1000 = 177.7, returned as 177.
			return (int) percent;
		}

		/// <summary>
		/// Returns how many levels count as cleared in a one-based world, using the same world
		/// times 100 plus zero-based level encoding as CalculatePercentComplete.
		/// </summary>
		private int CalculateNumberOfLevelsClearedInWorld(int worldId)
		{
			var furthestStoryLevelCompleted = Get(StatType.FurthestStoryLevelCompleted);
			// Integer division takes the world, and the remainder plus one gives the one-based
			// level.
			int worldNumberSelectedFurthest = furthestStoryLevelCompleted / 100;
			int levelNumberSelectedFurthest = (furthestStoryLevelCompleted % 100) + 1;
			// Worlds before the furthest world count as fully cleared with a fixed count.
			if (worldNumberSelectedFurthest > worldId)
			{
				// World 11 gets 26 instead of 27.
				if (worldId == 11)
				{
					return 26;
				}

				return 27;
			}
			
			// Worlds after the furthest world count as 0, as does every world when nothing is
			// completed.
			if (worldNumberSelectedFurthest < worldId)
			{
				return 0;
			}

			// For the furthest world itself the one-based level is the count. Example: furthest
			// 305 gives 6 for world 3, 27 for world 2 and 0 for world 4.
			return levelNumberSelectedFurthest;
		}

		/// <summary>
		/// The two arrays are index-aligned: attempts[i] and worlds[i] belong to the same world.
		/// </summary>
		private int GetEasiestLevel()
		{
			StatType[] attempts =
			{
				StatType.EasiestWorld1PuzzleAttempts,
				StatType.EasiestWorld2PuzzleAttempts,
				StatType.EasiestWorld3PuzzleAttempts,
				StatType.EasiestWorld4PuzzleAttempts,
				StatType.EasiestWorld5PuzzleAttempts,
				StatType.EasiestWorld6PuzzleAttempts,
				StatType.EasiestWorld7PuzzleAttempts,
				StatType.EasiestWorld8PuzzleAttempts,
				StatType.EasiestWorld9PuzzleAttempts,
				StatType.EasiestWorld10PuzzleAttempts,
				StatType.EasiestWorld11PuzzleAttempts,
				StatType.EasiestWorld12PuzzleAttempts
			};

			StatType[] worlds =
			{
				StatType.EasiestWorld1Puzzle,
				StatType.EasiestWorld2Puzzle,
				StatType.EasiestWorld3Puzzle,
				StatType.EasiestWorld4Puzzle,
				StatType.EasiestWorld5Puzzle,
				StatType.EasiestWorld6Puzzle,
				StatType.EasiestWorld7Puzzle,
				StatType.EasiestWorld8Puzzle,
				StatType.EasiestWorld9Puzzle,
				StatType.EasiestWorld10Puzzle,
				StatType.EasiestWorld11Puzzle,
				StatType.EasiestWorld12Puzzle
			};

			// Starting at int.MaxValue means unset worlds, which hold int.MaxValue, can never be
			// picked.
			var min = Int32.MaxValue;
			var id = -1;

			for (var i = 0; i < attempts.Length; i++)
			{
				// Strict less-than keeps the earlier world on ties.
				if (Get(attempts[i]) < min)
				{
					min = Get(attempts[i]);
					id = Get(worlds[i]);
				}
			}

			// -1 when no world has a recorded attempt count; Get then returns the stored slot
			// instead.
			return id;
		}

		/// <summary>
		/// Mirrors GetEasiestLevel, picking the highest attempt count instead.
		/// </summary>
		private int GetHardestLevel()
		{
			StatType[] attempts =
			{
				StatType.HardestWorld1PuzzleAttempts,
				StatType.HardestWorld2PuzzleAttempts,
				StatType.HardestWorld3PuzzleAttempts,
				StatType.HardestWorld4PuzzleAttempts,
				StatType.HardestWorld5PuzzleAttempts,
				StatType.HardestWorld6PuzzleAttempts,
				StatType.HardestWorld7PuzzleAttempts,
				StatType.HardestWorld8PuzzleAttempts,
				StatType.HardestWorld9PuzzleAttempts,
				StatType.HardestWorld10PuzzleAttempts,
				StatType.HardestWorld11PuzzleAttempts,
				StatType.HardestWorld12PuzzleAttempts
			};

			StatType[] worlds =
			{
				StatType.HardestWorld1Puzzle,
				StatType.HardestWorld2Puzzle,
				StatType.HardestWorld3Puzzle,
				StatType.HardestWorld4Puzzle,
				StatType.HardestWorld5Puzzle,
				StatType.HardestWorld6Puzzle,
				StatType.HardestWorld7Puzzle,
				StatType.HardestWorld8Puzzle,
				StatType.HardestWorld9Puzzle,
				StatType.HardestWorld10Puzzle,
				StatType.HardestWorld11Puzzle,
				StatType.HardestWorld12Puzzle
			};

			// Starting at 0 means worlds with 0 attempts are never picked; if all are 0 the result
			// is -1.
			var max = 0;
			var id = -1;

			for (var i = 0; i < attempts.Length; i++)
			{
				// Strict greater-than keeps the earlier world on ties.
				if (Get(attempts[i]) > max)
				{
					max = Get(attempts[i]);
					id = Get(worlds[i]);
				}
			}

			return id;
		}

		/// <summary>
		/// Average story puzzle seconds per cleared level in one world, truncated; 0 when no levels
		/// count as cleared.
		/// </summary>
		private int GetAverageForWorld(StatType worldStat, int worldId)
		{
			var numberOfLevelsClearedInWorld = CalculateNumberOfLevelsClearedInWorld(worldId);
			if (numberOfLevelsClearedInWorld <= 0)
			{
				return 0;
			}
			
			return Get(worldStat) / numberOfLevelsClearedInWorld;
		}
		
		/// <summary>
		/// Picks the modifier with the most Puzzle Race rounds, counted as wins plus losses; the
		/// no-modifier stats are not considered.
		/// </summary>
		private int GetPuzzleRaceFavoriteModifier()
		{
			StatType[] winStats = new StatType[]
			{
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift
			};

			StatType[] lossStats = new StatType[]
			{
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingWildcards,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingShotBlockers,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingFloatingBlockers,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingDoubleShot,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingRepeatedColorLock,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingSprouts,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingColumnFlip,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingRowShift
			};

			// Index-aligned with winStats and lossStats: entry i of each array belongs to the same
			// modifier, so all three must change together.
			ConfigurationModifier[] configurations = new ConfigurationModifier[]
			{
				ConfigurationModifier.Wildcards,
				ConfigurationModifier.ShotBlockers,
				ConfigurationModifier.FloatingBlockers,
				ConfigurationModifier.DoubleShot,
				ConfigurationModifier.RepeatedColorLock,
				ConfigurationModifier.Sprouts,
				ConfigurationModifier.StaggeredBlockLock,
				ConfigurationModifier.ColumnFlip,
				ConfigurationModifier.SecondShotPassThrough,
				ConfigurationModifier.NoRepeatedColumns3,
				ConfigurationModifier.RowShift
			};

			// Stays None when every modifier has 0 rounds.
			ConfigurationModifier configWithMostGamesPlayed = ConfigurationModifier.None;
			int maxGamesPlayedWithConfig = 0;
			for (int i = 0; i < configurations.Length; i++)
			{
				int numGamesPlayedWithConfig = Get(winStats[i]) + Get(lossStats[i]);
				// Strict greater-than keeps the earlier modifier on ties.
				if (numGamesPlayedWithConfig > maxGamesPlayedWithConfig)
				{
					maxGamesPlayedWithConfig = numGamesPlayedWithConfig;
					configWithMostGamesPlayed = configurations[i];
				}
			}
			return (int)configWithMostGamesPlayed;
		}

		/// <summary>
		/// Picks the modifier with the most Puzzle Race round wins, with the same None default and
		/// earlier-wins tie rule.
		/// </summary>
		private int GetPuzzleRaceBestModifier()
		{
			StatType[] winStats = new StatType[]
			{
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
				StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift
			};

			ConfigurationModifier[] configurations = new ConfigurationModifier[]
			{
				ConfigurationModifier.Wildcards,
				ConfigurationModifier.ShotBlockers,
				ConfigurationModifier.FloatingBlockers,
				ConfigurationModifier.DoubleShot,
				ConfigurationModifier.RepeatedColorLock,
				ConfigurationModifier.Sprouts,
				ConfigurationModifier.StaggeredBlockLock,
				ConfigurationModifier.ColumnFlip,
				ConfigurationModifier.SecondShotPassThrough,
				ConfigurationModifier.NoRepeatedColumns3,
				ConfigurationModifier.RowShift
			};

			ConfigurationModifier configWithMostWins = ConfigurationModifier.None;
			int maxWinsWithConfig = 0;
			for (int i = 0; i < configurations.Length; i++)
			{
				int numWinsWithConfig = Get(winStats[i]);
				if (numWinsWithConfig > maxWinsWithConfig)
				{
					maxWinsWithConfig = numWinsWithConfig;
					configWithMostWins = configurations[i];
				}
			}
			return (int)configWithMostWins;
		}

		/// <summary>
		/// Picks the modifier with the most Puzzle Race round losses, with the same None default
		/// and earlier-wins tie rule.
		/// </summary>
		private int GetPuzzleRaceWorstModifier()
		{
			StatType[] lossStats = new StatType[]
			{
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingWildcards,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingShotBlockers,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingFloatingBlockers,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingDoubleShot,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingRepeatedColorLock,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingSprouts,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingColumnFlip,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
				StatType.TotalLossesPuzzleRaceRoundPlaysUsingRowShift
			};

			ConfigurationModifier[] configurations = new ConfigurationModifier[]
			{
				ConfigurationModifier.Wildcards,
				ConfigurationModifier.ShotBlockers,
				ConfigurationModifier.FloatingBlockers,
				ConfigurationModifier.DoubleShot,
				ConfigurationModifier.RepeatedColorLock,
				ConfigurationModifier.Sprouts,
				ConfigurationModifier.StaggeredBlockLock,
				ConfigurationModifier.ColumnFlip,
				ConfigurationModifier.SecondShotPassThrough,
				ConfigurationModifier.NoRepeatedColumns3,
				ConfigurationModifier.RowShift
			};

			ConfigurationModifier configWithMostLosses = ConfigurationModifier.None;
			int maxLossesWithConfig = 0;
			for (int i = 0; i < configurations.Length; i++)
			{
				int numLossesWithConfig = Get(lossStats[i]);
				if (numLossesWithConfig > maxLossesWithConfig)
				{
					maxLossesWithConfig = numLossesWithConfig;
					configWithMostLosses = configurations[i];
				}
			}
			return (int)configWithMostLosses;
		}

		/// <summary>
		/// Picks the modifier with the most Infinipuzzle round plays; None when all counts are 0.
		/// </summary>
		private int GetInfinipuzzleFavoriteModifier()
		{
			StatType[] runPlayStats = new StatType[]
			{
				StatType.TotalInfinipuzzleRoundPlaysUsingWildcards,
				StatType.TotalInfinipuzzleRoundPlaysUsingShotBlockers,
				StatType.TotalInfinipuzzleRoundPlaysUsingFloatingBlockers,
				StatType.TotalInfinipuzzleRoundPlaysUsingDoubleShot,
				StatType.TotalInfinipuzzleRoundPlaysUsingRepeatedColorLock,
				StatType.TotalInfinipuzzleRoundPlaysUsingSprouts,
				StatType.TotalInfinipuzzleRoundPlaysUsingStaggeredBlockLock,
				StatType.TotalInfinipuzzleRoundPlaysUsingColumnFlip,
				StatType.TotalInfinipuzzleRoundPlaysUsingSecondShotPassThrough,
				StatType.TotalInfinipuzzleRoundPlaysUsingNoRepeatedColumns3,
				StatType.TotalInfinipuzzleRoundPlaysUsingRowShift
			};

			ConfigurationModifier[] configurations = new ConfigurationModifier[]
			{
				ConfigurationModifier.Wildcards,
				ConfigurationModifier.ShotBlockers,
				ConfigurationModifier.FloatingBlockers,
				ConfigurationModifier.DoubleShot,
				ConfigurationModifier.RepeatedColorLock,
				ConfigurationModifier.Sprouts,
				ConfigurationModifier.StaggeredBlockLock,
				ConfigurationModifier.ColumnFlip,
				ConfigurationModifier.SecondShotPassThrough,
				ConfigurationModifier.NoRepeatedColumns3,
				ConfigurationModifier.RowShift
			};

			ConfigurationModifier modifierWithMostPlays = ConfigurationModifier.None;
			int maxPlaysWithModifier = 0;
			for (int i = 0; i < configurations.Length; i++)
			{
				int numPlays = Get(runPlayStats[i]);
				if (numPlays > maxPlaysWithModifier)
				{
					maxPlaysWithModifier = numPlays;
					modifierWithMostPlays = configurations[i];
				}
			}
			return (int)modifierWithMostPlays;
		}

		/// <summary>
		/// Picks the modifier with the highest best Infinipuzzle round score; None when every best
		/// is 0.
		/// </summary>
		private int GetInfinipuzzleBestModifier()
		{
			StatType[] runMaxScoreStats = new StatType[]
			{
				StatType.BestInfinipuzzleRoundUsingWildcards,
				StatType.BestInfinipuzzleRoundUsingShotBlockers,
				StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
				StatType.BestInfinipuzzleRoundUsingDoubleShot,
				StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
				StatType.BestInfinipuzzleRoundUsingSprouts,
				StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
				StatType.BestInfinipuzzleRoundUsingColumnFlip,
				StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
				StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
				StatType.BestInfinipuzzleRoundUsingRowShift
			};

			ConfigurationModifier[] configurations = new ConfigurationModifier[]
			{
				ConfigurationModifier.Wildcards,
				ConfigurationModifier.ShotBlockers,
				ConfigurationModifier.FloatingBlockers,
				ConfigurationModifier.DoubleShot,
				ConfigurationModifier.RepeatedColorLock,
				ConfigurationModifier.Sprouts,
				ConfigurationModifier.StaggeredBlockLock,
				ConfigurationModifier.ColumnFlip,
				ConfigurationModifier.SecondShotPassThrough,
				ConfigurationModifier.NoRepeatedColumns3,
				ConfigurationModifier.RowShift
			};

			ConfigurationModifier configWithMaxScore = ConfigurationModifier.None;
			int maxScoreWithConfig = 0;
			for (int i = 0; i < configurations.Length; i++)
			{
				// The value read per modifier is that modifier's best round score.
				int numLossesWithConfig = Get(runMaxScoreStats[i]);
				if (numLossesWithConfig > maxScoreWithConfig)
				{
					maxScoreWithConfig = numLossesWithConfig;
					configWithMaxScore = configurations[i];
				}
			}
			return (int)configWithMaxScore;
		}

		/// <summary>
		/// Largest 3-star practice victory count of any single world, with a floor of 0.
		/// </summary>
		private int CalculateMaxPracticePuzzleWinsAcrossWorlds()
		{
			StatType[] levelWins3Star = new StatType[]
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
				StatType.TotalPracticePuzzleWorld12Victories3Star
			};

			int maxVictories = 0;
			// Math.Max over all twelve worlds; an all-zero profile returns 0.
			for (int i = 0; i < levelWins3Star.Length; i++)
			{
				maxVictories = Math.Max(maxVictories, Get(levelWins3Star[i]));
			}
			
			return maxVictories;
		}
		
		/// <summary>
		/// Largest Puzzle Race match-win count under any single modifier, with a floor of 0.
		/// </summary>
		private int CalculateMaxPuzzleRaceWinsUsingModifiers()
		{
			StatType[] winStats = new StatType[]
			{
				StatType.TotalMatchWinsPuzzleRacePlaysUsingWildcards,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingShotBlockers,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingFloatingBlockers,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingDoubleShot,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingRepeatedColorLock,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingSprouts,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingStaggeredBlockLock,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingColumnFlip,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingSecondShotPassThrough,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingNoRepeatedColumns3,
				StatType.TotalMatchWinsPuzzleRacePlaysUsingRowShift
			};

			int maxWins = 0;
			for (int i = 0; i < winStats.Length; i++)
			{
				maxWins = Math.Max(maxWins, Get(winStats[i]));
			}

			return maxWins;
		}

		/// <summary>
		/// Largest best Infinipuzzle round score under any single modifier, with a floor of 0; the
		/// same stats as GetInfinipuzzleBestModifier, returning the score instead of the modifier.
		/// </summary>
		private int CalculateMaxInfinipuzzleScoreUsingModifiers()
		{
			StatType[] runMaxScoreStats = new StatType[]
			{
				StatType.BestInfinipuzzleRoundUsingWildcards,
				StatType.BestInfinipuzzleRoundUsingShotBlockers,
				StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
				StatType.BestInfinipuzzleRoundUsingDoubleShot,
				StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
				StatType.BestInfinipuzzleRoundUsingSprouts,
				StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
				StatType.BestInfinipuzzleRoundUsingColumnFlip,
				StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
				StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
				StatType.BestInfinipuzzleRoundUsingRowShift
			};

			int maxScore = 0;
			for (int i = 0; i < runMaxScoreStats.Length; i++)
			{
				maxScore = Math.Max(maxScore, Get(runMaxScoreStats[i]));
			}

			return maxScore;
		}

		/// <summary>
		/// Common tail of every write except Reset and ResetAll: marks the tracker changed and
		/// notifies listeners, both only outside a merge.
		/// </summary>
		private void OnStatIncremented(StatType stat)
		{
			if(!IsMerging)
			{
				HasChanges = true;
			}

			if (StatIncremented != null && !IsMerging)
			{
				// The shared event object is updated in place before each raise.
				statEvent.Stat = stat;
				StatIncremented(this, statEvent);
			}
		}
		
		/// <summary>
		/// Copies each match stat with Set on the target, so the target's deltas for these stats
		/// become 0 and its achievement checks and events run unless it is merging.
		/// </summary>
		public static void CopyMatchStats(IStatTracker from, IStatTracker to)
		{
			foreach (var stat in MatchStats)
			{
				to.Set(stat, from.Get(stat));
			}
		}

		/// <summary>
		/// Merges the source's persisted stats into the target. With setToLatest the target takes
		/// the source's deltas for additive stats; otherwise it keeps its own pending deltas on top
		/// of the source values.
		/// </summary>
		public static void Merge(IStatTracker from, IStatTracker to, bool setToLatest)
		{
			// Turns off achievement checks, HasChanges and events on the target for every Set and
			// Add below; it is cleared again only at the end of this method.
			to.IsMerging = true;

			for (int i = 0; i < PersistedStats.Length; i++)
			{
				var stat = PersistedStats[i];
				// Puzzle stats that are values in LinkedStats are skipped here; they are copied
				// only alongside their attempts key when that key improves.
				if (LinkedStats.ContainsValue(stat))
				{
					continue;
				}

				// Additive stats take the source value and then restore a delta.
				if (IsAdditiveStat(stat))
				{
					// Read before Set, because Set clears the target's delta.
					int toDelta = to.GetDelta(stat);
					int fromValue = from.Get(stat);

					//Assign the new value, and then add the difference
					to.Set(stat, fromValue);
					// Example: target value 50 with starting 45 (delta 5) and source value 60.
					// With setToLatest and a source delta of 2 the result is value 60, starting
					// 58.
					if (setToLatest)
					{
						int fromDeltaValue = from.GetDelta(stat);
						to.SetDelta(stat, fromDeltaValue);
					}
					else
					{
						// Without setToLatest the target's own delta is added back: 60 plus 5
						// gives 65 with starting 60, so delta 5 is still pending.
						to.Add(stat, toDelta);
					}
				}
				else
				{
					// Non-additive stats keep whichever value is better, using LowerIsBetterStats
					// to decide min or max.
					bool isLowerBetter = false;
					int j;
					for (j=0; j<LowerIsBetterStats.Length; j++)
					{
						if(LowerIsBetterStats[j] == stat)
						{
							isLowerBetter = true;
							break;
						}
					}

					// Both values are read before Set so the breakthrough test below compares
					// pre-merge values.
					int toValue = to.Get(stat);
					int fromValue = from.Get(stat);
					// Example: EasiestWorld2PuzzleAttempts at 5 on the target and 3 on the source
					// keeps 3, since it is lower-is-better; a HardestWorld attempts stat keeps the
					// larger value.
					var newValue = isLowerBetter ? Math.Min(toValue, fromValue) : Math.Max(toValue, fromValue);
					// Set leaves the merged value with a delta of 0.
					to.Set(stat, newValue);

					//If, upon merging, there was a "breakthrough" (very new best), then update its linked stat
					if (LinkedStats.ContainsKey(stat))
					{
						bool isBreakthrough = false;

						if(isLowerBetter)
						{
							// Only a strictly better source value counts; equal values leave the
							// linked stat as the target had it.
							isBreakthrough = fromValue < toValue;
						}
						else
						{
							isBreakthrough = fromValue > toValue;
						}

						// A breakthrough means the source holds the better attempts count, so the
						// puzzle stored with it is copied too, keeping the pair consistent.
						if (isBreakthrough)
						{
							var linkedStat = LinkedStats[stat];
							// Copied with Set, so the linked stat's delta is 0 on the target.
							to.Set(linkedStat, from.Get(linkedStat));
						}
					}
				}
			}

			// Same rules applied to PersistedStats2; the two loops must be kept in step by hand.
			for (int i = 0; i < PersistedStats2.Length; i++)
			{
				var stat = PersistedStats2[i];
				if (LinkedStats.ContainsValue(stat))
				{
					continue;
				}

				if (IsAdditiveStat(stat))
				{
					int toDelta = to.GetDelta(stat);
					int fromValue = from.Get(stat);

					//Assign the new value, and then add the difference
					to.Set(stat, fromValue);
					if (setToLatest)
					{
						int fromDeltaValue = from.GetDelta(stat);
						to.SetDelta(stat, fromDeltaValue);
					}
					else
					{
						to.Add(stat, toDelta);
					}
				}
				else
				{
					bool isLowerBetter = false;
					int j;
					for (j = 0; j < LowerIsBetterStats.Length; j++)
					{
						if (LowerIsBetterStats[j] == stat)
						{
							isLowerBetter = true;
							break;
						}
					}

					int toValue = to.Get(stat);
					int fromValue = from.Get(stat);
					var newValue = isLowerBetter ? Math.Min(toValue, fromValue) : Math.Max(toValue, fromValue);
					to.Set(stat, newValue);

					//If, upon merging, there was a "breakthrough" (very new best), then update its linked stat
					if (LinkedStats.ContainsKey(stat))
					{
						bool isBreakthrough = false;

						if (isLowerBetter)
						{
							isBreakthrough = fromValue < toValue;
						}
						else
						{
							isBreakthrough = fromValue > toValue;
						}

						if (isBreakthrough)
						{
							var linkedStat = LinkedStats[stat];
							to.Set(linkedStat, from.Get(linkedStat));
						}
					}
				}
			}


			// Sync time and Id are taken from the source after all stats are merged.
			to.DateLastSynced = from.DateLastSynced;
			to.Id = from.Id;

			// Re-enables achievement checks, HasChanges and events on the target; writes made from
			// here on are counted normally.
			to.IsMerging = false;
		}


		/// <summary>
		/// Set only in the constructor and may be null; ResetMatchStats is the only member here
		/// that reads it.
		/// </summary>
		public IPlayerProfile Profile { get; private set; }
		#endregion
	}
}
