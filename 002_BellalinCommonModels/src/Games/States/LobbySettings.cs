/*
 * Builds the lobby's match settings menu and writes each change back to the mode's limit settings
 * and the player profile. The option list depends on the mode type and on whether the multiplayer
 * menu is shown. Options become read-only when the local player is not the session host or once a
 * match exists. Each Update method sets one field on MatchModeLimitSettings and then calls
 * UpdatePlayerSettings, so every change is saved as soon as it is made.
 */
namespace Bellalin.Common.Models.Games.States
{
    using System.Collections.Generic;
    using Commands;
    using Input;
    using Modes;
    using Players.Profiles;
    using Resources;
    using Settings;
    using Sounds;
    using Utilities;

    public sealed class LobbySettings : VersusMenuGameStateBase
    {
        private readonly bool isReadOnly;

        private readonly ISettings settings;

        private readonly IPlayerProfile playerProfile;

        private readonly IVersus versus;
        
        public LobbySettings(
            IController hostController,
            ISoundPlayer soundPlayer,
            IVersus versus,
            ISettings settings,
            IPlayerProfile playerProfile)
            : base(
                GameStateType.LobbySettings,
                hostController,
                settings,
                soundPlayer,
                versus,
                StringId.SettingsTitleFormat)
        {
            // Computed once at construction, so a later change of host is not reflected until a
            // new LobbySettings is created.
            this.isReadOnly = !versus.SessionManager.CurrentSession.IsLocalPlayerHost;
            this.settings = settings;
            this.playerProfile = playerProfile;
            this.versus = versus;
            // Supplies the mode name as the argument for the SettingsTitleFormat title string.
            this.AdditionalTitleInfo = new object[] { settings.MatchModeSettings.ModeName };
        }
        
        public float CurrentSetting => this.LimitSettings.SelectedOption;

        public bool IsRubberBandingEnabled => this.LimitSettings.IsRubberBandingEnabled;

        public bool BlockBadMoves => this.LimitSettings.BlockBadMoves;

        public ConfigurationModifierSettings ConfigurationModifierSettings => this.LimitSettings.ConfigurationModifierSettings;

        protected override StringId BackStringId => StringId.BackKeyPrompt;

        /// <summary>
        /// Read on every access rather than cached, so it always reflects the settings object's
        /// current MatchModeSettings.
        /// </summary>
        private MatchModeLimitSettings LimitSettings => this.settings.MatchModeSettings.MatchLimitSetting;

        protected override ICommand[] GetOptions()
        {
            List<ICommand> commands = new List<ICommand>();

            bool showMultiplayerMenu = this.settings.MatchPlayerSettings.ShowMultiplayerMenu;

            // Evaluated once per GetOptions call; each command's lambda returns this captured
            // value, so it changes only when the options are rebuilt.
            CommandState enabledCommands = this.isReadOnly || this.versus.Match != null
                                               ? CommandState.Disabled
                                               : CommandState.Enabled;

            // Match type commands

            StringId limitName = this.LimitSettings.OptionName;
            // StringId.Empty means the mode has no limit option, so no limit command is added.
            if (limitName != StringId.Empty)
            {
                int[] limitOptions = this.LimitSettings.LimitOptions;
                if (this.settings.MatchPlayerSettings.OnlineSession || this.settings.ExpoSettings.NeverAllowEndlessRounds)
                {
                    // For online or expo sessions, a leading 0 option is not offered; the list
                    // becomes limitOptions.Sub(1), while LimitSettings.LimitOptions itself is left
                    // intact.
                    if (limitOptions[0] == 0)
                    {
                        limitOptions = limitOptions.Sub(1);
                    }

                    // Called even when the list was not trimmed, so the stored selection is
                    // brought in line before its value is shown as the current option.
                    this.LimitSettings.EnsureLegalOnlineSettings();
                }

                StringId format = this.LimitSettings.ValueFormat;

                commands.Add(new ArgumentCommand<int>(
                    limitName,
                    format,
                    this.UpdateSetting,
                    isEnabled => enabledCommands,
                    this.LimitSettings.SelectedOption,
                    limitOptions));
            }

            if (showMultiplayerMenu)
            {
                if (this.settings.MatchModeSettings.ModeType == ModeType.PuzzleRace)
                {
                    // Always enabled, even when read-only, because it only opens the modifiers
                    // menu.
                    commands.Add(new SimpleCommand(StringId.ConfigureModifiers, this.GoToModifiers, () => CommandState.Enabled) { Icon = IconId.DrillDown });

                    // Modifier commands
                    commands.Add(new ArgumentCommand<bool>(
                        StringId.BlockBadMoves,
                        StringId.OffOn,
                        this.UpdateBlockBadMoves,
                        isEnabled => enabledCommands,
                        this.LimitSettings.BlockBadMoves,
                        new[] { false, true })
                    );

                    commands.Add(new ArgumentCommand<bool>(
                        StringId.SlowDownNearEnd,
                        StringId.OffOn,
                        this.UpdateFinalShotSlowDown,
                        isEnabled => enabledCommands,
                        this.LimitSettings.SlowDownFinalShot,
                        new[] { false, true })
                    );
                }
                else if (this.settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
                {
                    // The label is built from the current modifier settings, so it reflects them
                    // each time the options are rebuilt.
                    commands.Add(new SimpleCommand(new ConfigurationModifierDescription(this.ConfigurationModifierSettings), this.GoToModifiers, () => CommandState.Enabled) { Icon = IconId.DrillDown });
                    commands.Add(
                        new ArgumentCommand<bool>(
                            StringId.BlockBadMoves,
                            StringId.OffOn,
                            this.UpdateBlockBadMoves,
                            isEnabled => enabledCommands,
                            this.LimitSettings.BlockBadMoves,
                            new[] { false, true }));
                }
                else
                {
                    commands.Add(new ArgumentCommand<bool>(
                        StringId.SameBoards,
                        StringId.OffOn,
                        this.UpdateSameBoards,
                        isEnabled => enabledCommands,
                        this.LimitSettings.UseSameBoards,
                        new[] { false, true }));
                }

                // Added for every mode type whenever the multiplayer menu is shown.
                commands.Add(
                    new ArgumentCommand<bool>(
                        StringId.RubberBanding,
                        StringId.OffOn,
                        this.UpdateRubberBanding,
                        isEnabled => enabledCommands,
                        this.LimitSettings.IsRubberBandingEnabled,
                        new[] { false, true })
                );
            }

            return commands.ToArray();
        }

        private void GoToModifiers()
        {
            // Passing null gives the new state no specific controller; Push keeps this menu
            // beneath it, so backing out returns here.
            IGameState configureModifiers = this.versus.CreateGameState(GameStateType.ConfigureModifiersMenu, null);
            this.NavigateTo(configureModifiers, GameStateChangeType.Push);
        }

        private void UpdateSetting(
            ArgumentCommand<int> sender,
            int selectedLimit)
        {
            // If the value is not found, the index falls back to 0.
            int selectedIndex = 0;
            // Searches the full LimitSettings.LimitOptions, not the possibly trimmed list shown.
            // Example: full options {0, 3, 5} shown as {3, 5}; choosing 3 stores index 1.
            for (int ii = 0; ii < this.LimitSettings.LimitOptions.Length; ++ii)
            {
                if (this.LimitSettings.LimitOptions[ii] == selectedLimit)
                {
                    selectedIndex = ii;
                    break;
                }
            }

            this.LimitSettings.SelectedOptionIndex = selectedIndex;

            this.UpdatePlayerSettings();
        }
        
        private void UpdateRubberBanding(ArgumentCommand<bool> sender, bool isEnabled)
        {
            this.LimitSettings.IsRubberBandingEnabled = isEnabled;

            this.UpdatePlayerSettings();
        }

        private void UpdateSameBoards(ArgumentCommand<bool> sender, bool isEnabled)
        {
            this.LimitSettings.UseSameBoards = isEnabled;

            this.UpdatePlayerSettings();
        }
        
        private void UpdateBlockBadMoves(ArgumentCommand<bool> sender, bool isEnabled)
        {
            this.LimitSettings.BlockBadMoves = isEnabled;
            
            this.UpdatePlayerSettings();
        }

        private void UpdateFinalShotSlowDown(ArgumentCommand<bool> sender, bool isEnabled)
        {
            this.LimitSettings.SlowDownFinalShot = isEnabled;

            this.UpdatePlayerSettings();
        }

        private void UpdatePlayerSettings()
        {
            // Saves the whole MatchModeSettings, not only the field just changed.
            this.playerProfile.UpdatePlayerSettings(this.settings.MatchModeSettings);
        }
    }
}
