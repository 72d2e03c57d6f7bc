using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// A group of players playing matches together, on this machine or across the network.
    /// </summary>
    public interface ISession : IDisposable
    {
        event EventHandler<MatchActionEventArgs> MatchAction;

        event EventHandler<RoundChangeEventArgs> RoundChange;

        /// <summary>
        /// Nullable, so it may hold no avatar at all.
        /// </summary>
        AvatarType? ActiveAvatar { get; }

        int CurrentRound { get; }

        int HandicapFloor { get; }

        bool HasGameStarted { get; }

        /// <summary>
        /// Host, InMenu, SessionPrivacy and TreatBotSlotsAsClosed are the only properties with
        /// setters.
        /// </summary>
        IPlayer Host { get; set; }

        IPlayer LastWinner { get; }

        bool InLobby { get; }

        bool InMenu { get; set; }

        bool IsLocal { get; }

        bool IsLocalPlayerHost { get; }

        bool IsSessionConnected { get; }

        SessionId SessionId { get; }

        SessionPrivacy SessionPrivacy { get; set; }

        /// <summary>
        /// SessionState, ErrorCode and ErrorMessage are also exposed on ISessionManager.
        /// </summary>
        SessionState SessionState { get; }

        int ErrorCode { get; }

        string ErrorMessage { get; }

        bool FinishedEarly { get; }

        bool ShouldPromptBeforeLeaving { get; }

        bool ShowStatsPostGame { get; }

        bool TreatBotSlotsAsClosed { get; set; }

        int MaxPlayers { get; }

        int NumberOfOpenSlots { get; }

        List<IPlayer> Players { get; }

        ISimulationTargeter SimulationTargeter { get; }

        bool AddLocalPlayer(IController controller);

        /// <summary>
        /// tick is a uint, so it cannot be negative.
        /// </summary>
        void AdvanceTick(uint tick, PlayerId playerId);

        void EnqueueMatchAction(MatchAction matchAction);

        void LocalRoundSetup();

        void LocalRoundStarted();

        /// <summary>
        /// taunt is a single byte, so it allows at most 256 distinct values.
        /// </summary>
        void LocalRoundEnded(IPlayer winner, byte taunt, bool gameTimeEnded);

        void LocalGameEnded(IPlayer winner);

        void MoveSimulation(IPlayer player, bool moveRight);

        void OnActionStarted(IPlayer player);

        void OnActionEnded(IPlayer player, int oldPosition, int newPosition, ActionType actionsHandled);

        void OnPlayerCheckpoint(IPlayer player, bool isPatternVirtual, byte firstPatternSlot, byte secondPatternSlot);

        void OnPlayerSpawning(IPlayer player, bool spawningStarted);

        void PlayerOutOfSync(IPlayer player, uint tick, bool isLengthProblem, byte position, byte localValue, byte networkValue);

        void RemoveNetworkPlayer(IPlayer player);

        void ReturnToLobby();

        void StartGame();

        /// <summary>
        /// Takes elapsed time as a float, the same as ISessionManager.Update.
        /// </summary>
        void Update(float elapsedTime);
    }
}
