/*
 * Overlay upsell state shown when a trial limit is reached. It holds the text, bullets and slides
 * for the upgrade screen and reacts to the player's choice. Input is ignored for half a second
 * after Enter. Select asks the EntitlementManager to upgrade the player, while OnUpdate tests
 * isValidUpgrade on the profile's entitlement every frame and moves to the confirm state once it
 * passes. Close quits the app when no dismiss request was given. Otherwise it shuts down the
 * match, hides its visible simulations and follows the dismiss request, possibly through a
 * notification state first.
 */
using System;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public class TrialExpired : GameStateBase
    {
        /// <summary>
        /// The cause passed by the creator, kept in Reason.
        /// </summary>
        public enum UpsellReason
        {
            Unknown,
            OutOfMultiplayerGames,
            LocalGuestJoined,
            AchievementUnlocked,
            ViralPackStarted,
            MultiplayerLocked,
            ArcadeTimeOut,
            ChangeCharacter,
            StoryModeComplete
        }

        private readonly IVersus versus;
        private readonly IPlayerProfile profile;
        private readonly IController hostController;
        /// <summary>
        /// Tested against the profile's current entitlement on every update; the first true result
        /// leads to the confirm step.
        /// </summary>
        private readonly Func<Entitlement, bool> isValidUpgrade;
        /// <summary>
        /// Used only when ConfirmState is null.
        /// </summary>
        private readonly GameStateChangeRequest? onUpgrade;
        /// <summary>
        /// Null means dismissing quits the application through App.
        /// </summary>
        private readonly GameStateChangeRequest? onDismiss;
        private EntitlementManager entitlementManager;
        private EntitlementRequest pendingRequest;
        /// <summary>
        /// Seconds left before input is accepted; Enter sets it to 0.5.
        /// </summary>
        private float delayOnInput;
        private ISoundPlayer soundPlayer;

        public bool ShowUpgradingText { get; private set; }

        public StringId Title { get; private set; }

        public IStringDescription Subheader { get; set; }

        public StringId Description { get; private set; }

        public StringId Cancel { get; private set; }

        public StringId Upgrade { get; private set; }

        public StringId Bullet1 { get; private set; }

        public StringId Bullet2 { get; private set; }

        public StringId Bullet3 { get; private set; }

        public StringId Bullet4 { get; private set; }

        public IconId[] Slides { get; private set; }

        public StringId[] SlideLabels { get; private set; }

        public StringId SkuName { get; private set; }

        public override bool IsOverlay
        {
            get { return true; }
        }

        public bool IsRootState { get; set; }

        public IApplication App { get; set; }

        public IGameState ConfirmState { get; set; }
        
        public IPlatformOverlay PlatformOverlay { get; set; }

        public ISettings Settings { get; set; }

        public bool ShowSettings { get { return PlatformOverlay != null; } }

        public override bool IsGui
        {
            get { return true; }
        }

        public override ForegroundType? ForegroundType
        {
            // When not root, versus must be non-null.
            get { return IsRootState ? Games.ForegroundType.None : versus.CurrentForeground; }
        }

        public bool IsMultiplayer
        {
            get { return false; }
        }

        public PlatformServicesType PlatformServiceType
        {
            get { return profile.PlatformServicesType; }
        }

        public PlatformType PlatformType
        {
            get { return hostController.PlatformInputType; }
        }

        public PlayerId PlayerId
        {
            get { return profile.PlayerId; }
        }

        public UpsellReason Reason { get; private set; }

        /// <summary>
        /// Fills in the upgrade label and the first three bullets with the starter-pack strings,
        /// and sets Bullet4 to StringId.Null.
        /// </summary>
        public TrialExpired(ISoundPlayer soundPlayer, IVersus versus, IPlayerProfile profile, IController hostController, Func<Entitlement, bool> isValidUpgrade, GameStateChangeRequest? onUpgrade, GameStateChangeRequest? onDismiss, EntitlementManager entitlementManager,
            StringId title, StringId description, StringId cancel, IconId[] slides, StringId[] slideLabels, bool showUpgradingText, UpsellReason reason)
            : this(soundPlayer, versus, profile, hostController, isValidUpgrade, onUpgrade, onDismiss, entitlementManager, title, description, cancel, StringId.TrialArcadeUpgrade, StringId.StarterPackerUpgradeBullet1, StringId.StarterPackerUpgradeBullet2, StringId.StarterPackerUpgradeBullet3, StringId.Null, slides, slideLabels, showUpgradingText, reason)
        {

        }

        public TrialExpired(ISoundPlayer soundPlayer, IVersus versus, IPlayerProfile profile, IController hostController, Func<Entitlement, bool> isValidUpgrade, GameStateChangeRequest? onUpgrade, GameStateChangeRequest? onDismiss, EntitlementManager entitlementManager,
            StringId title, StringId description, StringId cancel, StringId upgrade, StringId bullet1, StringId bullet2, StringId bullet3, StringId bullet4, IconId[] slides, StringId[] slideLabels, bool showUpgradingText, UpsellReason reason)
            : base(GameStateType.ArcadeTrialExpired)
        {
            this.soundPlayer = soundPlayer;
            this.versus = versus;
            this.profile = profile;
            this.hostController = hostController;
            this.isValidUpgrade = isValidUpgrade;
            this.onUpgrade = onUpgrade;
            this.onDismiss = onDismiss;
            this.entitlementManager = entitlementManager;
            Title = title;
            Description = description;
            Cancel = cancel;
            Upgrade = upgrade;
            Bullet1 = bullet1;
            Bullet2 = bullet2;
            Bullet3 = bullet3;
            Bullet4 = bullet4;
            // profile.Entitlement must be non-null at construction; the name is read once here.
            SkuName = profile.Entitlement.Name;
            Slides = slides;
            SlideLabels = slideLabels;
            // False by default; callers can set it, and ForegroundType then switches to None.
            IsRootState = false;
            ShowUpgradingText = showUpgradingText;
            Reason = reason;
        }

        public override void Enter(IGameState previousGameState)
        {
            delayOnInput = 0.5f;
            base.Enter(previousGameState);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            // versus must be non-null here; the match, if any, keeps updating under the overlay.
            if (versus.Match != null)
            {
                versus.Match.UpdateWhenPaused(elapsedTime);
            }

            // Counts down by frame time and may go negative. With 0.016 s frames, 0.5 takes 32
            // updates to reach zero or below.
            if (delayOnInput > 0.0f)
            {
                delayOnInput -= elapsedTime;
            }

            // Checked every update whether or not the player pressed anything, so an upgrade
            // completed by other means also leads on.
            if (isValidUpgrade(profile.Entitlement))
            {
                GoToConfirmState();
            }
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Input during the delay is reported as unhandled.
            if (delayOnInput > 0.0f)
            {
                return false;
            }

            if (inputType.Matches(ActionType.CloseMenu))
            {
                soundPlayer.Play(SoundEffect.CancelOption);
                CancelUpgrade();
                return true;
            }

            if (inputType.Matches(ActionType.SelectOption))
            {
                // The label changes to Upgrading only when ShowUpgradingText is set, and this
                // class never changes it back.
                if (ShowUpgradingText)
                {
                    Upgrade = StringId.Upgrading;
                }

                soundPlayer.Play(SoundEffect.SelectOption);
                // The result is not awaited here; success shows up later through isValidUpgrade in
                // OnUpdate.
                entitlementManager.AttemptToUpgrade(profile.PlayerId);
                return true;
            }

            // Opens General options on top, but only when both Settings and PlatformOverlay were
            // set. It returns false even though it navigated.
            if (inputType.Matches(ActionType.Pause) && Settings != null && PlatformOverlay != null)
            {
                NavigateTo(new OptionsMenu(profile, hostController, PlatformOverlay, Settings, soundPlayer, OptionsMenu.OptionsMenuState.General, versus, false), GameStateChangeType.Push);
                return false;
            }

            return false;
        }

        private void CancelUpgrade()
        {
            // App must be set whenever onDismiss is null.
            if (onDismiss == null)
            {
                App.Quit();
            }
            else
            {
                var request = onDismiss.GetValueOrDefault();
                var nextRequest = request;

                GameStateType nextState;
                // If a notification state can be shown for this state type, the original dismiss
                // request is stored as PendingState. Navigation then replaces the non-overlay
                // state with that notification state instead.
                if (NotificationStateManager.CanShowState(GameStateType, versus, out nextState))
                {
                    NotificationStateManager.PendingState = request;
                    nextRequest = new GameStateChangeRequest(nextState, GameStateChangeType.ReplaceNonOverlay);
                }

                // The match is shut down and its visible simulations hidden before navigating
                // away.
                if (versus.Match != null)
                {
                    versus.Match.Shutdown();

                    foreach (var simulation in versus.Match.Simulations)
                    {
                        if (!simulation.IsHidden)
                        {
                            simulation.Hide();
                        }
                    }
                }

                NavigateUsing(nextRequest, versus);
            }
        }

        private void GoToConfirmState()
        {
            // ConfirmState takes priority; onUpgrade is followed only when no ConfirmState was
            // set.
            if (ConfirmState == null && onUpgrade != null)
            {
                NavigateUsing(onUpgrade.Value, versus);
                return;
            }

            NavigateTo(ConfirmState, GameStateChangeType.ReplaceNonOverlay);
        }
    }
}
