/*
 * Builds the in-game pause menu and carries out its choices. GetOptions assembles the command list
 * from the current settings. Resume always comes first and, in online sessions, a quit-match entry
 * comes last. The entries between depend on whether the multiplayer menu is shown, whether only
 * one player is allowed, and whether the mode is arcade or story. Leaving actions go through
 * NavigateWithConfirmation, which either pushes a confirmation menu or applies the resulting state
 * change at once. Exits to the map or to mode select can be diverted to a notification cutscene,
 * with the real destination parked in NotificationStateManager.PendingState.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using System.Collections.Generic;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class Pausing : VersusMenuGameStateBase
    {
        public Pausing(IVersus versus, IController hostController, ISettings settings, ISoundPlayer soundPlayer,
                       IPlatformOverlay platformOverlay)
            : base(GameStateType.Pausing, hostController, settings, soundPlayer, versus,
                   StringId.Paused)
        {
            this.versus = versus;
            this.settings = settings;
            this.soundPlayer = soundPlayer;
            this.platformOverlay = platformOverlay;

            SuppressBackOnTouch = true;
        }

        #region Properties (2)

        /// <summary>
        /// Static, so the value outlives this state. It is set when a story round is restarted from
        /// here, and nothing in this class clears it.
        /// </summary>
        public static bool ShouldRestartStoryPuzzle { get; set; }

        public StringId MatchModeName
        {
            get { return settings.MatchModeSettings.ModeName; }
        }

        #endregion

        #region Public Methods (1)

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
        }

        #endregion

        #region Protected Methods (2)

        protected override ICommand[] GetOptions()
        {
            var showMatchConfig = settings.MatchPlayerSettings.ShowMultiplayerMenu;
            var isPuzzleMode = settings.MatchModeSettings.ModeType.IsStoryMode();
            var commands = new List<ICommand>
                               {
                                   new SimpleCommand(StringId.ResumeGame, Unpause)
                               };

            if (showMatchConfig)
            {
                commands.Add(new ControllerCommand(StringId.ViewSettings, ViewSettings, c => CommandState.Enabled));
                // Returning to the lobby is offered when there is no session or when the local
                // player hosts it.
                if (versus.SessionManager.CurrentSession == null || versus.SessionManager.CurrentSession.IsLocalPlayerHost)
                {
                    commands.Add(new SimpleCommand(StringId.ReturnToLobby, ExitToLobby, () => CommandState.Enabled));
                }
            }
            else
            {
                if (!isPuzzleMode && settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode)
                {
                    commands.Add(new SimpleCommand(StringId.SelectModifier, NavigateToModifierMenu, () => CommandState.Hidden));
                }

                // Single-player menus differ by mode. Arcade gets settings and quests before an
                // entry labelled exit to lobby. Other modes get a restart entry followed by
                // settings. Both labels run PlayNextRound.
                if (settings.MatchPlayerSettings.MaxPlayers == 1)
                {
                    StringId quitRoundStringId;
                    if (settings.MatchModeSettings.ModeType.IsArcade())
                    {
                        commands.Add(new ControllerCommand(StringId.ViewSettings, ViewSettings, c => CommandState.Enabled));
                        // The visibility is a lambda, so IsMultiplayer and the network profile are
                        // read whenever the command queries its state, not here. Quests stay
                        // hidden in multiplayer or without a network profile.
                        commands.Add(new ControllerCommand(StringId.GoToQuests, GoToQuests,
                                                    c => !IsMultiplayer && Simulation.Player.Profile.HasNetworkProfile ?
                                                    CommandState.Enabled : CommandState.Hidden));
                        quitRoundStringId = StringId.ExitToLobby;
                    }
                    else
                    {
                        quitRoundStringId = StringId.RestartGame;
                    }

                    // isPuzzleMode is passed as repeatRound, so story modes repeat the round and
                    // also raise ShouldRestartStoryPuzzle.
                    commands.Add(new SimpleCommand(quitRoundStringId, () => PlayNextRound(isPuzzleMode), () => CommandState.Enabled));
                    if (quitRoundStringId == StringId.RestartGame)
                    {
                        commands.Add(new ControllerCommand(StringId.ViewSettings, ViewSettings,
                                                    c => CommandState.Enabled));
                    }
                }

                if (isPuzzleMode)
                {
                    var puzzleStatus = Simulation.Player.Profile.GetCurrentLevelStatus();
                    // A skip is offered only when the puzzle settings allow it and the current
                    // level is not yet cleared.
                    if (settings.PuzzleSettings.CanSkipCurrentLevel && !puzzleStatus.IsCleared())
                    {
                        // The enabled state is fixed when the list is built: with zero skips left
                        // the entry shows but is disabled. The label's argument lambda rereads the
                        // remaining skip count each time the text is produced.
                        var skipState = (Simulation.Player.Profile.NumberOfAvailableSkips > 0 ?
                                         CommandState.Enabled : CommandState.Disabled);
                        var skipText = new DynamicStringDescription(() => StringId.SkipPuzzle,
                                                                    previousArgs =>
                                                                    new object[]
                                                                        {
                                                                            Simulation.Player.Profile.
                                                                                NumberOfAvailableSkips
                                                                        },
                                                                    false);
                        commands.Add(new SimpleCommand(skipText, SkipCurrentPuzzle, () => skipState));
                    }

                    if (IsMultiplayer)
                    {
                        commands.Add(new ControllerCommand(StringId.ViewSettings, ViewSettings,
                                                    c => CommandState.Enabled));
                    }

                    commands.Add(new ControllerCommand(StringId.GoToQuests, GoToQuests,
                                                c => !IsMultiplayer && Simulation.Player.Profile.HasNetworkProfile ?
                                                CommandState.Enabled : CommandState.Hidden));
                    commands.Add(new SimpleCommand(StringId.ReturnToMap, ExitToOverworld, () => CommandState.Enabled));
                }
            }

            // Added after every branch above, so in online sessions quitting is always the last
            // entry.
            if (settings.MatchPlayerSettings.OnlineSession)
            {
                commands.Add(new SimpleCommand(
                    StringId.QuitMatch, ExitToSelectMode, () => CommandState.Enabled));
            }

            return commands.ToArray();
        }

        protected override ICommand GetBack()
        {
            // Back resumes play, but it is disabled once IsComplete is true.
            return new SimpleCommand(StringId.StartKeyPrompt, Unpause, () => (IsComplete ? CommandState.Disabled : CommandState.Enabled));
        }

        #endregion

        #region Private Methods (14)

        private void GoToChallenges()
        {
        }

        private void GoToOnlineSettings()
        {
            var nextState = versus.CreateGameState(GameStateType.OnlineSettingsMenu, null);
            NavigateTo(nextState, GameStateChangeType.Push);
        }

        private void GoToPlayerList()
        {
            var nextState = versus.CreateGameState(GameStateType.PlayerListMenu, null);
            NavigateTo(nextState, GameStateChangeType.Push);
        }
		
        private void PlayNextRound(bool repeatRound)
        {
            // The lambda's parameter shadows the field, so the match is reached through
            // this.versus. The Pop request makes navigation go back to Playing.
            NavigateWithConfirmation(StringId.AreYouSureRestart, versus =>
                {
                    soundPlayer.Play(SoundEffect.RestartDueToPlayer);
                    if (repeatRound)
                    {
                        ShouldRestartStoryPuzzle = true;
                    }
                    this.versus.Match.TransitionToNextRound(repeatRound);
                    return new GameStateChangeRequest(GameStateType.Playing, GameStateChangeType.Pop);
                });
        }

        private void Unpause()
        {
            NavigateBack();
        }

        private void ExitToLobby()
        {
            // Set before the confirmation step, not inside the action, so the flag is raised as
            // soon as the entry is chosen.
            Bellalin.Common.Models.Lobby.Configuring.ShowChallenges = true;
            NavigateWithConfirmation(
                StringId.AreYouSureLobby,
                versus =>
                new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.ReplaceNonOverlay));
        }

        private void SkipCurrentPuzzle()
        {
            // Challenges are tracked before ClearMatch runs, while the match still exists.
            FlushPendingChallenges();
            Simulation.Player.Profile.MarkCurrentLevelAsSkipped();
            Simulation.Player.Stats.Increment(StatType.NumberOfSkippedLevels);
            versus.ClearMatch();
            NavigateBack(GameStateType.Overworld);
        }

        private void ExitToOverworld()
        {
            FlushPendingChallenges();

            var overworldState = new GameStateChangeRequest(GameStateType.Overworld,
                                                            GameStateChangeType.Pop);
            var nextState = overworldState;
            GameStateType cutsceneStateType;
            // Unlike the other exits, this one skips NavigateWithConfirmation. If a notification
            // cutscene can be shown for this state, the overworld request is parked as pending and
            // the cutscene is pushed instead.
            if (NotificationStateManager.CanShowState(GameStateType,
                                                      versus,
                                                      out cutsceneStateType))
            {
                NotificationStateManager.PendingState = overworldState;
                nextState = new GameStateChangeRequest(cutsceneStateType,
                                                       GameStateChangeType.Push);
            }
            NavigateUsing(nextState, versus);
        }

        private void NavigateToModifierMenu()
        {
            var nextState = versus.CreateGameState(GameStateType.ConfigureModifiersMenu, HostController);
            NavigateTo(nextState, GameStateChangeType.Push);
        }

        private void ExitToSelectMode()
        {
            // OnlineSession is read twice: once when the prompt title is chosen and again when the
            // action runs to pick the destination.
            NavigateWithConfirmation(
                settings.MatchPlayerSettings.OnlineSession ?
                    StringId.AreYouSureQuitOnline : StringId.AreYouSureQuitLocal,
                versus =>
                {
                    FlushPendingChallenges();
                    var nextState = new GameStateChangeRequest(
                        settings.MatchPlayerSettings.OnlineSession ? GameStateType.SelectModeOnline : GameStateType.SelectMode,
                        GameStateChangeType.Pop);
                    var result = nextState;
                    GameStateType cutsceneStateType;
                    // Same cutscene diversion as ExitToOverworld: the pop request waits in
                    // PendingState while the cutscene is pushed.
                    if (NotificationStateManager.CanShowState(
                            GameStateType,
                            this.versus,
                            out cutsceneStateType))
                    {
                        NotificationStateManager.PendingState = nextState;
                        result = new GameStateChangeRequest(cutsceneStateType,
                                                            GameStateChangeType.Push);
                    }
                    return result;
                });
        }

        private void NavigateWithConfirmation(StringId confirmationTitle,
                                              System.Func<IVersus, GameStateChangeRequest> confirmationAction)
        {
            // Expects a current session, since CurrentSession is read without a check. When the
            // session wants a prompt, the action is handed to ConfirmationMenu. Otherwise the
            // action runs now: a Pop request navigates back to the named state, and any other
            // change type creates that state for the host controller.
            if (versus.SessionManager.CurrentSession.ShouldPromptBeforeLeaving)
            {
                var confirmationState = new ConfirmationMenu(
                    HostController,
                    SoundPlayer,
                    versus,
                    settings,
                    confirmationTitle,
                    confirmationAction);
                NavigateTo(confirmationState, GameStateChangeType.Push);
            }
            else
            {
                var gameStateRequest = confirmationAction(versus);
                if (gameStateRequest.ChangeType == GameStateChangeType.Pop)
                {
                    NavigateBack(gameStateRequest.NextStateType);
                }
                else
                {
                    NavigateTo(versus.CreateGameState(gameStateRequest.NextStateType, HostController), gameStateRequest.ChangeType);
                }
            }
        }

        private void FlushPendingChallenges()
        {
            // Records challenges completed in the current match; each exit calls it before
            // leaving.
            ChallengeUnlockedMenu.TrackCompletedChallenges(versus);
        }

        private void ViewSettings(IController argument)
        {
            // Opens the general options for the controller that chose the entry, which need not be
            // the host.
            NavigateTo(
                new OptionsMenu(
                    Simulation.Player.Profile,
                    argument,
                    platformOverlay,
                    settings,
                    soundPlayer,
                    OptionsMenu.OptionsMenuState.General,
                    versus,
                    true),
                GameStateChangeType.Push);
        }

        private void GoToQuests(IController argument)
        {
            // Pushes the challenges screen on its quests tab for the choosing controller.
            NavigateTo(
                new Challenges(
                    soundPlayer,
                    Simulation.Player.Profile,
                    versus,
                    settings,
                    null,
                    platformOverlay,
                    LobbyState.Quests,
                    argument,
                    false), GameStateChangeType.Push);
        }
        #endregion

        private readonly IVersus versus;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        private readonly IPlatformOverlay platformOverlay;
    }
}
