using System;

using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// A screen of the game: entered, updated and left by Game, and raising the changes it asks for.
    /// </summary>
    public interface IGameState
    {
        event EventHandler<GameStateChangedEventArgs> StateChanged;

        event EventHandler<GameStatePoppedEventArgs> StatePopped;

        event EventHandler<EventArgs> OverlayClosed;

        /// <summary>
        /// Once this is true, Credits ignores further input.
        /// </summary>
        bool IsComplete { get; set; }

        bool SkipFlush { get; set; }

        AttractModeType AttractModeType { get; }

        BackgroundType? BackgroundType { get; }

        ForegroundType? ForegroundType { get; }

        TransitionType TransitionType { get; }

        /// <summary>
        /// Nullable; Credits and SelectExtra both return the title music.
        /// </summary>
        Music? Music { get; }

        GameStateType GameStateType { get; }

        bool IsGui { get; }

        bool IsTouch { get; }

        bool IsOverlay { get; }

        bool IsAlert { get; }

        bool UsesStrip { get; }

        bool BringAvatarToForeground { get; }

        bool IsStory { get; }

        void GCFlush();

        void Enter(IGameState previousGameState);

        void Exit(IGameState nextGameState);

        void ExitWhenBelowOverlay();

        void UpdateAfterTransition(ref float elapsedTime);

        void Update(ref float elapsedTime);

        void UpdateWhenBelowOverlay(float elapsedTime);

        void TransitionStarted();

        void TransitionFinished();

        /// <summary>
        /// Returns true when the state handled the input; the shown states return false for actions
        /// they do not use.
        /// </summary>
        bool OnInput(IController controller, ActionType inputType);
    }
}
