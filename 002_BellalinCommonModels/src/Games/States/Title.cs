/*
 * Runs the title menu game state. Enter saves the primary profile, except on the process's first
 * entry, and fixes its character index to match its entitlement. OnUpdate watches for a pending
 * network session, a viral-SKU entitlement, a change to the sign-in setting or a change of
 * entitlement, and navigates away or rebuilds itself. GetOptions builds the menu from the
 * entitlement name, and each entry's visibility is a lambda checked later against the live
 * profile. Rebuilding goes through RefreshSelf, which replaces this state with a new Title built
 * from the same dependencies, so instance fields reset while the static IsFirstRun carries over.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Menu state that decides which modes the current profile's entitlement can reach and routes
    /// to them or to upsell screens.
    /// </summary>
    public sealed class Title : MenuGameStateBase
    {
        /// <summary>
        /// Set once per process, so the first Enter of any Title skips the profile save.
        /// </summary>
        static Title()
        {
            IsFirstRun = true;
        }

        /// <summary>
        /// The base gets the Title state type, NullController.Instance and StringId.Null, so this
        /// state is not bound to one controller. The dependencies are kept so RefreshSelf and the
        /// option handlers can build child states and a replacement Title.
        /// </summary>
        public Title(IApplication app, IInputManager inputManager, IVersus versus, ISettings settings, ISoundPlayer soundPlayer, IPlayerProfileManager profileManager, IScoreboardService scoreboardServices, IPlatformOverlay platformOverlay, IPlatformServices platformServices)
            : base(GameStateType.Title, NullController.Instance, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.Null)
        {
            this.app = app;
            this.inputManager = inputManager;
            this.settings = settings;
            this.soundPlayer = soundPlayer;
            this.profileManager = profileManager;
            this.scoreboardServices = scoreboardServices;
            this.platformOverlay = platformOverlay;
            this.platformServices = platformServices;
            this.versus = versus;
            // Stays null until SignIn pushes a SigningIn screen. OnSignInComplete clears it again.
            this.signingInScreen = null;
        }

        /// <summary>
        /// Static, so it is shared by every Title instance. A Title created by RefreshSelf sees
        /// false and saves on entry.
        /// </summary>
        public static bool IsFirstRun { get; set; }

        public override Music? Music
        {
            get { return Sounds.Music.Title; }
        }

        public override AttractModeType AttractModeType
        {
            get { return AttractModeType.Freeplay; }
        }

        public override TransitionType TransitionType
        {
            get { return TransitionType.CrossFade; }
        }

        public IPlayerProfile ActiveProfile
        {
            // Null when no profile manager was injected. Otherwise it is the manager's primary
            // profile, which Enter also checks for null. Most other members dereference it without
            // a check.
            get { return this.profileManager == null ? null : this.profileManager.PrimaryProfile; }
        }

        public BackgroundType CurrentOverworldBackground
        {
            get
            {
                // Maps world indices 0 to 11 to puzzle backgrounds in order; for example,
                // SelectedWorld 3 gives SausageKingPuzzle. Any other value, such as -1 or 12,
                // falls out of the switch and throws ArgumentException.
                switch (ActiveProfile.SelectedWorld)
                {
                    case 0:
                        return Games.BackgroundType.QueenOfTheNilePuzzle;
                    case 1:
                        return Games.BackgroundType.GoblinKingPuzzle;
                    case 2:
                        return Games.BackgroundType.SeaQueenPuzzle;
                    case 3:
                        return Games.BackgroundType.SausageKingPuzzle;
                    case 4:
                        return Games.BackgroundType.QueenBeePuzzle;
                    case 5:
                        return Games.BackgroundType.JungleKingPuzzle;
                    case 6:
                        return Games.BackgroundType.SnowQueenPuzzle;
                    case 7:
                        return Games.BackgroundType.LichKingPuzzle;
                    case 8:
                        return Games.BackgroundType.QueenOfHeartsPuzzle;
                    case 9:
                        return Games.BackgroundType.HomecomingKingPuzzle;
                    case 10:
                        return Games.BackgroundType.DancingQueenPuzzle;
                    case 11:
                        return Games.BackgroundType.TheKingPuzzle;
                }
                throw new ArgumentException("SelectedWorld is not a valid index: " + ActiveProfile.SelectedWorld);
            }
        }

        public override void Enter(IGameState previousGameState)
        {
            // The save runs on later entries, for example when a pushed state returns here. It is
            // skipped on the first entry, and IsFirstRun is cleared afterwards.
            if (ActiveProfile != null && !IsFirstRun)
            {
                ActiveProfile.AttemptToSaveGame(null, false);
            }
            if (ActiveProfile != null)
            {
                // Character index 12 is kept only for the viral SKU: that entitlement forces it,
                // and any other entitlement holding 12 is reset to 0.
                if (ActiveProfile.Entitlement.Name == StringId.ViralSku)
                {
                    ActiveProfile.CharacterIndex = 12;
                }
                else if (ActiveProfile.CharacterIndex == 12)
                {
                    ActiveProfile.CharacterIndex = 0;
                }
            }
            IsFirstRun = false;
            if (settings.ExpoSettings.EnableFakeProfile && ActiveProfile == null)
            {
                profileManager.AddProfile(new NetworkProfile(new PlayerId(PlayerType.Network, 1uL, 0), string.Empty, new NullPlayerRepository(), settings, settings.GameServiceSettings.PlatformServicesType, platformServices.EntitlementManager));
            }
            // HideAvatars and CanShowFireworks are reached through the Versus type name, while the
            // null check below guards only the injected versus instance and its puzzle factory
            // cache.
            Versus.HideAvatars();
            Versus.CanShowFireworks = false;
            if (versus != null)
            {
                if (versus.PuzzleFactory != null)
                    versus.PuzzleFactory.CleanCache();
            }

            base.Enter(previousGameState);
            // Snapshot taken after base.Enter; OnUpdate compares the live entitlement against it
            // to detect a change.
            currentEntitlement = ActiveProfile.Entitlement;
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Platform services see every menu input first; when they return false, the input is
            // reported unhandled and the base menu never sees it.
            if (!platformServices.OnTitleMenuAction(controller))
            {
                return false;
            }
            return base.OnInput(controller, inputType);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            // Base update runs first, then this state's checks run in order: sign-in setting,
            // pending session or viral SKU, and entitlement change.
            base.OnUpdate(ref elapsedTime);
            // initialShowSignInValue is recorded when GetOptions builds the menu. If the setting
            // flips at runtime, the Title replaces itself so the SignIn entry's visibility is
            // rebuilt.
            if (initialShowSignInValue != settings.GameServiceSettings.ShowSignInUIOnTitleDynamicallyPlumbed)
            {
                initialShowSignInValue = settings.GameServiceSettings.ShowSignInUIOnTitleDynamicallyPlumbed;
                RefreshSelf();
            }
            // Before joining a pending session, the match limit settings from mode entries 0, 4, 6
            // and 9 are copied into the profile's freeplay, elimination, puzzle race and
            // tug-of-war settings respectively.
            if (versus.SessionManager.HasPendingSession)
            {
                IPlayerProfile primaryProfile = profileManager.PrimaryProfile;
                LimitSettings.UpdateMatchModeLimitSettings(primaryProfile.FreeplaySettings, this.settings.MatchModesAvailable[0].MatchLimitSetting);
                LimitSettings.UpdateMatchModeLimitSettings(primaryProfile.EliminationSettings, this.settings.MatchModesAvailable[4].MatchLimitSetting);
                LimitSettings.UpdateMatchModeLimitSettings(primaryProfile.PuzzleRaceSettings, this.settings.MatchModesAvailable[6].MatchLimitSetting);
                LimitSettings.UpdateMatchModeLimitSettings(primaryProfile.TugOfWarSettings, this.settings.MatchModesAvailable[9].MatchLimitSetting);
                // Picks the profile's default controller from those connected. The result can be
                // null, and that selects the branch below.
                IController defaultControllerForProfile = platformServices.GetDefaultControllerForProfile(primaryProfile, inputManager.ConnectedControllers);
                // A true result means the out-of-games upsell has already been requested, so the
                // session join is skipped.
                if (!TestNumberOfGamesForTrials(primaryProfile, defaultControllerForProfile))
                {
                    IGameState state;
                    // With a controller, it joins the pending session right away and pushes
                    // WaitingOnSession. Without one, it pushes ConnectToPendingSession on the null
                    // controller, and that state takes over the connection.
                    if (defaultControllerForProfile != null)
                    {
                        this.versus.SessionManager.ConnectToPendingSession(defaultControllerForProfile);
                        state = this.versus.CreateGameState(GameStateType.WaitingOnSession, defaultControllerForProfile);
                    }
                    else
                    {
                        state = this.versus.CreateGameState(GameStateType.ConnectToPendingSession, NullController.Instance);
                    }
                    this.NavigateTo(state, GameStateChangeType.Push);
                }
            }
            else if (ActiveProfile.Entitlement.Name == StringId.ViralSku)
            {
                // A viral-SKU profile with no pending session is sent straight to the TrialExpired
                // upsell, replacing the title. Its filter accepts any entitlement other than the
                // viral SKU as an upgrade.
                IController defaultControllerForProfile2 = platformServices.GetDefaultControllerForProfile(ActiveProfile, inputManager.ConnectedControllers);
                // The six icons pair by position with the six blurbs in benefitsText below, so
                // both arrays must keep the same order and length.
                IconId[] benefitImages = new IconId[]
                {
                        IconId.UpsellNoLimit,
                        IconId.UpsellCharacters,
                        IconId.UpsellExtras,
                        IconId.UpsellStory,
                        IconId.UpsellArcade,
                        IconId.UpsellModifiers
                };
                StringId[] benefitsText = new StringId[]
                {
                        StringId.TrialNoLimitsBlurb,
                        StringId.TrialCharactersBlurb,
                        StringId.TrialExtrasBlurb,
                        StringId.TrialStoryBlurb,
                        StringId.TrialArcadeBlurb,
                        StringId.TrialModifiersBlurb
                };
                // IsRootState is true and ConfirmState points back to this Title. The subheader
                // shows the profile's remaining multiplayer games.
                this.NavigateTo(new TrialExpired(soundPlayer, versus, ActiveProfile, defaultControllerForProfile2, (Entitlement e) => e.Name != StringId.ViralSku, null, null, ActiveProfile.EntitlementManager, StringId.TrialViralTitle, StringId.TrialViralExplanation, StringId.ExitGameKeyPromptFromTrial, StringId.TrialArcadeUpgrade, StringId.ViralPackUpgradeBullet1, StringId.ViralPackUpgradeBullet2, StringId.ViralPackUpgradeBullet3, StringId.ViralPackUpgradeBullet4, benefitImages, benefitsText, true, TrialExpired.UpsellReason.ViralPackStarted)
                {
                    Subheader = new StringDescription(StringId.TrialViralRemainingMatches, new object[]
                {
                    ActiveProfile.PlayerSettings.MultiplayerGamesRemaining
                }),
                    IsRootState = true,
                    App = this.app,
                    ConfirmState = this
                }, GameStateChangeType.ReplaceNonOverlay);
            }
            // Runs after either branch above, even when a navigation was requested this frame. A
            // changed entitlement name, for example after an upgrade, stores the new value and
            // rebuilds the menu.
            Entitlement entitlement = ActiveProfile.Entitlement;
            if (entitlement.Name != this.currentEntitlement.Name)
            {
                this.currentEntitlement = entitlement;
                this.RefreshSelf();
            }
        }

        /// <summary>
        /// Labels and the challenges state are fixed when the menu is built. The per-entry lambdas
        /// read ActiveProfile.Entitlement again each time visibility is evaluated.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            StringId storyModeStringId;
            // TrialOnly story access shows the "try" label. Otherwise the label is "continue" when
            // the profile has at least one story-level match victory, and "start" when the count
            // is 0.
            if (ActiveProfile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly)
            {
                storyModeStringId = StringId.TryStoryMode;
            }
            else
            {
                storyModeStringId = ((ActiveProfile != null) && (ActiveProfile.Stats.Get(StatType.TotalMatchVictoriesStoryLevel) > 0)
                                         ? StringId.ContinueStoryMode
                                         : StringId.StartStoryMode);
            }
            StringId puzzleStringId = ActiveProfile.Entitlement.CanPlayArcade == FeatureAvailability.TrialOnly
                                          ? StringId.TryArcadeMode
                                          : StringId.StartArcadeMode;
            // Computed once and captured by the Challenges lambdas. It needs both an Unlocked
            // entitlement and the expo AllowChallenges setting, otherwise the entry is hidden.
            CommandState challengesCommandState = (ActiveProfile.Entitlement.CanViewQuests == FeatureAvailability.Unlocked && (this.settings.ExpoSettings.AllowChallenges))
                                                      ? CommandState.Enabled
                                                      : CommandState.Hidden;

            bool showUnlockEverything = false;
            bool showExit = false;

            // NeverShowExitOption overrides the platform's ExitGameAvailable; when it is set,
            // showExit stays false.
            if (!this.settings.ExpoSettings.NeverShowExitOption)
            {
                showExit = this.settings.GameServiceSettings.ExitGameAvailable;
            }

            // Records the sign-in flag this menu was built with, which OnUpdate compares against
            // the live setting.
            this.initialShowSignInValue = this.settings.GameServiceSettings.ShowSignInUIOnTitleDynamicallyPlumbed;

            var options = new List<ICommand>();
            // Each entitlement name gets its own entry set and order. Only FullSku and StarterSku
            // include the key-giving entry, and StoryModeName routes multiplayer to an upsell
            // instead of starting it. A name matching none of these branches gets only the three
            // trailing entries.
            if (ActiveProfile.Entitlement.Name == StringId.FullSku)
            {
                options.Add(new ControllerCommand(storyModeStringId, StartPuzzle, c => ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.StartMultiPlayer, StartMultiPlayer, (IController c) => ActiveProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.GiveSteamKey, GiveSteamkey, (IController c) => ((ActiveProfile.Entitlement.CanGiveSteamKeys == FeatureAvailability.Unlocked) && (this.settings.GameServiceSettings.SupportsKeySharing)) ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(puzzleStringId, StartArcade, c => ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.Challenges, ViewChallenges, c => challengesCommandState));
                options.Add(new ControllerCommand(StringId.ViewExtras, ViewExtras, (IController c) => CommandState.Enabled));
            }
            else if (ActiveProfile.Entitlement.Name == StringId.StoryModeName)
            {
                // With this entitlement, picking multiplayer shows the upsell screen rather than
                // starting a session. The entry is always enabled.
                options.Add(new ControllerCommand(storyModeStringId, StartPuzzle, c => ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(puzzleStringId, StartArcade, c => ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.StartMultiPlayer, ShowMultiPlayerUpsell, (IController c) => CommandState.Enabled));
                options.Add(new ControllerCommand(StringId.Challenges, ViewChallenges, c => challengesCommandState));
                options.Add(new ControllerCommand(StringId.ViewExtras, ViewExtras, (IController c) => CommandState.Enabled));
            }
            else if (ActiveProfile.Entitlement.Name == StringId.XboxStarterSku)
            {
                options.Add(new ControllerCommand(storyModeStringId, StartPuzzle, c => ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.StartMultiPlayer, StartMultiPlayer, (IController c) => ActiveProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(puzzleStringId, StartArcade, c => ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.Challenges, ViewChallenges, c => challengesCommandState));
                options.Add(new ControllerCommand(StringId.ViewExtras, ViewExtras, (IController c) => CommandState.Enabled));
            }
            else if (ActiveProfile.Entitlement.Name == StringId.StarterSku)
            {
                options.Add(new ControllerCommand(StringId.StartMultiPlayer, StartMultiPlayer, (IController c) => ActiveProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.GiveSteamKey, GiveSteamkey, (IController c) => ((ActiveProfile.Entitlement.CanGiveSteamKeys == FeatureAvailability.Unlocked) && (this.settings.GameServiceSettings.SupportsKeySharing)) ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.Challenges, ViewChallenges, c => challengesCommandState));
                options.Add(new ControllerCommand(storyModeStringId, StartPuzzle, c => ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(puzzleStringId, StartArcade, c => ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.ViewExtras, ViewExtras, (IController c) => CommandState.Enabled));
            }
            else if (ActiveProfile.Entitlement.Name == StringId.PartyModeSku)
            {
                // Party mode offers only multiplayer, leaving party mode and the settings menu
                // before the common trailing entries.
                options.Add(new ControllerCommand(StringId.StartMultiPlayer, StartMultiPlayer, (IController c) => ActiveProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden));
                options.Add(new ControllerCommand(StringId.ExitPartyMode, ExitPartyMode, (IController c) => CommandState.Enabled));
                options.Add(new ControllerCommand(StringId.ViewSettings, ViewSettings, (IController c) => CommandState.Enabled));
            }
            // These three entries are appended for every entitlement, and their lambdas decide
            // whether they are shown.
            options.Add(new ControllerCommand(StringId.SignIn, SignIn, (IController c) => initialShowSignInValue ? CommandState.Enabled : CommandState.Hidden));
            // Hidden once Overworld.UnlockEverythingHack is set, or while showUnlockEverything is
            // false.
            options.Add(new ControllerCommand(StringId.UnlockEverything, UnlockEverything, (IController c) => (Overworld.UnlockEverythingHack || !showUnlockEverything) ? CommandState.Hidden : CommandState.Enabled));
            options.Add(new ControllerCommand(StringId.ExitGame, ExitGame, (IController c) => showExit ? CommandState.Enabled : CommandState.Hidden));
            return options.ToArray();
        }

        protected override ICommand GetBack()
        {
            // Back signs the user out only when the platform allows switching users and no fake
            // expo profile is in use. Otherwise null is returned.
            if (this.settings.GameServiceSettings.UsersCanSwitch && (!this.settings.ExpoSettings.EnableFakeProfile))
            {
                return new ControllerCommand(StringId.GoBack, SignOutUser, (IController c) => CommandState.Enabled);
            }

            return null;
        }

        private void SignOutUser(IController hostController)
        {
            // Removes the current primary profile from the manager.
            profileManager.RemoveProfile(profileManager.PrimaryProfile);
        }

        private void StartPuzzle(IController hostController)
        {
            // Story mode uses match mode entry 2, resets PuzzleSettings, and copies entry 3's
            // limit setting into the profile's practice puzzle settings before creating the
            // Overworld state.
            settings.MatchModeSettings = settings.MatchModesAvailable[2];
            if (this.settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong)
            {
                // In story mode the local player is never set to revert to a robot when idle.
                this.settings.LocalPlayerSettings.ShouldRevertToRobot = false;
            }
            settings.PuzzleSettings = new PuzzleSettings();
            LimitSettings.UpdateMatchModeLimitSettings(profileManager.PrimaryProfile.PracticePuzzleSettings, (settings.MatchModesAvailable[3]).MatchLimitSetting);
            Analytics.AddEvent("StoryModeStarted", new object[0]);
            var state = versus.CreateGameState(GameStateType.Overworld, hostController);
            // The silhouette flags are set only when the created state is an Overworld. Any other
            // state is still pushed without them.
            var world = state as Overworld;
            if (world != null)
            {
                world.ShowSilhouette = true;
                world.SilhouetteStarting = true;
            }
            soundPlayer.Play(SoundEffect.StartGameStinger);
            NavigateTo(state, GameStateChangeType.Push);
        }

        private void StartArcade(IController hostController)
        {
            // Arcade opens mode selection over the configured single-player modes, pushed so
            // backing out returns to the title.
            NavigateTo(new SelectMode(this.settings.SinglePlayerModes, this.versus, hostController, this.settings, this.soundPlayer, this.platformServices, this.profileManager), GameStateChangeType.Push);
        }

        private void ShowMultiPlayerUpsell(IController hostController)
        {
            // Three icons paired by position with the three blurbs below.
            IconId[] benefitImages = new IconId[]
                        {
                            IconId.UpsellNoLimit,
                            IconId.UpsellExtras,
                            IconId.UpsellModifiers
                        };
            StringId[] benefitsText = new StringId[]
                        {
                            StringId.TrialNoLimitsBlurb,
                            StringId.TrialExtrasBlurb,
                            StringId.TrialModifiersBlurb
                        };
            // Unlike the viral upsell in OnUpdate, this one is not a root state, uses the back key
            // prompt, and carries a Pop request. Its filter accepts only entitlements that can
            // host multiplayer.
            this.NavigateTo(new TrialExpired(soundPlayer, versus, ActiveProfile, hostController, (Entitlement e) => e.CanHostMultiplayer == FeatureAvailability.Unlocked, null, new GameStateChangeRequest(GameStateType.None, GameStateChangeType.Pop), ActiveProfile.EntitlementManager, StringId.TrialViralTitle, StringId.TrialViralExplanation, StringId.BackKeyPrompt, StringId.TrialArcadeUpgrade, StringId.ViralPackUpgradeBullet1, StringId.ViralPackUpgradeBullet2, StringId.ViralPackUpgradeBullet3, StringId.ViralPackUpgradeBullet4, benefitImages, benefitsText, true, TrialExpired.UpsellReason.MultiplayerLocked)
            {
                Subheader = new StringDescription(StringId.TrialViralRemainingMatches, new object[]
                {
                    ActiveProfile.PlayerSettings.MultiplayerGamesRemaining
                }),
                IsRootState = false,
                App = this.app,
                ConfirmState = this
            }, GameStateChangeType.ReplaceNonOverlay);
        }

        private void StartMultiPlayer(IController hostController)
        {
            // When online play is available and the entitlement can host online matches,
            // multiplayer mode selection is pushed and the method returns early. Otherwise a local
            // session starts in the profile's default mode.
            if (settings.GameServiceSettings.OnlineMultiplayerAvailable && ActiveProfile.Entitlement.CanHostOnlineMatches)
            {
                this.NavigateTo(new SelectMultiplayerMode(this.versus, hostController, this.settings, this.soundPlayer, this.platformServices, this.profileManager), GameStateChangeType.Push);
                return;
            }

            ModeType modeType = ActiveProfile.MultiplayerSettings.DefaultModeType;
            // The ModeType value is cast to an index into MatchModesAvailable, so the enum order
            // must match the list order.
            settings.MatchModeSettings = settings.MatchModesAvailable[(int)modeType];
            if (this.settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong)
            {
                // Robot reversion is enabled only when the match allows more than one player.
                this.settings.LocalPlayerSettings.ShouldRevertToRobot = (this.settings.MatchPlayerSettings.MaxPlayers > 1);
            }
            settings.PuzzleSettings = new PuzzleSettings();
            // The local session is created before the Configuring state, which is built with the
            // same host controller.
            versus.SessionManager.CreateLocalSession(hostController);
            IGameState state = versus.CreateGameState(GameStateType.Configuring, hostController);
            NavigateTo(state, GameStateChangeType.Push);
        }

        private void SignIn(IController hostController)
        {
            // The SigningIn screen is pushed only when the overlay reports that it showed sign-in
            // UI. OnSignInComplete is the callback for when sign-in finishes.
            if (platformOverlay.ShowSignInUX(hostController, ActiveProfile, false, OnSignInComplete))
            {
                this.signingInScreen = (SigningIn)versus.CreateGameState(GameStateType.SigningIn, hostController);
                NavigateTo(this.signingInScreen, GameStateChangeType.Push);
            }
        }

        private void OnSignInComplete(IController hostController, IPlayerProfile playerProfile)
        {
            // The callback may arrive when no screen was pushed. When one was, it is notified and
            // cleared before the title rebuilds for the new sign-in state.
            if (this.signingInScreen != null)
            {
                this.signingInScreen.OnGotSigninCallback();
                this.signingInScreen = null;
            }
            this.RefreshSelf();
        }

        private void RefreshSelf()
        {
            // Replaces this state with a fresh Title from the same dependencies, so GetOptions
            // runs again and initialShowSignInValue and currentEntitlement are captured anew.
            // Because IsFirstRun is already false, the new instance saves the profile on entry.
            NavigateTo(new Title(this.app, this.inputManager, this.versus, this.settings, this.soundPlayer, this.profileManager, this.scoreboardServices, this.platformOverlay, this.platformServices), GameStateChangeType.Replace);
        }

        private void ExitGame(IController hostController)
        {
            // Pushes a confirmation prompt. Confirming quits the application and returns a
            // None/Replace request; the delegate parameter shadows the versus field.
            ConfirmationMenu confirmationMenu = new ConfirmationMenu(hostController, this.SoundPlayer, this.versus, this.settings, StringId.AreYouSureExitGame, delegate(IVersus versus)
            {
                app.Quit();
                return new GameStateChangeRequest(GameStateType.None, GameStateChangeType.Replace);
            }, false);
            NavigateTo(confirmationMenu, GameStateChangeType.Push);
        }

        private void ViewChallenges(IController argument)
        {
            // Opens the Challenges state at the quests tab of the lobby for the controller that
            // picked the entry.
            NavigateTo(new Challenges(this.soundPlayer, this.ActiveProfile, this.versus, this.settings, this.scoreboardServices, this.platformOverlay, Lobby.LobbyState.Quests, argument, true), GameStateChangeType.Push);
        }

        private void ViewExtras(IController argument)
        {
            NavigateTo(new SelectExtra(this.versus, this.platformOverlay, this.scoreboardServices, argument, profileManager, settings, soundPlayer, platformServices), GameStateChangeType.Push);
        }

        private void UnlockEverything(IController argument)
        {
            // Sets the static Overworld flag, then rebuilds so the Unlock Everything entry's
            // lambda hides it.
            Overworld.UnlockEverythingHack = true;
            RefreshSelf();
        }

        private void StartUpgradeFlow(IController argument)
        {
        }

        private void ViewSettings(IController argument)
        {
            this.NavigateTo(new OptionsMenu(this.ActiveProfile, argument, this.platformOverlay, this.settings, this.soundPlayer, OptionsMenu.OptionsMenuState.General, this.versus, false), GameStateChangeType.Push);
        }

        private void GiveSteamkey(IController argument)
        {
            // Passes this state's ForegroundType to the key generation menu.
            this.NavigateTo(new GenerateKeyMenu(this.soundPlayer, profileManager.PrimaryProfile, argument, ForegroundType, false), GameStateChangeType.Push);
        }

        private void ExitPartyMode(IController c)
        {
            // Turns party mode off through the versus object; this handler does not navigate.
            this.versus.SetPartyMode(false);
        }

        private readonly IApplication app;
        private readonly IInputManager inputManager;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        private readonly IVersus versus;
        private readonly IPlayerProfileManager profileManager;
        private readonly IScoreboardService scoreboardServices;
        private readonly IPlatformOverlay platformOverlay;
        private readonly IPlatformServices platformServices;
        /// <summary>
        /// Sign-in flag captured by GetOptions and compared by OnUpdate to trigger a rebuild.
        /// </summary>
        private bool initialShowSignInValue;
        /// <summary>
        /// SigningIn screen pushed by SignIn, kept so OnSignInComplete can notify it.
        /// </summary>
        private SigningIn signingInScreen;
        /// <summary>
        /// Entitlement seen at the last Enter or change, used by OnUpdate to detect a switch.
        /// </summary>
        private Entitlement currentEntitlement;

        /// <summary>
        /// Applies only when the entitlement's multiplayer hosting is Locked. On a day later than
        /// DateLastPlayed, the date is stored and the remaining games are reset to 5; for example,
        /// a profile that reached 0 yesterday has 5 again today. With 0 games left on the same day,
        /// the upsell replaces the title and true is returned. This method does not decrement the
        /// count.
        /// </summary>
        private bool TestNumberOfGamesForTrials(IPlayerProfile profile, IController controller)
        {
            bool isForceTrials = false;
            if (profile.Entitlement.CanHostMultiplayer == FeatureAvailability.Locked)
            {
                int decrementDay = Constants.TodayLocaleSpecific();
                if (decrementDay > profile.PlayerSettings.DateLastPlayed)
                {
                    profile.PlayerSettings.DateLastPlayed = decrementDay;
                    profile.PlayerSettings.MultiplayerGamesRemaining = 5;
                }
                if (0 == profile.PlayerSettings.MultiplayerGamesRemaining)
                {
                    isForceTrials = true;
                }
            }
            if (isForceTrials)
            {
                // Three icons paired by position with the three blurbs below.
                IconId[] benefitImages = new IconId[3]
                    {
                        IconId.UpsellNoLimit,
                        IconId.UpsellCharacters,
                        IconId.UpsellExtras
                    };
                StringId[] benefitsText = new StringId[3]
                    {
                            StringId.TrialNoLimitsBlurb,
                            StringId.TrialCharactersBlurb,
                            StringId.TrialExtrasBlurb
                    };
                // The upsell accepts any entitlement that can host multiplayer. Because this path
                // runs only at 0 games left, the subheader shows 0.
                TrialExpired expired = new TrialExpired(soundPlayer, versus, profile, controller, (Entitlement e) => e.CanHostMultiplayer == FeatureAvailability.Unlocked, null, null, profile.EntitlementManager,
                 StringId.TrialOutOfGames, StringId.TrialOutOfGamesExplanation, StringId.ExitGameKeyPromptFromTrial, StringId.TrialArcadeUpgrade, StringId.ViralPackUpgradeBullet1, StringId.ViralPackUpgradeBullet2, StringId.ViralPackUpgradeBullet3, StringId.ViralPackUpgradeBullet4, benefitImages, benefitsText, true, TrialExpired.UpsellReason.OutOfMultiplayerGames)
                {
                    Subheader = new StringDescription(StringId.TrialViralRemainingMatches, new object[]
                {
                    profile.PlayerSettings.MultiplayerGamesRemaining
                }),
                    IsRootState = true,
                    App = this.app,
                    ConfirmState = this
                };
                NavigateTo(expired, GameStateChangeType.ReplaceNonOverlay);
            }
            return isForceTrials;
        }
    }
}
