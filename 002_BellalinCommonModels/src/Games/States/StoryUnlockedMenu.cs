/*
 * Abstract base for static states shown when story content unlocks. Their background and music
 * come from the world selected on the given profile. Entering turns off fireworks and hides
 * avatars on Versus. Select or close input leaves. A pending cutscene from
 * NotificationStateManager is first taken and navigated to, replacing the non-overlay state, and
 * then the state navigates back to the Overworld.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;


namespace Bellalin.Common.Models.Games.States
{
    public abstract class StoryUnlockedMenu : GameStateBase
    {
        /// <summary>
        /// Computed once in the constructor. It is null when the world background has no puzzle
        /// mapping below.
        /// </summary>
        private BackgroundType? backgroundType;
        private Music? music;

        public override BackgroundType? BackgroundType { get { return backgroundType; } }
        
        public override ForegroundType? ForegroundType { get { return Games.ForegroundType.None; } }

        public IPlayerProfile Profile { get; private set; }

        public override Music? Music { get { return music; } }

        protected StoryUnlockedMenu(GameStateType gameState, IPlayerProfile profile) : base(gameState)
        {
            // profile must be non-null; the world is looked up from profile.SelectedWorld for both
            // the background and the music.
            backgroundType = ToBackground(Overworld.GetWorld(profile.SelectedWorld).Background);
            music = Overworld.GetWorld(profile.SelectedWorld).Music;
            Profile = profile;
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            Versus.CanShowFireworks = false;
            Versus.HideAvatars();
        }

        /// <summary>
        /// No per-frame work, so the state changes only on input.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime) { }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Only these two actions are handled; any other input returns false.
            if (inputType.Matches(ActionType.SelectOption) || inputType.Matches(ActionType.CloseMenu))
            {
                GoBack();
                return true;
            }

            return false;
        }

        private void GoBack()
        {
            // Cleared before navigating, so the same cutscene is not taken again.
            if (NotificationStateManager.PendingCutscene != null)
            {
                var cutscenePlayer = NotificationStateManager.PendingCutscene;
                NotificationStateManager.PendingCutscene = null;
                // NavigateBack below still runs after this request; the cutscene request is issued
                // first.
                NavigateTo(cutscenePlayer, GameStateChangeType.ReplaceNonOverlay);
            }

            NavigateBack(GameStateType.Overworld);
        }

        /// <summary>
        /// Maps each puzzle background to its plain counterpart, e.g. SeaQueenPuzzle gives
        /// SeaQueen. Any other value, including a plain background, gives null, which then becomes
        /// the state's BackgroundType.
        /// </summary>
        private BackgroundType? ToBackground(BackgroundType backgroundType)
        {
            switch (backgroundType)
            {
                case Games.BackgroundType.GoblinKingPuzzle:
                    return Games.BackgroundType.GoblinKing;
                case Games.BackgroundType.LichKingPuzzle:
                    return Games.BackgroundType.LichKing;
                case Games.BackgroundType.JungleKingPuzzle:
                    return Games.BackgroundType.JungleKing;
                case Games.BackgroundType.SausageKingPuzzle:
                    return Games.BackgroundType.SausageKing;
                case Games.BackgroundType.QueenBeePuzzle:
                    return Games.BackgroundType.QueenBee;
                case Games.BackgroundType.QueenOfTheNilePuzzle:
                    return Games.BackgroundType.QueenOfTheNile;
                case Games.BackgroundType.SeaQueenPuzzle:
                    return Games.BackgroundType.SeaQueen;
                case Games.BackgroundType.SnowQueenPuzzle:
                    return Games.BackgroundType.SnowQueen;
                case Games.BackgroundType.DancingQueenPuzzle:
                    return Games.BackgroundType.DancingQueen;
                case Games.BackgroundType.HomecomingKingPuzzle:
                    return Games.BackgroundType.HomecomingKing;
                case Games.BackgroundType.QueenOfHeartsPuzzle:
                    return Games.BackgroundType.QueenOfHearts;
                case Games.BackgroundType.TheKingPuzzle:
                    return Games.BackgroundType.TheKing;
            }

            return null;
        }
    }
}
