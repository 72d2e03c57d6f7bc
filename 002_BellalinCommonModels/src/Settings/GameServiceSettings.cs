/*
 * Describes what the current platform supports and how the game should present itself there, as
 * one object built from a long positional argument list. Most values are fixed at construction
 * through private setters; a few have public setters for runtime changes, and SetExpoSettings or
 * SetSinglePlayerExpoSettings can later overwrite a group of platform flags in place. Display
 * state is not stored here: IsFullscreen, CurrentResolution and AvailableResolutions forward to an
 * IScreenManager that must be assigned to ScreenManager after construction. Changes made through
 * IsInPortraitMode, IsFullscreen and CurrentResolution raise OrientationChanged or
 * ResolutionChanged, but only when the new value differs from the current one.
 */
using System;
using Bellalin.Common.Models.Credits;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Settings
{
    // This class should be abstract but currently it is instantiated in this class via GetNullGameServiceSettings() for Unit Testing purposes.
    public class GameServiceSettings
    {
        /// <summary>
        /// Backing field for IsInPortraitMode; the constructor writes it directly, so the initial
        /// value never raises OrientationChanged.
        /// </summary>
        private bool isInPortraitMode;

        /// <summary>
        /// Returns a new instance filled with fixed values and no screen manager attached, so
        /// IsFullscreen, CurrentResolution and AvailableResolutions throw NullReferenceException on
        /// it until ScreenManager is assigned.
        /// </summary>
        public static GameServiceSettings GetNullGameServiceSettings()
        {
            // Arguments are matched by position only; for example, the 0f, 0f pair lands in
            // MinSecondsBetweenPresenceChangedCalls and
            // TargetAverageSecondsBetweenPresenceChangedCalls, and the 1f becomes
            // ScoreboardCacheTimeInMinutes. Adding, removing or reordering a constructor parameter
            // shifts every later value here without a compile error wherever neighbouring types
            // match. The three nulls leave the credits, crash reporters and preload lists null,
            // and AllowPlayerInvites being true makes AllowPrivatePrivacy true.
            return new GameServiceSettings(PlatformServicesType.FAKEServices /* 9 */, "PlatformServices not loaded", PlatformType.Xbox
                                , false, true, true, false, true, false, false, true, true,
                                ControllerId.None, false, false, true, true, false, false, false, false, false, false, false, false, false, true, false, false, true, 0f, 0f, true, true, true, true, true, true, true, true, AntiAliasingType.NoAntiAliasSupport, true, false, true, true, false, true, 1f, false, true, new ScoreboardType[] { ScoreboardType.Me, default(ScoreboardType), ScoreboardType.Global }
                                , StringId.ViewAchievementsXbox, StringId.VibrationEnabledXbox, StringId.Empty, false, null, null, null
                                , StringId.ControllerDisconnected, StringId.ReconnectControllerMessage, false);
        }

        /// <summary>
        /// Assigns properties in a different order from the parameters, so match by name when
        /// editing. Arrays are stored by reference, so later changes the caller makes to them show
        /// through the properties. TimeBetweenSaves, HideInfinipuzzleModifierLeaderboards,
        /// ShowProfileWhenEmpty and PreferFriendsOnlyPrivacyOverPrivatePrivacy are not parameters
        /// and start at 0 or false, and ScreenManager starts null.
        /// </summary>
        public GameServiceSettings(PlatformServicesType platformServicesType, string platformDisplayName, PlatformType platformType, bool onlineMultiplayerAvailable, bool localMultiplayerAvailable, bool exitGameAvailable, bool attractScreenAvailable, bool mouseUsageAvailable, bool isTabletOrPhoneWithBuiltInBackButton,
                                   bool alwaysUseVSync, bool keyboardUsageAvailable, bool touchOrMouseUsageAvailable, ControllerId linkedTouchController, bool isInPortraitMode, bool disableNoncriticalParticles, bool allowFireworks,
                                   bool allowShotAndAfterImageParticlesInMultiplayer, bool shouldShowUnityLogoInCredits, bool usersCanSwitch, bool multipleProfilesAvailable, bool matchmakingGeneratesNewLobbies,
                                   bool voiceViaMessages, bool allowControllerSwitchOnDisconnect, bool manuallySyncSessionSettings, bool smuggleGuestNetworkProfiles, bool showSignInUIOnTitleDynamicallyPlumbedInitialValue, bool allowLeaderboardsDynamicallyPlumbedInitialValue,
                                   bool showPressAUIOnEngagementScreen, bool showProfileCardOnBottomRightOfTitleScreen, bool useDetailedPresenceAttributes, float minSecondsBetweenPresenceChangedCalls, float targetAverageSecondsBetweenPresenceChangedCalls,
                                   bool allowHostMigration, bool allowFriendOnlyPrivacy, bool allowRemotePlayerProfileViewing, bool allowRemotePlayerVoice, bool allowRemotePlayerBooting, bool allowPlayerInvites, bool showDebugVersionInTitle, bool supportsCameraShaders,
                                   AntiAliasingType supportsAntiAliasing, bool allowAutomaticAdjustmentByDPI, bool useAnalytics, bool supportsCutscenes, bool supportsUnlockScreens, bool canChangeDisplay, bool prefetchOtherScoreboardTypes,
                                   float scoreboardCacheTimeInMinutes, bool requiresControllerIdMatchWhenUsersDisconnectsAndResumes, bool supportsAchievements, ScoreboardType[] scoreboardTypesToDisplay, StringId platformSpecificAchievementsText,
                                   StringId platformSpecificControllerVibrationText, StringId platformSpecificBragButtonText, bool shouldShowSimplifiedChineseWarningOnStartup, Bellalin.Common.Models.Utilities.Tuple<CreditType, StringId>[] platformSpecificCredits, ICrashReporter[] crashReporters, string[] resourcesToPreLoad, StringId controllerDisconnectedStringId, StringId reconnectControllerMessageStringId, bool supportsKeySharing)
        {
            this.PlatformServicesType = platformServicesType;
            this.PlatformDisplayName = platformDisplayName;
            this.PlatformType = platformType;
            this.OnlineMultiplayerAvailable = onlineMultiplayerAvailable;
            this.LocalMultiplayerAvailable = localMultiplayerAvailable;
            this.ExitGameAvailable = exitGameAvailable;
            this.AttractScreenAvailable = attractScreenAvailable;
            this.MouseUsageAvailable = mouseUsageAvailable;
            this.IsTabletOrPhoneWithBuiltInBackButton = isTabletOrPhoneWithBuiltInBackButton;
            this.AlwaysUseVSync = alwaysUseVSync;
            this.KeyboardUsageAvailable = keyboardUsageAvailable;
            this.TouchOrMouseUsageAvailable = touchOrMouseUsageAvailable;
            this.LinkedTouchController = linkedTouchController;
            // Writes the field rather than the property, so construction never fires
            // OrientationChanged.
            this.isInPortraitMode = isInPortraitMode;
            this.DisableNoncriticalParticles = disableNoncriticalParticles;
            this.AllowFireworks = allowFireworks;
            this.AllowShotAndAfterImageParticlesInMultiplayer = allowShotAndAfterImageParticlesInMultiplayer;
            this.ShouldShowUnityLogoInCredits = shouldShowUnityLogoInCredits;
            this.UsersCanSwitch = usersCanSwitch;
            this.MultipleProfilesAvailable = multipleProfilesAvailable;
            this.MatchmakingGeneratesNewLobbies = matchmakingGeneratesNewLobbies;
            this.VoiceViaMessages = voiceViaMessages;
            this.AllowControllerSwitchOnDisconnect = allowControllerSwitchOnDisconnect;
            this.ManuallySyncSessionSettings = manuallySyncSessionSettings;
            this.SmuggleGuestNetworkProfiles = smuggleGuestNetworkProfiles;
            // The DynamicallyPlumbed values only take their starting value here; their public
            // setters let other code change them later.
            this.ShowSignInUIOnTitleDynamicallyPlumbed = showSignInUIOnTitleDynamicallyPlumbedInitialValue;
            this.AllowLeaderboardsDynamicallyPlumbed = allowLeaderboardsDynamicallyPlumbedInitialValue;
            this.ShowPressAUIOnEngagementScreen = showPressAUIOnEngagementScreen;
            this.ShowProfileCardOnBottomRightOfTitleScreen = showProfileCardOnBottomRightOfTitleScreen;
            this.UseDetailedPresenceAttributes = useDetailedPresenceAttributes;
            this.MinSecondsBetweenPresenceChangedCalls = minSecondsBetweenPresenceChangedCalls;
            this.TargetAverageSecondsBetweenPresenceChangedCalls = targetAverageSecondsBetweenPresenceChangedCalls;
            this.AllowHostMigration = allowHostMigration;
            this.AllowFriendOnlyPrivacy = allowFriendOnlyPrivacy;
            this.AllowRemotePlayerProfileViewing = allowRemotePlayerProfileViewing;
            this.AllowRemotePlayerVoice = allowRemotePlayerVoice;
            this.AllowRemotePlayerBooting = allowRemotePlayerBooting;
            this.AllowPlayerInvites = allowPlayerInvites;
            this.PrefetchOtherScoreboardTypes = prefetchOtherScoreboardTypes;
            this.ScoreboardCacheTimeInMinutes = scoreboardCacheTimeInMinutes;
            this.ScoreboardTypesToDisplay = scoreboardTypesToDisplay;
            this.PlatformSpecificAchievementsText = platformSpecificAchievementsText;
            this.PlatformSpecificControllerVibrationText = platformSpecificControllerVibrationText;
            this.PlatformSpecificBragButtonText = platformSpecificBragButtonText;
            this.ShowDebugInfoInTitle = showDebugVersionInTitle;
            this.SupportsCameraShaders = supportsCameraShaders;
            this.SupportsAntiAliasing = supportsAntiAliasing;
            this.AllowAutomaticAdjustmentByDPI = allowAutomaticAdjustmentByDPI;
            this.UseAnalytics = useAnalytics;
            this.SupportsCutscenes = supportsCutscenes;
            this.SupportsUnlockScreens = supportsUnlockScreens;
            this.CanChangeDisplay = canChangeDisplay;
            this.RequiresControllerIdMatchWhenUsersDisconnectsAndResumes = requiresControllerIdMatchWhenUsersDisconnectsAndResumes;
            this.SupportsAchievements = supportsAchievements;
            this.ShouldShowSimplifiedChineseWarningOnStartup = shouldShowSimplifiedChineseWarningOnStartup;
            this.PlatformSpecificCredits = platformSpecificCredits;
            this.PlatformSpecificCrashReporters = crashReporters;
            this.PlatformSpecificResourcesToPreLoad = resourcesToPreLoad;
            this.ControllerDisconnectedStringId = controllerDisconnectedStringId;
            this.ReconnectControllerMessageStringId = reconnectControllerMessageStringId;
            this.SupportsKeySharing = supportsKeySharing;
            // Not a constructor parameter: every instance starts with StringId.Null and needs the
            // public setter for any other value.
            this.PlatformSpecificPortuguese = StringId.Null;
        }

        /// <summary>Raised when the portrait mode changes.</summary>
        public event EventHandler OrientationChanged;

        /// <summary>Raised when the fullscreen mode or the resolution is changed through these settings.</summary>
        public event EventHandler ResolutionChanged;

        public PlatformServicesType PlatformServicesType { get; private set; }
        public string PlatformDisplayName { get; private set; }
        public PlatformType PlatformType { get; private set; }
        public bool OnlineMultiplayerAvailable { get; private set; }
        public bool LocalMultiplayerAvailable { get; private set; }
        public bool ExitGameAvailable { get; private set; }
        public bool AttractScreenAvailable { get; private set; }
        public bool MouseUsageAvailable { get; private set; }
        public bool IsTabletOrPhoneWithBuiltInBackButton { get; private set; }
        public bool AlwaysUseVSync { get; private set; }
        public bool KeyboardUsageAvailable { get; private set; }
        public bool TouchOrMouseUsageAvailable { get; private set; }
        public ControllerId LinkedTouchController { get; private set; }

        public bool UsersCanSwitch { get; private set; }
        public bool MultipleProfilesAvailable { get; private set; }
        public bool MatchmakingGeneratesNewLobbies { get; private set; }
        public bool ManuallySyncSessionSettings { get; private set; }
        public bool SmuggleGuestNetworkProfiles { get; private set; }
        public bool AllowControllerSwitchOnDisconnect { get; private set; }
        public bool VoiceViaMessages { get; private set; }
        /// <summary>
        /// The setter does nothing when the value is unchanged; otherwise it stores the value and
        /// raises OrientationChanged with this as sender and null event data, so handlers must not
        /// dereference the EventArgs.
        /// </summary>
        public bool IsInPortraitMode
        {
            get { return isInPortraitMode; }
            set
            {
                if (isInPortraitMode != value)
                {
                    isInPortraitMode = value;
                    if (OrientationChanged != null)
                        OrientationChanged(this, null);
                }
            }
        }
        public bool DisableNoncriticalParticles { get; set; }
        public bool AllowFireworks { get; private set; }
        public bool AllowShotAndAfterImageParticlesInMultiplayer { get; private set; }

        /// <summary>
        /// Nothing is cached; each read asks ScreenManager. Setting the mode that is already active
        /// does nothing; otherwise the setter toggles fullscreen and then raises ResolutionChanged
        /// with null event data.
        /// </summary>
        public bool IsFullscreen
        {
            get { return ScreenManager.IsFullscreen(); }
            set
            {
                if (ScreenManager.IsFullscreen() != value)
                {
                    ScreenManager.ToggleFullscreen(value);
                    if (ResolutionChanged != null)
                        ResolutionChanged(this, null);
                }
            }
        }
        public bool CanChangeDisplay { get; private set; }
        /// <summary>
        /// Must be assigned before IsFullscreen, CurrentResolution or AvailableResolutions are
        /// used; no code in this class sets it, and those members throw NullReferenceException
        /// while it is null.
        /// </summary>
        public IScreenManager ScreenManager { get; set; }
        /// <summary>
        /// Compares with Equals against the current resolution and, on a difference, passes only
        /// Width and Height on; for example, setting 1280x720 while 1920x1080 is active calls
        /// ChangeResolution(1280, 720) and then raises ResolutionChanged, while setting 1920x1080
        /// again does nothing.
        /// </summary>
        public ScreenResolution CurrentResolution
        {
            get { return ScreenManager.CurrentScreenResolution(); }
            set
            {
                if (!ScreenManager.CurrentScreenResolution().Equals(value))
                {
                    ScreenManager.ChangeResolution(value.Width, value.Height);
                    if (ResolutionChanged != null)
                        ResolutionChanged(this, null);
                }
            }
        }
        public ScreenResolution[] AvailableResolutions { get { return ScreenManager.AvailableResolutions(); } }

        public bool ShouldShowUnityLogoInCredits { get; private set; }

        public bool ShowSignInUIOnTitleDynamicallyPlumbed { get; set; }
        public bool AllowLeaderboardsDynamicallyPlumbed { get; set; }
        public bool ShowPressAUIOnEngagementScreen { get; private set; }
        public bool ShowProfileCardOnBottomRightOfTitleScreen { get; private set; }
        public bool UseDetailedPresenceAttributes { get; private set; }
        public float MinSecondsBetweenPresenceChangedCalls { get; private set; }
        public float TargetAverageSecondsBetweenPresenceChangedCalls { get; private set; }

        public bool AllowHostMigration { get; private set; }
        public bool AllowFriendOnlyPrivacy { get; private set; }
        /// <summary>
        /// Derived, not stored: private privacy is offered exactly when player invites are allowed.
        /// </summary>
        public bool AllowPrivatePrivacy { get { return AllowPlayerInvites; } }
        /// <summary>
        /// Not set by the constructor, so it stays false until assigned.
        /// </summary>
        public bool PreferFriendsOnlyPrivacyOverPrivatePrivacy { get; set; }

        public bool AllowRemotePlayerProfileViewing { get; private set; }
        public bool AllowRemotePlayerVoice { get; private set; }
        public bool AllowRemotePlayerBooting { get; private set; }
        public bool AllowPlayerInvites { get; private set; }

        public bool PrefetchOtherScoreboardTypes { get; private set; }
        public float ScoreboardCacheTimeInMinutes { get; private set; }
        /// <summary>
        /// Holds the caller's array; in the instance from GetNullGameServiceSettings it has three
        /// entries with default(ScoreboardType) in the middle.
        /// </summary>
        public ScoreboardType[] ScoreboardTypesToDisplay { get; private set; }

        public StringId PlatformSpecificAchievementsText { get; private set; }
        public StringId PlatformSpecificControllerVibrationText { get; private set; }
        public StringId PlatformSpecificBragButtonText { get; private set; }

        public bool ShowDebugInfoInTitle { get; private set; }
        public bool SupportsCameraShaders { get; private set; }
        public AntiAliasingType SupportsAntiAliasing { get; private set; }
        public bool AllowAutomaticAdjustmentByDPI { get; private set; }
        public bool UseAnalytics { get; private set; }
        public bool SupportsUnlockScreens { get; private set; }
        public bool SupportsCutscenes { get; private set; }
        public bool RequiresControllerIdMatchWhenUsersDisconnectsAndResumes { get; private set; }
        public bool SupportsAchievements { get; private set; }
        public bool ShouldShowSimplifiedChineseWarningOnStartup { get; private set; }

        /// <summary>
        /// This array and the two below can be null, as GetNullGameServiceSettings passes null for
        /// each, so readers need a null check before iterating.
        /// </summary>
        public Bellalin.Common.Models.Utilities.Tuple<CreditType, StringId>[] PlatformSpecificCredits { get; private set; }
        public ICrashReporter[] PlatformSpecificCrashReporters { get; private set; }
        public string[] PlatformSpecificResourcesToPreLoad { get; private set; }
        public StringId ControllerDisconnectedStringId { get; private set; }
        public StringId ReconnectControllerMessageStringId { get; private set; }
        public bool SupportsKeySharing { get; private set; }
        public StringId PlatformSpecificPortuguese { get; set; }

        /// <summary>
        /// This and the two flags below are not set by the constructor and start at 0 and false
        /// until assigned.
        /// </summary>
        public float TimeBetweenSaves { get; set; }

        public bool HideInfinipuzzleModifierLeaderboards { get; set; }

        public bool ShowProfileWhenEmpty { get; set; }

        /// <summary>
        /// Overwrites a fixed group of platform flags in place for a multiplayer expo setup.
        /// Afterwards the platform type is Xbox and local multiplayer is on, while online
        /// multiplayer, exit, attract screen, mouse, built-in back button, forced VSync and user
        /// switching are all off. No event is raised, and properties outside this group keep their
        /// constructed values.
        /// </summary>
        public void SetExpoSettings()
        {
            AttractScreenAvailable = true;
            PlatformType = PlatformType.Xbox;
            OnlineMultiplayerAvailable = false;
            LocalMultiplayerAvailable = true;
            ExitGameAvailable = false;
            AttractScreenAvailable = false;
            MouseUsageAvailable = false;
            IsTabletOrPhoneWithBuiltInBackButton = false;
            AlwaysUseVSync = false;
            UsersCanSwitch = false;
        }

        /// <summary>
        /// Sets the same group of flags as SetExpoSettings but differs in two: local multiplayer is
        /// turned off and mouse usage is turned on.
        /// </summary>
        public void SetSinglePlayerExpoSettings()
        {
            PlatformType = PlatformType.Xbox;
            OnlineMultiplayerAvailable = false;
            LocalMultiplayerAvailable = false;
            ExitGameAvailable = false;
            AttractScreenAvailable = false;
            MouseUsageAvailable = true;
            IsTabletOrPhoneWithBuiltInBackButton = false;
            AlwaysUseVSync = false;
            UsersCanSwitch = false;
        }
    }
}
