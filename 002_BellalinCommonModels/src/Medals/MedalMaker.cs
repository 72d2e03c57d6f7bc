/*
 * Defines a fixed catalogue of medals and hands them out to players at the end of a session.
 * AwardMedals walks the static PossibleMedals table in order and skips any medal whose mode set or
 * minimum round count does not fit. It asks each remaining medal which players earn it and records
 * every award in the player's stats through GetStatForMedal and GetStatForMode.
 * ConvertToReadOnlyType then sorts each player's medals with MedalComparer and keeps at most
 * MaxNumberOfMedals of them. Some XP values are computed at award time from global state, the
 * practice puzzle difficulty index and the current match mode settings, so those are read when the
 * medal is evaluated.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Medals
{
    /// <summary>
    /// Only AwardMedals and ConvertToReadOnlyType are instance members; the medal table and the
    /// mapping helpers are static, so every instance shares the same medal objects.
    /// </summary>
    public class MedalMaker
    {
        /// <summary>
        /// Holds the eight modes that are neither story nor practice: five multiplayer modes plus
        /// the three arcade modes.
        /// </summary>
        private static readonly ModeType[] AllModes =
        {
            ModeType.Freeplay, ModeType.Elimination, ModeType.PuzzleRace,
            ModeType.TugOfWar, ModeType.PuzzleBossBattle, ModeType.Heartbeat, ModeType.InfinitePuzzle, ModeType.Marathon
        };

        /// <summary>
        /// Modes where placing medals (Winner, SecondPlace, ThirdPlace) and Marksman can be earned.
        /// </summary>
        private static readonly ModeType[] AllMultiplayer = 
        {
            ModeType.Freeplay, ModeType.Elimination, ModeType.PuzzleRace, ModeType.TugOfWar, ModeType.PuzzleBossBattle
        };

        /// <summary>
        /// Same as AllMultiplayer without Freeplay; gates the round, streak, shut-out and comeback
        /// medals.
        /// </summary>
        private static readonly ModeType[] AllRoundBased =
        {
            ModeType.Elimination, ModeType.PuzzleRace, ModeType.TugOfWar, ModeType.PuzzleBossBattle
        };

        /// <summary>
        /// Used only by TripletStreak, so that medal can come from Elimination or Freeplay.
        /// </summary>
        private static readonly ModeType[] AllNonPuzzle =
        {
            ModeType.Elimination,
            ModeType.Freeplay
        };

        /// <summary>
        /// Holds three modes, PuzzleRace, TugOfWar and PuzzleBossBattle, and gates only
        /// FastestFingers.
        /// </summary>
        private static readonly ModeType[] OnlyPuzzleRace =
        {
            ModeType.PuzzleRace, ModeType.TugOfWar, ModeType.PuzzleBossBattle
        };
        
        /// <summary>
        /// Gates LongestLifespan, which also needs at least one round (minimumRoundCount: 1).
        /// </summary>
        private static readonly ModeType[] OnlyElimination =
        {
            ModeType.Elimination
        };

        /// <summary>
        /// Gates Invincible, which checks zero deaths together with a current winning streak above
        /// zero.
        /// </summary>
        private static readonly ModeType[] OnlyFreeplay =
        {
            ModeType.Freeplay
        };

        private static readonly ModeType[] OnlyHeartbeat =
        {
            ModeType.Heartbeat
        };

        private static readonly ModeType[] OnlyMarathon =
        {
            ModeType.Marathon,
        };

        private static readonly ModeType[] OnlyInfinipuzzle =
        {
            ModeType.InfinitePuzzle
        };

        /// <summary>
        /// BoardCleared and BlockBreaker use this set; its three modes are exactly the cases
        /// ScoreForBoardCleared handles without throwing.
        /// </summary>
        private static readonly ModeType[] AllArcade =
        {
            ModeType.Marathon,
            ModeType.Heartbeat,
            ModeType.InfinitePuzzle
        };

        /// <summary>
        /// Gates NewHighScore and PuzzleSolved; their profile predicates then narrow further by the
        /// current level type.
        /// </summary>
        private static readonly ModeType[] StoryMode =
        {
            ModeType.StandardStoryPuzzle,
			ModeType.InfinitePuzzleStory
        };
        
        /// <summary>
        /// Gates the three practice puzzle medals, whose XP depends on the selected difficulty.
        /// </summary>
        private static readonly ModeType[] OnlyPracticePuzzles =
        {
            ModeType.PracticePuzzle
        };

        /// <summary>
        /// Built once when the type is first used, and AwardMedals evaluates entries in this order,
        /// which is also the order medals enter each player's list before sorting. Each entry takes
        /// an id, a display string, a fixed XP number or an XP callback, and its modes. ComeBack's
        /// two PointsBehindLeader checks, above 2 and below 4, admit only an integer value of 3,
        /// while EpicComeBack's above 3 starts at 4, so those ranges never overlap. The practice XP
        /// callbacks are lambdas, so difficulty is read when they run, not here.
        /// </summary>
        private static readonly IMedal[] PossibleMedals =
        {
            new CompoundMedal(
                ChallengeAndMedalId.Medal_Winner,
                StringId.WinnerMedal,
                300,
                AllMultiplayer,
                false,
                minimumRoundCount: 1,
                subMedals: new IMedal[]
                {
                    new AnonymousStatBasedMedal(StatType.PlaceInSession, 1, StatBasedMedal.ComparisonType.Equals),
                    new MinNumberOfPlayersRestriction(2),
                    new AnonymousStatBasedMedal(StatType.WinsInSession, 0, StatBasedMedal.ComparisonType.GreaterThan)
                }),

            new CompoundMedal(
                ChallengeAndMedalId.Medal_SecondPlace,
                StringId.SecondPlaceMedal,
                150,
                AllMultiplayer,
                false,
                minimumRoundCount: 1,
                subMedals: new IMedal[]
                {
                    new AnonymousStatBasedMedal(StatType.PlaceInSession, 2, StatBasedMedal.ComparisonType.Equals),
                    new MinNumberOfPlayersRestriction(2)
                }),

            new CompoundMedal(
                ChallengeAndMedalId.Medal_ThirdPlace,
                StringId.ThirdPlaceMedal,
                50,
                AllMultiplayer,
                false,
                minimumRoundCount: 1,
                subMedals: new IMedal[]
                {
                    new AnonymousStatBasedMedal(StatType.PlaceInSession, 3, StatBasedMedal.ComparisonType.Equals),
                    new MinNumberOfPlayersRestriction(3),
                }),

            new StatBasedMedal(
                ChallengeAndMedalId.Medal_FastestFingers,
                StringId.FastestFingersMedal,
                CalculateFastestFingersXp,
                OnlyPuzzleRace,
                true,
                StatType.FastestTimeToCompletePuzzleInSession,
                0,
                StatBasedMedal.ComparisonType.LessThan),

            new StatBasedMedal(
                ChallengeAndMedalId.Medal_FlawlessRound,
                StringId.FlawlessRoundMedal,
                CalculateFlawlessRoundXp,
                AllRoundBased,
                statTypeToCheck: StatType.FlawlessRoundInSession,
                valueToCompareTo: 0,
                comparisonType: StatBasedMedal.ComparisonType.GreaterThan),

            new StatBasedMedal(
                ChallengeAndMedalId.Medal_WinFirstRound,
                StringId.WinFirstRoundMedal,
                CalculateWinFirstRoundXp,
                AllRoundBased,
                zeroExperienceIsValid: true,
                statTypeToCheck: StatType.FirstRoundWonInSession,
                valueToCompareTo: 1,
                comparisonType: StatBasedMedal.ComparisonType.Equals),

            new StatBasedMedal(
                ChallengeAndMedalId.Medal_RubberBander,
                StringId.RubberBanderMedal,
                CalculateRubberBanderXp,
                AllRoundBased,
                statTypeToCheck: StatType.WinsWithRubberBandingAddedInSession,
                valueToCompareTo: 0,
                comparisonType: StatBasedMedal.ComparisonType.GreaterThan),

            new StatBasedMedal(
                ChallengeAndMedalId.Medal_WinningStreak,
                StringId.WinningStreakMedal,
                CalculateWinningStreakXp,
                AllRoundBased,
                statTypeToCheck: StatType.BestWinningStreakInSession,
                valueToCompareTo: 2,
                comparisonType: StatBasedMedal.ComparisonType.GreaterThan),

            new CompoundMedal(
                ChallengeAndMedalId.Medal_ShutOut,
                StringId.ShutOutMedal,
                CalculateShutOutXp,
                AllRoundBased,
                true,
                subMedals: new IMedal[]
                {
                    new AnonymousStatBasedMedal(StatType.LossesInSession, 0, StatBasedMedal.ComparisonType.Equals),
                    new AnonymousStatBasedMedal(StatType.WinsInSession, 0, StatBasedMedal.ComparisonType.GreaterThan)
                }),

            new CompoundMedal(
                ChallengeAndMedalId.Medal_Invincible, 
                StringId.InvincibleMedal,
                CalculateInvincibleXp, 
                OnlyFreeplay, 
                true,
                subMedals: new IMedal[]
                {
                    new AnonymousStatBasedMedal(StatType.DeathsInSession, 0, StatBasedMedal.ComparisonType.Equals), 
                    new AnonymousStatBasedMedal(StatType.CurrentWinningStreakInSession, 0, StatBasedMedal.ComparisonType.GreaterThan)
                }),

            new StatBasedMedal(
                ChallengeAndMedalId.Medal_TripletStreak,
                StringId.TripletStreakMedal,
                CalculateTripletStreakXp,
                AllNonPuzzle,
                statTypeToCheck: StatType.ConsecutiveMatchesInSession,
                valueToCompareTo: 19,
                comparisonType: StatBasedMedal.ComparisonType.GreaterThan),

            new CompoundMedal(
                ChallengeAndMedalId.Medal_ComeBack,
                StringId.ComeBackMedal,
                60,
                AllRoundBased,
                subMedals: new IMedal[]
                {
                    new AnonymousStatBasedMedal(StatType.PointsBehindLeader, 2, StatBasedMedal.ComparisonType.GreaterThan),
                    new AnonymousStatBasedMedal(StatType.PointsBehindLeader, 4, StatBasedMedal.ComparisonType.LessThan),
                    new AnonymousStatBasedMedal(StatType.PlaceInSession, 1, StatBasedMedal.ComparisonType.Equals),
                }),

            new CompoundMedal(
                ChallengeAndMedalId.Medal_EpicComeBack,
                StringId.EpicComeBackMedal,
                80,
                AllRoundBased,
                subMedals: new IMedal[]
                {
                    new AnonymousStatBasedMedal(StatType.PointsBehindLeader, 3, StatBasedMedal.ComparisonType.GreaterThan),
                    new AnonymousStatBasedMedal(StatType.PlaceInSession, 1, StatBasedMedal.ComparisonType.Equals),
                }),

            new CompoundMedal(
                ChallengeAndMedalId.Medal_Marksman,
                StringId.MarksmanMedal,
                25,
                AllMultiplayer,
                true,
                0,
                0,
                new IMedal[]
                {
                    new AnonymousStatBasedMedal(StatType.BlocksSmashedInSession, 29, StatBasedMedal.ComparisonType.GreaterThan),
                    new AnonymousStatBasedMedal(StatType.AccuracyInSession, 0, StatBasedMedal.ComparisonType.GreaterThan,
                        useInverseValueToCompareTo: true),
                }),

            new CompoundMedal(
                ChallengeAndMedalId.Medal_LongestLifespan,
                StringId.LongestLifespanMedal,
                20,
                OnlyElimination,
                true,
                minimumRoundCount: 1,
                subMedals: new IMedal[]
                {
                    new AnonymousStatBasedMedal(StatType.LongestTimeToBeDefeated, 0, StatBasedMedal.ComparisonType.GreaterThan),
                    new AnonymousStatBasedMedal(StatType.WinsInSession, 0, StatBasedMedal.ComparisonType.GreaterThan)
                }),

            new StatBasedMedal(
                ChallengeAndMedalId.Medal_BoardCleared,
                StringId.BoardClearedMedal,
                CalculateBoardClearedXp,
                AllArcade,
                statTypeToCheck: StatType.BoardEmptiedInSession,
                valueToCompareTo: 0,
                comparisonType: StatBasedMedal.ComparisonType.GreaterThan),

            new SessionBasedMedal(
	            ChallengeAndMedalId.Medal_NewHighScore,
	            StringId.NewHighScoreMedal,
	            100,
	            StoryMode,
	            IsCampaignOrInfiniteStoryMode),

			new SessionBasedMedal(
				ChallengeAndMedalId.Medal_PuzzleSolved,
				StringId.PuzzleSolvedMedal,
				500,
				StoryMode,
	            IsInfiniteStoryMode),

			new StatBasedMedal(
                ChallengeAndMedalId.Medal_BlockBreaker,
                StringId.BlockBreakerMedal,
                CalculateBlockBreakerXp,
                AllArcade,
                statTypeToCheck: StatType.BlocksSmashedInSession,
                valueToCompareTo: 29,
                comparisonType: StatBasedMedal.ComparisonType.GreaterThan),

            new SessionBasedMedal(
                ChallengeAndMedalId.Medal_PracticePuzzleSolved,
                StringId.PracticePuzzleSolved,
                () => PracticePuzzleExperience(),
                OnlyPracticePuzzles,
                profile => true),
            
            new SessionBasedMedal(
                ChallengeAndMedalId.Medal_PracticePuzzleSolvedFlawlessly,
                StringId.PracticePuzzleSolvedFlawlessly,
                () => PracticePuzzleFlawlessExperience(),
                OnlyPracticePuzzles,
                profile => profile.Stats.Get(StatType.StoryPracticePuzzleResetsInSession) == 0),
            
            new SessionBasedMedal(
                ChallengeAndMedalId.Medal_PracticePuzzleWithModifierSolved,
                StringId.PracticePuzzleWithModifierSolved,
                () => PracticePuzzleModifierExperience(),
                OnlyPracticePuzzles,
                profile => profile.Stats.Get(StatType.ConsecutiveMatchPlaysUsingNoModifier) == 0)
        };

        /// <summary>
        /// Returns a flat 50 and ignores both arguments; the (score, numPlayers) shape matches the
        /// callback form StatBasedMedal is given here.
        /// </summary>
        private static float CalculateFastestFingersXp(int score, int numPlayers)
        {
            return 50;
        }

        /// <summary>
        /// Flat 25 for FlawlessRound, whatever the score or player count.
        /// </summary>
        private static float CalculateFlawlessRoundXp(int score, int numPlayers)
        {
            return 25;
        }

        /// <summary>
        /// Flat 20; WinFirstRound is the only stat entry marked zeroExperienceIsValid by name,
        /// alongside FastestFingers' positional true.
        /// </summary>
        private static float CalculateWinFirstRoundXp(int score, int numPlayers)
        {
            return 20;
        }

        /// <summary>
        /// Flat 30 for RubberBander.
        /// </summary>
        private static float CalculateRubberBanderXp(int score, int numPlayers)
        {
            return 30;
        }

        /// <summary>
        /// Scales linearly with the score argument: a score of 3 gives 150 XP, a score of 0 gives
        /// 0.
        /// </summary>
        private static float CalculateWinningStreakXp(int score, int numPlayers)
        {
            return score * 50;
        }

        /// <summary>
        /// Takes no arguments, unlike the stat calculators, matching the parameterless callback
        /// CompoundMedal accepts for ShutOut.
        /// </summary>
        private static float CalculateShutOutXp()
        {
            return 100;
        }

        /// <summary>
        /// Parameterless like CalculateShutOutXp; Invincible is worth a flat 100.
        /// </summary>
        private static float CalculateInvincibleXp()
        {
            return 100;
        }

        /// <summary>
        /// Passes the score argument through unchanged as XP, so a score of 25 yields 25.
        /// </summary>
        private static float CalculateTripletStreakXp(int score, int numPlayers)
        {
            return score;
        }

        /// <summary>
        /// Ignores both arguments; the XP comes from the active match mode through
        /// ScoreForBoardCleared.
        /// </summary>
        private static float CalculateBoardClearedXp(int score, int numPlayers)
        {
            return ScoreForBoardCleared();
        }
        
        /// <summary>
        /// Predicate for NewHighScore: true for Standard or Infinity levels, false for any other
        /// level type. The level status is fetched fresh on each call.
        /// </summary>
        private static bool IsCampaignOrInfiniteStoryMode(IPlayerProfile profile)
        {
        	var levelStatus = profile.GetCurrentLevelStatus();
        	return levelStatus.Type == PlayerLevelType.Standard || levelStatus.Type == PlayerLevelType.Infinity;
        }

        /// <summary>
        /// Predicate for PuzzleSolved; because both story entries share the StoryMode set, a
        /// Standard level can earn NewHighScore but never PuzzleSolved.
        /// </summary>
        private static bool IsInfiniteStoryMode(IPlayerProfile profile)
        {
			return profile.GetCurrentLevelStatus().Type == PlayerLevelType.Infinity;
        }

        /// <summary>
        /// Returns the score argument as XP, as TripletStreak does; BlockBreaker itself only
        /// qualifies once BlocksSmashedInSession is above 29.
        /// </summary>
        private static float CalculateBlockBreakerXp(int score, int numPlayers)
        {
            return score;
        }

        /// <summary>
        /// Maps a medal id to the awarded-count stat that AwardMedals increments. It is called only
        /// for medals actually earned, so a medal added to PossibleMedals without a case here
        /// throws ArgumentOutOfRangeException the first time a player earns it.
        /// </summary>
        public static StatType GetStatForMedal(IMedal medal)
        {
            switch (medal.Id)
            {
                case ChallengeAndMedalId.Medal_Winner:
                    return StatType.Medal_Winner_Awarded;
                case ChallengeAndMedalId.Medal_SecondPlace:
                    return StatType.Medal_SecondPlace_Awarded;
                case ChallengeAndMedalId.Medal_ThirdPlace:
                    return StatType.Medal_ThirdPlace_Awarded;
                case ChallengeAndMedalId.Medal_FastestFingers:
                    return StatType.Medal_FastestFingers_Awarded;
                case ChallengeAndMedalId.Medal_FlawlessRound:
                    return StatType.Medal_FlawlessRound_Awarded;
                case ChallengeAndMedalId.Medal_WinFirstRound:
                    return StatType.Medal_WinFirstRound_Awarded;
                case ChallengeAndMedalId.Medal_RubberBander:
                    return StatType.Medal_RubberBander_Awarded;
                case ChallengeAndMedalId.Medal_WinningStreak:
                    return StatType.Medal_WinningStreak_Awarded;
                case ChallengeAndMedalId.Medal_ShutOut:
                    return StatType.Medal_ShutOut_Awarded;
                case ChallengeAndMedalId.Medal_Invincible:
                    return StatType.Medal_Invincible_Awarded;
                case ChallengeAndMedalId.Medal_TripletStreak:
                    return StatType.Medal_TripletStreak_Awarded;
                case ChallengeAndMedalId.Medal_ComeBack:
                    return StatType.Medal_ComeBack_Awarded;
                case ChallengeAndMedalId.Medal_EpicComeBack:
                    return StatType.Medal_EpicComeBack_Awarded;
                case ChallengeAndMedalId.Medal_Marksman:
                    return StatType.Medal_Marksman_Awarded;
                case ChallengeAndMedalId.Medal_LongestLifespan:
                    return StatType.Medal_LongestLifespan_Awarded;
                case ChallengeAndMedalId.Medal_BoardCleared:
                    return StatType.Medal_BoardCleared_Awarded;
                case ChallengeAndMedalId.Medal_NewHighScore:
                    return StatType.Medal_NewHighScore_Awarded;
                case ChallengeAndMedalId.Medal_PuzzleSolved:
                    return StatType.Medal_PuzzleSolved_Awarded;
	            case ChallengeAndMedalId.Medal_PuzzleSolvedFlawlessly:
		            return StatType.Medal_PuzzleSolvedFlawlessly_Awarded;
                case ChallengeAndMedalId.Medal_PracticePuzzleSolved:
                    return StatType.Medal_PracticePuzzleSolved_Awarded;
                case ChallengeAndMedalId.Medal_PracticePuzzleSolvedFlawlessly:
                    return StatType.Medal_PracticePuzzleSolvedFlawlessly_Awarded;
                case ChallengeAndMedalId.Medal_BlockBreaker:
                    return StatType.Medal_BlockBreaker_Awarded;
                case ChallengeAndMedalId.Medal_PracticePuzzleWithModifierSolved:
                    return StatType.Medal_PracticePuzzleWithModifierSolved_Awarded;
                default: 
                    // The exception carries no parameter name or value, so the failing id is not
                    // reported.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Maps a medal id to its long description string in the same case order as
        /// GetStatForMedal. A new medal needs a case here too, or this call throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static StringId ToLongDescription(IMedal medal)
        {
            switch (medal.Id)
            {
                case ChallengeAndMedalId.Medal_Winner:
                    return StringId.Medal_Winner_Description;
                case ChallengeAndMedalId.Medal_SecondPlace:
                    return StringId.Medal_SecondPlace_Description;
                case ChallengeAndMedalId.Medal_ThirdPlace:
                    return StringId.Medal_ThirdPlace_Description;
                case ChallengeAndMedalId.Medal_FastestFingers:
                    return StringId.Medal_FastestFingers_Description;
                case ChallengeAndMedalId.Medal_FlawlessRound:
                    return StringId.Medal_FlawlessRound_Description;
                case ChallengeAndMedalId.Medal_WinFirstRound:
                    return StringId.Medal_WinFirstRound_Description;
                case ChallengeAndMedalId.Medal_RubberBander:
                    return StringId.Medal_RubberBander_Description;
                case ChallengeAndMedalId.Medal_WinningStreak:
                    return StringId.Medal_WinningStreak_Description;
                case ChallengeAndMedalId.Medal_ShutOut:
                    return StringId.Medal_ShutOut_Description;
                case ChallengeAndMedalId.Medal_Invincible:
                    return StringId.Medal_Invincible_Description;
                case ChallengeAndMedalId.Medal_TripletStreak:
                    return StringId.Medal_TripletStreak_Description;
                case ChallengeAndMedalId.Medal_ComeBack:
                    return StringId.Medal_ComeBack_Description;
                case ChallengeAndMedalId.Medal_EpicComeBack:
                    return StringId.Medal_EpicComeBack_Description;
                case ChallengeAndMedalId.Medal_Marksman:
                    return StringId.Medal_Marksman_Description;
                case ChallengeAndMedalId.Medal_LongestLifespan:
                    return StringId.Medal_LongestLifespan_Description;
                case ChallengeAndMedalId.Medal_BoardCleared:
                    return StringId.Medal_BoardCleared_Description;
                case ChallengeAndMedalId.Medal_NewHighScore:
                    return StringId.Medal_NewHighScore_Description;
                case ChallengeAndMedalId.Medal_PuzzleSolved:
                    return StringId.Medal_PuzzleSolved_Description;
	            case ChallengeAndMedalId.Medal_PuzzleSolvedFlawlessly:
		            return StringId.Medal_PuzzleSolvedFlawlessly_Description;
                case ChallengeAndMedalId.Medal_PracticePuzzleSolved:
                    return StringId.Medal_PracticePuzzleSolved_Description;
                case ChallengeAndMedalId.Medal_PracticePuzzleSolvedFlawlessly:
                    return StringId.Medal_PracticePuzzleSolvedFlawlessly_Description;
                case ChallengeAndMedalId.Medal_BlockBreaker:
                    return StringId.Medal_BlockBreaker_Description;
                case ChallengeAndMedalId.Medal_PracticePuzzleWithModifierSolved:
                    return StringId.Medal_PracticePuzzleWithModifier_Description;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the static array reference itself rather than a copy, so any change a caller
        /// makes to it affects every later AwardMedals call.
        /// </summary>
        public static IMedal[] GetAllMedals()
        {
            return PossibleMedals;
        }

        /// <summary>
        /// XP for a flawlessly solved practice puzzle, read from the static difficulty index at the
        /// moment the lambda runs. Easy gives 25 and Medium 50; any other index, including values
        /// outside the enum, falls to 100.
        /// </summary>
        private static int PracticePuzzleFlawlessExperience()
        {
            switch (PracticePuzzleDifficultySelectionMenu.DifficultyIndex)
            {
                case (int) StoryLevelDifficultyIndex.Easy: return 25;
                case (int) StoryLevelDifficultyIndex.Medium: return 50;
                default: return 100;
            }
        }

        /// <summary>
        /// Base practice puzzle XP using the same difficulty lookup: Easy 15, Medium 30, anything
        /// else 75.
        /// </summary>
        private static int PracticePuzzleExperience()
        {
            switch (PracticePuzzleDifficultySelectionMenu.DifficultyIndex)
            {
                case (int) StoryLevelDifficultyIndex.Easy: return 15;
                case (int) StoryLevelDifficultyIndex.Medium: return 30;
                default: return 75;
            }
        }
        
        /// <summary>
        /// Practice puzzle modifier XP: Easy 20, Medium 40, anything else 80.
        /// </summary>
        private static int PracticePuzzleModifierExperience()
        {
            switch (PracticePuzzleDifficultySelectionMenu.DifficultyIndex)
            {
                case (int) StoryLevelDifficultyIndex.Easy: return 20;
                case (int) StoryLevelDifficultyIndex.Medium: return 40;
                default: return 80;
            }
        }

        /// <summary>
        /// Reads the global match settings rather than the modeType passed to AwardMedals, so the
        /// two are expected to agree. BoardCleared is restricted to AllArcade, whose three modes
        /// match these cases; for example, Heartbeat gives 300.
        /// </summary>
        private static float ScoreForBoardCleared()
        {
            switch (Game.Settings.MatchModeSettings.ModeType)
            {
                case ModeType.Marathon:
                    return 500;
                case ModeType.Heartbeat:
                    return 300;
                case ModeType.InfinitePuzzle:
	                return 200;
                default: 
                    // Any non-arcade mode reaching here throws, which would abort the whole
                    // AwardMedals call.
                    throw new ArgumentException("Should not award XP for clearing board unless in an arcade game");
            }
        }

        /// <summary>
        /// Maps a mode to its per-mode medal counter. Every mode used in the medal mode sets above
        /// has a case, and any other mode throws ArgumentOutOfRangeException.
        /// </summary>
        private static StatType GetStatForMode(ModeType modeType)
        {
            switch (modeType)
            {
                case ModeType.Freeplay:
                    return StatType.MedalsEarnedInFreeplay;
                case ModeType.Marathon:
                    return StatType.MedalsEarnedInMarathon;
                case ModeType.StandardStoryPuzzle:
                    return StatType.MedalsEarnedInStoryModePuzzle;
                case ModeType.PracticePuzzle:
                    return StatType.MedalsEarnedInPracticePuzzle;
                case ModeType.Elimination: 
                    return StatType.MedalsEarnedInElimination;
                case ModeType.Heartbeat:
                    return StatType.MedalsEarnedInHeartbeat;
                case ModeType.PuzzleRace:
                    return StatType.MedalsEarnedInPuzzleRace;
                case ModeType.InfinitePuzzle:
                    return StatType.MedalsEarnedInInfinipuzzle;
                case ModeType.PuzzleBossBattle:
                    return StatType.MedalsEarnedInStoryModeBossBattle;
                case ModeType.TugOfWar:
                    return StatType.MedalsEarnedInTugOfWar;
                case ModeType.InfinitePuzzleStory:
                    return StatType.MedalsEarnedInStoryModeInfinipuzzle;
                default:
                    throw new ArgumentOutOfRangeException("modeType", modeType, null);
            }
        }

        /// <summary>
        /// Returns one tuple per player, in the same order as the players array, each holding that
        /// player's capped and sorted medals. totalRoundsWon is checked against each medal's
        /// minimum round count.
        /// </summary>
        public Utilities.Tuple<IPlayer, IMedal[]>[] AwardMedals(ModeType modeType, int totalRoundsWon, IPlayer[] players)
        {
            // Each player gets an empty list first, so players with no medals still appear in the
            // result and the Add below never misses a key.
            var medalsEarned = new Dictionary<IPlayer, List<IMedal>>();
            for (var i = 0; i < players.Length; ++i)
            {
                medalsEarned[players[i]] = new List<IMedal>();
            }

            for (var i = 0; i < PossibleMedals.Length; ++i)
            {
                var potentialMedal = PossibleMedals[i];
                // The mode and round filters run before ShouldAward, so a medal's conditions are
                // never evaluated in modes it does not support; in Freeplay, for example,
                // FastestFingers is skipped.
                if (!potentialMedal.IsSupportedIn(modeType) ||
                    !potentialMedal.IsMinimumRoundCountSatisfied(totalRoundsWon))
                {
                    continue;
                }

                // The returned flags are read by index against players, so a medal is expected to
                // return one flag per player in the same order.
                var awardingMedal = potentialMedal.ShouldAward(players);

                for (var j = 0; j < awardingMedal.Length; ++j)
                {
                    if (!awardingMedal[j])
                    {
                        continue;
                    }

                    // Stats are incremented for every earned medal, including ones later dropped
                    // by the MaxNumberOfMedals cap. A Winner medal in Elimination, for example,
                    // passes Medal_Winner_Awarded and MedalsEarnedInElimination.
                    medalsEarned[players[j]].Add(potentialMedal);
                    players[j].Stats.Increment(
                        GetStatForMedal(potentialMedal),
                        GetStatForMode(modeType)
                    );
                }
            }

            // The read-only conversion also applies the sort and the cap; the dictionary lists
            // still hold every earned medal.
            return ConvertToReadOnlyType(players, medalsEarned);
        }

        private Utilities.Tuple<IPlayer, IMedal[]>[] ConvertToReadOnlyType(IPlayer[] players,
            Dictionary<IPlayer, List<IMedal>> medalsEarned)
        {
            // Counts players whose display type passes IsHumanOrRobot; the comparer receives this
            // count together with the player being sorted.
            var humanPlayerCount = 0;
            for (var i = 0; i < players.Length; i++)
            {
                if (players[i].PlayerTypeForDisplay.IsHumanOrRobot())
                {
                    humanPlayerCount++;
                }
            }

            // Sized by the dictionary, which has one entry per distinct player, while the loop
            // below walks the players array.
            var medalTuples = new Utilities.Tuple<IPlayer, IMedal[]>[medalsEarned.Count];

            for (var i = 0; i < players.Length; ++i)
            {
                var player = players[i];
                var medals = medalsEarned[player];
                // Sorts the player's list in place before truncation, so the comparer decides
                // which medals survive the cap. List.Sort is not stable, so medals the comparer
                // treats as equal may change relative order.
                medals.Sort(new MedalComparer(player, humanPlayerCount));
                // Keeps the smaller of the earned count and the cap: 5 earned medals leave the
                // first 3 after sorting, 2 earned leave both, and 0 gives an empty array.
                var maxNumberOfMedals = medals.Count > MaxNumberOfMedals ? MaxNumberOfMedals : medals.Count;
                var convertedMedals = new IMedal[maxNumberOfMedals];
                for (var j = 0; j < convertedMedals.Length; ++j)
                {
                    convertedMedals[j] = medals[j];
                }
                // Result index i matches players index i, so callers can pair tuples with players
                // by position.
                medalTuples[i] = new Utilities.Tuple<IPlayer, IMedal[]>(player, convertedMedals);
            }

            return medalTuples;
        }

        /// <summary>
        /// Cap on medals returned per player; as a public const, its value is copied into any code
        /// that reads it at compile time.
        /// </summary>
        public const int MaxNumberOfMedals = 3;
    }
}
