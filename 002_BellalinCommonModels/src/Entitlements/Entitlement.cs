/*
 * Defines seven fixed entitlement presets, each bundling a display name, a numeric level and flags
 * that say which features a player may use, which achievements they may earn and which upgrades
 * they may be offered. A static constructor builds all seven once and stores them in static
 * properties with private setters, so every caller shares those exact instances rather than
 * copies. Every flag except CanGiveSteamKeys has a private setter, so outside code can only read
 * the presets. CanGiveSteamKeys is the one value others can change, and a change made through a
 * preset is seen by every holder of that preset.
 */
using Bellalin.Common.Models.Resources ;

namespace Bellalin.Common.Models.Entitlements
{
    public sealed class Entitlement
    {
        /// <summary>
        /// Levels in ascending order are 100 viral, 110 party mode, 200 starter, 301 Xbox starter,
        /// 400 full and 401 DRM-free; each preset stores its value in Level.
        /// </summary>
        public const int FullSkuLevel = 400;
        /// <summary>
        /// One above FullSkuLevel, so the DRM-free preset sorts just after the full one when levels
        /// are compared as numbers.
        /// </summary>
        public const int FullSkuDRMFreeLevel = 401;
        public const int StarterSkuLevel = 200;
        public const int ViralSkuLevel = 100;
        public const int PartyModeSkuLevel = 110;
        public const int XboxStarterSkuLevel = 301;
        /// <summary>
        /// An alias, not a separate value: the single-player-only preset and the Xbox starter
        /// preset both end up with Level 301, so Level alone cannot tell them apart; only their
        /// Name and flags differ.
        /// </summary>
        public const int SinglePlayerOnlyEntitlementLevel = XboxStarterSkuLevel;

        /// <summary>
        /// The runtime runs this once, before the first read of any preset property; the const
        /// levels above are compile-time values and do not trigger it.
        /// </summary>
        static Entitlement()
        {
            // Everything is unlocked and party mode, online hosting and join-in-progress are
            // enabled, while all three upgrade offers are off; Steam key giving starts Locked, as
            // it does in every preset.
            FullEntitlement = new Entitlement
                {
                    Name = StringId.FullSku,
                    Level = FullSkuLevel,
                    CanPlayStory = FeatureAvailability.Unlocked,
                    CanPlayArcade = FeatureAvailability.Unlocked,
                    CanChangeCharacter = FeatureAvailability.Unlocked,
                    CanHostMultiplayer = FeatureAvailability.Unlocked,
                    ShouldPersistedProfile = FeatureAvailability.Unlocked,
                    CanViewQuests = FeatureAvailability.Unlocked,
                    CanViewStats = FeatureAvailability.Unlocked,
                    CanViewLeaderboards = FeatureAvailability.Unlocked,
                    CanUpgradeToStarterPack = false,
                    CanUpgradeForStory = false,
                    CanUpgradeForArcade = false,
                    CanEnablePartyMode = true,
                    CanHostOnlineMatches = true,
                    CanJoinInProgress = true,
                    CanAwardArcadeAchievements = FeatureAvailability.Unlocked,
                    CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                    CanAwardMultiplayerAchievements = FeatureAvailability.Unlocked,
                    CanAwardStoryAchievements = FeatureAvailability.Unlocked,
                    CanCompleteQuests = FeatureAvailability.Unlocked,
                    CanGiveSteamKeys = FeatureAvailability.Locked
                };

            // Keeps the full preset's story, arcade, profile and viewing features, but turns off
            // hosting multiplayer, multiplayer achievements, party mode, online hosting and
            // join-in-progress, and offers the starter pack upgrade.
            SinglePlayerOnlyEntitlement = new Entitlement
                {
                    Name = StringId.StoryModeName,
                    Level = SinglePlayerOnlyEntitlementLevel,
                    CanPlayStory = FeatureAvailability.Unlocked,
                    CanPlayArcade = FeatureAvailability.Unlocked,
                    CanChangeCharacter = FeatureAvailability.Unlocked,
                    CanHostMultiplayer = FeatureAvailability.Locked,
                    ShouldPersistedProfile = FeatureAvailability.Unlocked,
                    CanViewQuests = FeatureAvailability.Unlocked,
                    CanViewStats = FeatureAvailability.Unlocked,
                    CanViewLeaderboards = FeatureAvailability.Unlocked,
                    CanUpgradeToStarterPack = true,
                    CanUpgradeForStory = false,
                    CanUpgradeForArcade = false,
                    CanEnablePartyMode = false,
                    CanHostOnlineMatches = false,
                    CanJoinInProgress = false,
                    CanAwardArcadeAchievements = FeatureAvailability.Unlocked,
                    CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                    CanAwardMultiplayerAchievements = FeatureAvailability.Locked,
                    CanAwardStoryAchievements = FeatureAvailability.Unlocked ,
                    CanCompleteQuests = FeatureAvailability.Unlocked,
                    CanGiveSteamKeys = FeatureAvailability.Locked
                };

            // The most restricted preset: every FeatureAvailability flag is Locked and the three
            // upgrade offers are the only true values, so a holder can do nothing but be offered
            // an upgrade.
            ViralEntitlement = new Entitlement
                {
                    Name = StringId.ViralSku,
                    Level = ViralSkuLevel,
                    CanPlayStory = FeatureAvailability.Locked,
                    CanPlayArcade = FeatureAvailability.Locked,
                    CanChangeCharacter = FeatureAvailability.Locked,
                    CanHostMultiplayer = FeatureAvailability.Locked,
                    ShouldPersistedProfile = FeatureAvailability.Locked,
                    CanViewQuests = FeatureAvailability.Locked,
                    CanViewStats = FeatureAvailability.Locked,
                    CanViewLeaderboards = FeatureAvailability.Locked,
                    CanUpgradeToStarterPack = true,
                    CanUpgradeForStory = true,
                    CanUpgradeForArcade = true,
                    CanEnablePartyMode = false,
                    CanHostOnlineMatches = false,
                    CanJoinInProgress = false,
                    CanAwardArcadeAchievements = FeatureAvailability.Locked,
                    CanAwardGeneralAchievements = FeatureAvailability.Locked,
                    CanAwardMultiplayerAchievements = FeatureAvailability.Locked,
                    CanAwardStoryAchievements = FeatureAvailability.Locked,
                    CanCompleteQuests = FeatureAvailability.Locked,
                    CanGiveSteamKeys = FeatureAvailability.Locked
                };

            // Story and arcade are TrialOnly rather than Locked, with story and arcade
            // achievements locked to match; profile, viewing and multiplayer features are
            // unlocked, upgrades for story and arcade are offered, and the starter pack offer is
            // off.
            StarterEntitlement = new Entitlement
                {                    
                    Name = StringId.StarterSku,
                    Level = StarterSkuLevel,
                    CanPlayStory = FeatureAvailability.TrialOnly,
                    CanPlayArcade = FeatureAvailability.TrialOnly,
                    CanChangeCharacter = FeatureAvailability.Unlocked,
                    CanHostMultiplayer = FeatureAvailability.Unlocked,
                    ShouldPersistedProfile = FeatureAvailability.Unlocked,
                    CanViewQuests = FeatureAvailability.Unlocked,
                    CanViewStats = FeatureAvailability.Unlocked,
                    CanViewLeaderboards = FeatureAvailability.Unlocked,
                    CanUpgradeToStarterPack = false,
                    CanUpgradeForStory = true,
                    CanUpgradeForArcade = true,
                    CanEnablePartyMode = false,
                    CanHostOnlineMatches = true,
                    CanJoinInProgress = true,
                    CanAwardArcadeAchievements = FeatureAvailability.Locked,
                    CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                    CanAwardMultiplayerAchievements = FeatureAvailability.Unlocked,
                    CanAwardStoryAchievements = FeatureAvailability.Locked,
                    CanCompleteQuests = FeatureAvailability.Unlocked,
                    CanGiveSteamKeys = FeatureAvailability.Locked
                };

            // Differs from the starter preset in that story and its achievements are fully
            // unlocked and party mode is on; only arcade stays TrialOnly, with arcade achievements
            // locked, and only the arcade upgrade is offered.
            XboxOneStarterEntitlement = new Entitlement
                {
                    Name = StringId.XboxStarterSku,
                    Level = XboxStarterSkuLevel,
                    CanPlayStory = FeatureAvailability.Unlocked,
                    CanPlayArcade = FeatureAvailability.TrialOnly,
                    CanChangeCharacter = FeatureAvailability.Unlocked,
                    CanHostMultiplayer = FeatureAvailability.Unlocked,
                    ShouldPersistedProfile = FeatureAvailability.Unlocked,
                    CanViewQuests = FeatureAvailability.Unlocked,
                    CanViewStats = FeatureAvailability.Unlocked,
                    CanViewLeaderboards = FeatureAvailability.Unlocked,
                    CanUpgradeToStarterPack = false,
                    CanUpgradeForStory = false,
                    CanUpgradeForArcade = true,
                    CanEnablePartyMode = true,
                    CanHostOnlineMatches = true,
                    CanJoinInProgress = true,
                    CanAwardArcadeAchievements = FeatureAvailability.Locked,
                    CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                    CanAwardMultiplayerAchievements = FeatureAvailability.Unlocked,
                    CanAwardStoryAchievements = FeatureAvailability.Unlocked,
                    CanCompleteQuests = FeatureAvailability.Unlocked,
                    CanGiveSteamKeys = FeatureAvailability.Locked
                };

            // Only changing character, hosting multiplayer, party mode and join-in-progress are
            // allowed; online hosting, profile persistence, viewing, achievements, quests and
            // every upgrade offer are off.
            PartyModeEntitlement = new Entitlement
                {
                    Name = StringId.PartyModeSku,
                    Level = PartyModeSkuLevel,
                    CanPlayStory = FeatureAvailability.Locked,
                    CanPlayArcade = FeatureAvailability.Locked,
                    CanChangeCharacter = FeatureAvailability.Unlocked,
                    CanHostMultiplayer = FeatureAvailability.Unlocked,
                    ShouldPersistedProfile = FeatureAvailability.Locked,
                    CanViewQuests = FeatureAvailability.Locked,
                    CanViewStats = FeatureAvailability.Locked,
                    CanViewLeaderboards = FeatureAvailability.Locked,
                    CanUpgradeToStarterPack = false,
                    CanUpgradeForStory = false,
                    CanUpgradeForArcade = false,
                    CanEnablePartyMode = true,
                    CanHostOnlineMatches = false,
                    CanJoinInProgress = true,
                    CanAwardArcadeAchievements = FeatureAvailability.Locked,
                    CanAwardGeneralAchievements = FeatureAvailability.Locked,
                    CanAwardMultiplayerAchievements = FeatureAvailability.Locked,
                    CanAwardStoryAchievements = FeatureAvailability.Locked,
                    CanCompleteQuests = FeatureAvailability.Locked,
                    CanGiveSteamKeys = FeatureAvailability.Locked
                };

            // Matches the full preset flag for flag, including the FullSku name, except that Level
            // is 401 and leaderboards are locked; Name therefore does not tell the two apart, but
            // Level does.
            DRMFreeEntitlement = new Entitlement
                {
                    Name = StringId.FullSku,
                    Level = FullSkuDRMFreeLevel,
                    CanPlayStory = FeatureAvailability.Unlocked,
                    CanPlayArcade = FeatureAvailability.Unlocked,
                    CanChangeCharacter = FeatureAvailability.Unlocked,
                    CanHostMultiplayer = FeatureAvailability.Unlocked,
                    ShouldPersistedProfile = FeatureAvailability.Unlocked,
                    CanViewQuests = FeatureAvailability.Unlocked,
                    CanViewStats = FeatureAvailability.Unlocked,
                    CanViewLeaderboards = FeatureAvailability.Locked,
                    CanUpgradeToStarterPack = false,
                    CanUpgradeForStory = false,
                    CanUpgradeForArcade = false,
                    CanEnablePartyMode = true,
                    CanHostOnlineMatches = true,
                    CanJoinInProgress = true,
                    CanAwardArcadeAchievements = FeatureAvailability.Unlocked,
                    CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                    CanAwardMultiplayerAchievements = FeatureAvailability.Unlocked,
                    CanAwardStoryAchievements = FeatureAvailability.Unlocked,
                    CanCompleteQuests = FeatureAvailability.Unlocked,
                    CanGiveSteamKeys = FeatureAvailability.Locked
                };                      

            }

        /// <summary>
        /// The private setters mean each of these properties keeps pointing at the instance the
        /// static constructor built for the life of the process.
        /// </summary>
        public static Entitlement FullEntitlement { get; private set; }
        public static Entitlement SinglePlayerOnlyEntitlement { get; private set; }
        public static Entitlement ViralEntitlement { get; private set; }
        public static Entitlement StarterEntitlement { get; private set; }
        public static Entitlement XboxOneStarterEntitlement { get; private set; }
        public static Entitlement PartyModeEntitlement { get; private set; }
        public static Entitlement DRMFreeEntitlement { get; private set; }

        /// <summary>
        /// Display text id; the full and DRM-free presets share StringId.FullSku.
        /// </summary>
        public StringId Name { get; private set; }
        public int Level { get; private set; }
        public bool CanUpgradeToStarterPack { get; private set; }
        public bool CanUpgradeForStory { get; private set; }
        public bool CanUpgradeForArcade { get; private set; }
        public bool CanEnablePartyMode { get; private set; }
        public bool CanHostOnlineMatches { get; private set; }
        public bool CanJoinInProgress { get; private set;}
        
        /// <summary>
        /// Three-state flags: the presets use Locked and Unlocked throughout, and TrialOnly only
        /// for story and arcade play.
        /// </summary>
        public FeatureAvailability CanPlayStory {get; private set;}
        public FeatureAvailability CanPlayArcade {get; private set;}
        public FeatureAvailability CanChangeCharacter {get; private set;}
        public FeatureAvailability CanHostMultiplayer {get; private set;}
        /// <summary>
        /// Locked only in the viral and party mode presets.
        /// </summary>
        public FeatureAvailability ShouldPersistedProfile {get; private set;}
        public FeatureAvailability CanAwardArcadeAchievements {get; private set;}
        public FeatureAvailability CanAwardStoryAchievements {get; private set;}
        public FeatureAvailability CanAwardMultiplayerAchievements {get; private set;}
        public FeatureAvailability CanAwardGeneralAchievements {get; private set;}
        public FeatureAvailability CanCompleteQuests {get; private set;}
        public FeatureAvailability CanViewQuests {get; private set;}
        public FeatureAvailability CanViewStats { get; private set; }
        /// <summary>
        /// Locked in the viral, party mode and DRM-free presets, and unlocked in the other four.
        /// </summary>
        public FeatureAvailability CanViewLeaderboards { get; private set; }
        /// <summary>
        /// The only property with a public setter. All seven presets start Locked, so enabling
        /// Steam key giving means assigning this, and because the presets are shared instances,
        /// that assignment affects every user of the preset.
        /// </summary>
        public FeatureAvailability CanGiveSteamKeys { get; set; }
    }
}
