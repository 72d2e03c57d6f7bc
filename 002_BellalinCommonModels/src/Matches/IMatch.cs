using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// A match of one or more simulations and its rounds.
    /// </summary>
    public interface IMatch
    {
        List<ISimulation> Simulations { get; }

        List<IPlayer> Players { get; }

        ConfigurationModifierSettings ConfigurationModifierSettings { get; }

        StringId ModeName { get; }

        bool HasStarted { get; }

        bool IsActive { get; }

        bool IsStoryMode { get; }

        MatchState MatchState { get; }

        float GameSpeed { get; }

        /// <summary>
        /// Nullable, so a match may have no active avatar.
        /// </summary>
        AvatarType? ActiveAvatar { get; }

        bool IsMultiplayer { get; }

        void Shutdown();

        ISimulation GetSimulationFor(IController controller);

        void StartCountDown();

        void OnCountDownStarted();

        void OnCountDownFinished();

        void StartRound();

        void SetupRound();

        void TransitionToNextRound(bool repeatRound);

        void TogglePaused(bool isPaused);

        void Update(float elapsedTime);

        void UpdateWhenPaused(float elapsedTime);
    }
}
