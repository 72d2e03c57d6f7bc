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

		public int Value;

		/// <summary>
		/// The fields after activeAfterFirstMismatch default to no requirement and no value.
		/// </summary>
		public ChallengeGameplayEnhancer(
			ChallengeGameplayEnhancerType enhancerTyper,
			ModeType modeType,
			int storyLevelId,
			bool activeAfterFirstMismatch,
			ushort requiredModifierBits = 0,
			ushort minimumRandomModifiers = 0,
			byte requiredMinimumPracticePuzzleStars = 0,
			bool requiresRubberBandingToBeEnabled = false,
			PlayerType minimumCompetitorLevel = PlayerType.None,
			bool competitorMustBeHigherRanked = false,
			int minimumNumberOfCompetitors = 0,
			int value = 0)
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
			this.Value = value;
		}
	}
}
