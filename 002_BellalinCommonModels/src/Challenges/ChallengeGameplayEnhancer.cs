/*
 * Holds one gameplay enhancer's settings as public fields: enhancer type and mode, a story level,
 * flags, modifier counts, practice-star and competitor requirements, and a single int Value. Every
 * constructor funnels into the twelve-argument one, which copies its arguments into the fields in
 * order and stores the last one in Value. The other overloads differ only in parameter order and
 * names, so overload resolution picks one by the types at each position. Their parameter names do
 * not match the fields their values land in.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
	/// <summary>
	/// Model for sgf data elements.
	/// </summary>
	public class ChallengeGameplayEnhancer
	{
		public ChallengeGameplayEnhancerType EnhancerType;

		public ModeType ModeType;
		public int StoryLevelId;
		public bool ActiveAfterFirstMismatch;

		// random puzzle specific
		public ushort RequiredModifierBits;
		public ushort MinimumRandomModifiers;

		// practice puzzle specific
		public byte RequiredMinimumPracticePuzzleStars;

		// competition options
		public bool RequiresRubberBandingToBeEnabled;
		public PlayerType MinimumCompetitorLevel;
		public bool CompetitorMustBeHigherRanked;
		public int MinimumNumberOfCompetitors;

		/// <summary>
		/// Receives the last argument of whichever constructor was used, for example the timeLimit
		/// of the five-argument overload, which sets every other requirement to zero, false or
		/// PlayerType.None.
		/// </summary>
		public int Value;

		public ChallengeGameplayEnhancer(
			ChallengeGameplayEnhancerType enhancerTyper,
			ModeType modeType,
			int storyLevelId,
			bool activeAfterFirstMismatch,
			ushort requiredModifierBits,
			ushort minimumRandomModifiers,
			byte requiredMinimumPracticePuzzleStars,
			bool requiresRubberBandingToBeEnabled,
			PlayerType minimumCompetitorLevel,
			bool competitorMustBeHigherRanked,
			int minimumNumberOfCompetitors,
			int eventCountdownTimerRoundOverAmountInSeconds)
		{
			this.EnhancerType = enhancerTyper;
			this.ModeType = modeType;
			this.StoryLevelId = storyLevelId;
			this.ActiveAfterFirstMismatch = activeAfterFirstMismatch;
			this.RequiredModifierBits = requiredModifierBits;
			this.MinimumRandomModifiers = minimumRandomModifiers;
			this.RequiredMinimumPracticePuzzleStars = requiredMinimumPracticePuzzleStars;
			this.RequiresRubberBandingToBeEnabled = requiresRubberBandingToBeEnabled;
			this.MinimumCompetitorLevel = minimumCompetitorLevel;
			this.CompetitorMustBeHigherRanked = competitorMustBeHigherRanked;
			this.MinimumNumberOfCompetitors = minimumNumberOfCompetitors;
			this.Value = eventCountdownTimerRoundOverAmountInSeconds;
		}

		/// <summary>
		/// A countdown or counter with the time limit as its value and no other requirement.
		/// </summary>
		public ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType enhancerTyper, ModeType modeType, int storyLevelId, bool activeAfterFirstMismatch, int timeLimit)
			: this(enhancerTyper, modeType, storyLevelId, activeAfterFirstMismatch, 0, 0, 0, false, PlayerType.None, false, 0, timeLimit)
		{
		}

		/// <summary>
		/// Takes ModeType before the enhancer type, then passes everything on in the primary order,
		/// so infinipuzzleStoryLevelSelected becomes StoryLevelId and countdownTimerDuration
		/// becomes Value.
		/// </summary>
		public ChallengeGameplayEnhancer(
			ModeType modeType,
			ChallengeGameplayEnhancerType enhancerType,
			int infinipuzzleStoryLevelSelected,
			bool startMultiplierActive,
			ushort infinipuzzleModifierBitFlag,
			ushort storyModeProgress,
			byte infinipuzzleProgress,
			bool infinipuzzleModeSelected,
			PlayerType playerType,
			bool rank00Active,
			int numSegmentsToClearToPass,
			int countdownTimerDuration)
			: this(enhancerType, modeType, infinipuzzleStoryLevelSelected, startMultiplierActive, infinipuzzleModifierBitFlag, storyModeProgress, infinipuzzleProgress, infinipuzzleModeSelected, playerType, rank00Active, numSegmentsToClearToPass, countdownTimerDuration)
		{
		}

		/// <summary>
		/// Takes the bool before the int, the reverse of the primary constructor, and swaps them
		/// back: puzzleRaceMinNumberOfColorsOverride goes to StoryLevelId and
		/// puzzleRaceBoardJunkIsPresent to ActiveAfterFirstMismatch.
		/// </summary>
		public ChallengeGameplayEnhancer(
			ChallengeGameplayEnhancerType gameplayEnhanceType,
			ModeType modeType,
			bool puzzleRaceBoardJunkIsPresent,
			int puzzleRaceMinNumberOfColorsOverride,
			ushort numberOfBlockersToDropInInitialPuzzleRaceBoard,
			ushort numberOfBlockersToDropOverTimeInPuzzleRaceBoard,
			byte numberOfCreaturesToRemoveForBotPuzzleRaceMatches,
			bool persistResetBlockerSprout,
			PlayerType cardType,
			bool hasCardEnhancer,
			int cardEnhancerNumberOfGroupsBonus,
			int countdownTimerFromSeconds)
			: this(gameplayEnhanceType, modeType, puzzleRaceMinNumberOfColorsOverride, puzzleRaceBoardJunkIsPresent, numberOfBlockersToDropInInitialPuzzleRaceBoard, numberOfBlockersToDropOverTimeInPuzzleRaceBoard, numberOfCreaturesToRemoveForBotPuzzleRaceMatches, persistResetBlockerSprout, cardType, hasCardEnhancer, cardEnhancerNumberOfGroupsBonus, countdownTimerFromSeconds)
		{
		}

		/// <summary>
		/// Takes the timer first and passes it last, so timerSeconds ends up in Value while melter
		/// goes to StoryLevelId.
		/// </summary>
		public ChallengeGameplayEnhancer(
			int timerSeconds,
			ChallengeGameplayEnhancerType type,
			ModeType mode,
			int melter,
			bool isTimerRequired,
			ushort currentCount,
			ushort totalCount,
			byte score,
			bool isMismatchRequired,
			PlayerType playerType,
			bool isChallengingBot,
			int handicapLevel)
			: this(type, mode, melter, isTimerRequired, currentCount, totalCount, score, isMismatchRequired, playerType, isChallengingBot, handicapLevel, timerSeconds)
		{
		}
	}
}
