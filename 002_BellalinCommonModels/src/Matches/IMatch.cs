using System;
using System.Collections.Generic;
using System.Text;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches.States;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// A match of one or more simulations, its rounds, time and winner.
    /// </summary>
    public interface IMatch
    {
        List<ISimulation> Simulations { get; }

        List<IPlayer> Players { get; }

        ConfigurationModifierSettings ConfigurationModifierSettings { get; }

        StringId ModeName { get; }

        bool HasStarted { get; }

        bool IsActive { get; }

        bool IsSuddenDeath { get; }

        bool IsStoryMode { get; }

        StatType? StatToShow { get; }

        MatchState MatchState { get; }

        float MatchTime { get; }

        TimeType TimeType { get; }

        IWinner Winner { get; }

        bool RainbowIsActive { get; }

        float GameSpeed { get; }

        AvatarType? ActiveAvatar { get; }

        bool IsMultiplayer { get; }

        CountingDown CountingDown { get; }

        bool ShowSimulationsOnLeft { get; }

        void Shutdown();

        IEnumerable<ISimulation> GetNewSimulationsAdded();

        ISimulation GetSimulationFor(IController controller);

        void AddPlayer(IPlayer player, int slot, float? animateEnter);

        void StartCountDown();

        void OnCountDownStarted();

        void OnCountDownFinished();

        void StartRound();

        void SetupGameOverScreen();

        void SetupRound();

        void TransitionToNextRound(bool repeatRound);

        void TogglePaused(bool isPaused);

        void Update(float elapsedTime);

        void UpdateWhenPaused(float elapsedTime);
    }
}
