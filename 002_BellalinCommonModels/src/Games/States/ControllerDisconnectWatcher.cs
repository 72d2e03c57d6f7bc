/*
 * Detects a local player whose controller has dropped and produces a controller-pairing state for
 * that player. Once a controller is chosen, it reassigns that controller. The constructor fixes,
 * from the game state type, whether watching happens at all. Each check also needs the
 * controller-switch setting to be on and a session to exist. PairControllerWithPlayer takes the
 * controller away from any non-local session player that held it, and carries host status over
 * from the player's old controller to the new one.
 */
namespace Bellalin.Common.Models.Games.States
{
    using System;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sounds;

    public class ControllerDisconnectWatcher
    {
        // ctor args
        private readonly IVersus versus;
        private readonly ISoundPlayer soundPlayer;
        private readonly ISettings settings;

        // fields
        private bool isEnabled;

        public ControllerDisconnectWatcher(GameStateType gameStateType, IVersus versus, ISoundPlayer soundPlayer, ISettings settings)
        {
            this.settings = settings;
            this.versus = versus;
            this.soundPlayer = soundPlayer;
            // Only the listed menu and play states switch watching on. ConnectToPendingSession,
            // Overworld and every other type leave isEnabled false, so CheckForDisconnects always
            // returns null for them.
            switch (gameStateType)
            {
                case GameStateType.Configuring:
                case GameStateType.LobbyMenu:
                case GameStateType.LobbySettings:
                case GameStateType.OnlineSettingsMenu:
                case GameStateType.Pausing:
                case GameStateType.PlayerListMenu:
                case GameStateType.PlayerSettingsMenu:
                case GameStateType.Playing:
                case GameStateType.PracticePuzzleDifficultySelectionMenu:
                    this.isEnabled = true;
                    break;

                case GameStateType.ConnectToPendingSession:
                case GameStateType.Overworld:
                default:
                    break;
            }
        }

        public IGameState CheckForDisconnects()
        {
            IGameState state = null;
            // Returns null unless watching is enabled, the setting allows switching and a current
            // session exists.
            if (this.isEnabled && this.settings.GameServiceSettings.AllowControllerSwitchOnDisconnect && this.versus.SessionManager.CurrentSession != null)
            {
                // Stops at the first local player, in session order, whose controller reports
                // disconnected. Only one pairing state is produced per call.
                foreach (var player in this.versus.SessionManager.CurrentSession.Players)
                {
                    if (PlayerType.Local == player.PlayerType && !player.LocalController.IsConnected)
                    {
                        state = this.HandleControllerDisconnect(player);
                        break;
                    }
                }
            }

            return state;
        }

        // this returns true iff the caller should deactivate the below panel state
        public bool PairControllerWithPlayer(IController controller, IPlayer player)
        {
            bool shouldReturn = true;
            // Expects a current session. If a local session player already owns this controller,
            // the pairing is refused and false is returned. A non-local owner has its controller
            // replaced by NullController, and the pairing goes ahead.
            foreach (var p in this.versus.SessionManager.CurrentSession.Players)
            {
                if (p.LocalController != null && controller.Equals(p.LocalController))
                {
                    shouldReturn = p.PlayerType != PlayerType.Local;
                    if (!shouldReturn)
                    {
                        break;
                    }

                    p.UpdateControllerHint(NullController.Instance, true);
                    break;
                }
            }

            if (shouldReturn)
            {
                // Host status follows the player. If the player's old controller was host, the new
                // controller becomes host and the old one stops being host, so both are never host
                // at once.
                if (player.LocalController.IsHost)
                {
                    controller.IsHost = true;
                    player.LocalController.IsHost = false;
                }

                player.UpdateControllerHint(controller, false);
            }

            return shouldReturn;
        }

        private IGameState HandleControllerDisconnect(IPlayer player)
        {
            return new PairController(this.versus, player, this.settings, this.soundPlayer);
        }
    }
}
