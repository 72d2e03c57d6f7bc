namespace Bellalin.Common.Models.Games
{
    using Bellalin.Common.Models.Games.Modes.Puzzle;
    using Bellalin.Common.Models.Games.States;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Matches;
    using Bellalin.Common.Models.Network.Presence;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Sessions;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sounds;

    /// <summary>
    /// Holds the current match and hands out game states for each screen.
    /// </summary>
    public interface IVersus
    {
        IMatch Match { get; }

        bool IsPaused { get; }

        ISessionManager SessionManager { get; }

        AvatarType CurrentAvatar { get; }

        /// <summary>
        /// Unlike the avatar and the foreground, the background is nullable, so callers must handle
        /// there being none.
        /// </summary>
        BackgroundType? CurrentBackground { get; }

        int CurrentBackgroundSpeed { get; }

        ForegroundType CurrentForeground { get; }

        bool AutomaticallyStartNextMatch { get; set; }

        bool LevelJustCleared { get; set; }

        bool AutomaticallyMoveToNextPuzzle { get; set; }

        bool AutomaticallyStartPracticePuzzle { get; set; }

        bool AutomaticallyLaunchDifficultySelectionMenu { get; set; }

        IPuzzleModeFactory PuzzleFactory { get; }

        IPresenceFactory PresenceFactory { get; }

        MatchModeSettings MatchSettings { get; }

        GameServiceSettings GameServiceSettings { get; }

        float XOffset { get; set; }

        float TargetXOffset { get; set; }

        ISoundPlayer SoundPlayer { get; }

        IGameState CreateAlertMenuForSessionState(SessionState sessionState, IController hostController);

        void CreateMatch();

        void DestroyCurrentMatch();

        /// <summary>
        /// When the controller is left out, null is passed, so every state built here must accept a
        /// null controller.
        /// </summary>
        IGameState CreateGameState(GameStateType gameStateType, IController controller = null);

        void ClearMatch();

        void Update(float elapsedTime);

        /// <summary>
        /// The out flag is assigned on every return, so callers can always read it alongside the
        /// placements.
        /// </summary>
        int[] CalculatePlacements(out bool previousGameHadNoWinner);

        void SetPartyMode(bool enabled);
    }
}
