using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// A player's challenges: the active ones, the completed ones and the experience they give.
    /// </summary>
    public interface IChallengeMaker
    {
        event EventHandler<ChallengeEventArgs> ChallengeCompleted;

        bool HasChanges { get; set; }

        /// <summary>
        /// Active challenges come as an array so callers can index them and read their length;
        /// completed and all challenges are only sequences.
        /// </summary>
        Challenge[] ActiveChallenges { get; }

        IEnumerable<Challenge> CompletedChallenges { get; }

        int NumberOfCompletedChallenges { get; set; }

        bool HasEverCompletedAChallenge { get; set; }

        List<Challenge> NewlyCompletedChallenges { get; set; }

        List<ChallengeAndMedalId> CompletedChallengeIds { get; set; }

        IEnumerable<Challenge> AllChallenges { get; }

        int TotalChallengeCount { get; }

        IProgress Progress { get; }

        bool HasCompletedChallenges { get; }

        string GetDescriptionFor(Challenge challenge);

        void RecalculateActiveChallenges();

        /// <summary>
        /// The value depends on the whole match context, so every call passes the mode, story
        /// level, mismatch and rubber-banding flags, the modifier settings, the active player and
        /// every player in the match.
        /// </summary>
        int GetGameplayEnhancerValue(ChallengeGameplayEnhancerType enhancerType, ModeType modeType, int storyLevelId, bool hasMadeMismatch, bool isRubberBandingEnabled, ConfigurationModifierSettings configurationModifierSettings, IPlayer activePlayer, List<IPlayer> allPlayersInMatch);

        bool ShouldShow(Challenge challenge);

        IconId IconFor(Challenge challenge);

        void CopyFrom(ChallengeData data);

        void Reset();
    }
}
