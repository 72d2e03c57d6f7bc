/*
 * Builds and runs the menu where a player chooses the gameplay modifiers for a local match, then
 * starts it. GetOptions assembles an optional modifier-of-the-day toggle, one multi-entry modifier
 * command and a final start-or-skip entry. The modifier command calls back into this class for
 * each modifier's toggle, enabled state, availability and explanatory text. Every change is
 * written into the match limit settings' modifier settings and then saved to the player profile.
 * The same screen also appears as an overlay before certain practice puzzles, which changes its
 * music, its button label, and whether starting pushes difficulty selection or replaces this
 * screen with play.
 */
namespace Bellalin.Common.Models.Games.States
{
    using System;
    using System.Collections.Generic;
    using Bellalin.Common.Models.Commands;
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Persistence;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sounds;

    public sealed class SelectModifierFlowMenu : MenuGameStateBase
    {
        private readonly bool isReadOnly;
        private readonly ISettings settings;
        private readonly IPlayerProfile playerProfile;
        private readonly MatchModeLimitSettings limitSettings;
        private readonly IVersus versus;
        /// <summary>
        /// The modifier settings packed into a single ulong at the moment the menu is built.
        /// </summary>
        private readonly ulong configurationModifierPacketAtCreation;

        private ConfigurationModifierCommand configurationModifierCommand;
        private ArgumentCommand<bool> motdCommand;
        private ArgumentCommand<byte> minCommand;
        private ArgumentCommand<byte> maxCommand;
        /// <summary>
        /// Handed to the modifier command. ToggleModifier and UpdateModifierOfTheDay set its
        /// IsDirty flag after each change they make.
        /// </summary>
        private ConfigurationModifierDescription activeModifierDescription;

        public SelectModifierFlowMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlayerProfile playerProfile)
            : base(GameStateType.SelectModifierFlow, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.ConfigureModifiersMenuTitle)
        {
            this.settings = settings;
            this.playerProfile = playerProfile;
            // All modifier reads and writes go through this object, which comes from the match
            // mode settings, so every change lands in the settings that UpdatePlayerSettings later
            // saves to the profile.
            this.limitSettings = this.settings.MatchModeSettings.MatchLimitSetting;
            this.versus = versus;
            this.configurationModifierPacketAtCreation = ConfigurationModifierSettings.GetPacket();
            this.activeModifierDescription = new ConfigurationModifierDescription(ConfigurationModifierSettings);
        }

        public override bool IsOverlay
        {
            get
            {
                // This is an overlay only on the practice puzzle variant. Music then returns null
                // instead of the title music.
                return this.IsPracticePuzzleModifierSelectionScreen();
            }
        }

        public override Music? Music 
        { 
            get
            {
                if (this.IsOverlay)
                {
                    return null;
                }
                return Sounds.Music.Title;
            }
        }

        public override bool IsGui
        {
            get { return true; }
        }

        public override bool UsesStrip
        {
            get { return true; }
        }

        public ConfigurationModifierSettings ConfigurationModifierSettings
        {
            get { return this.limitSettings.ConfigurationModifierSettings; }
        }

        protected override bool OverrideKeyboardEnter
        {
            get { return true; }
        }

        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // The selected index is captured before base handling, because base.OnInput may move
            // the selection for the same action. The left and select branches test this earlier
            // index, while the right branch reads the current one.
            var selIndex = this.SelectedOptionsIndex;
            var ret = base.OnInput(controller, inputType);

            if (inputType.Matches(ActionType.MenuLeft))
            {
                // When there are no min and max commands, or the last option is selected, left
                // only plays a sound. Otherwise options 0 and 1 step the minimum and maximum count
                // selections backwards.
                if (this.minCommand == null || this.motdCommand == null || selIndex == this.Options.Length - 1)
                {
                    this.SoundPlayer.Play(SoundEffect.MenuUp);
                }
                else if (this.SelectedOptionsIndex == 0)
                {
                    this.UpdateMinRadioButtonSelection(false);
                }
                else if (this.SelectedOptionsIndex == 1)
                {
                    this.UpdateMaxRadioButtonSelection(false);
                }
            }
            else if (inputType.Matches(ActionType.MenuRight))
            {
                // The same as left, stepping forwards instead, with the down sound.
                if (this.minCommand == null || this.motdCommand == null || this.SelectedOptionsIndex == this.Options.Length - 1)
                {
                    this.SoundPlayer.Play(SoundEffect.MenuDown);
                }
                else if (this.SelectedOptionsIndex == 0)
                {
                    this.UpdateMinRadioButtonSelection(true);
                }
                else if (this.SelectedOptionsIndex == 1)
                {
                    this.UpdateMaxRadioButtonSelection(true);
                }
            }
            else if (inputType.Matches(ActionType.SelectOption))
            {
                // Selecting the option just before the last one (the modifier command) runs both
                // count adjustments forwards after base handling, so min and max are refitted to
                // the range the new modifier choice allows.
                if (this.minCommand != null && selIndex == this.Options.Length - 2)
                {
                    this.UpdateMinRadioButtonSelection(true);
                    this.UpdateMaxRadioButtonSelection(true);
                }
            }

            return ret;
        }

        protected override ICommand[] GetOptions()
        {
            var commands = new List<ICommand>();

            // Display Modifier of the day
            if (this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle)
            {
                // The daily toggle exists only in the InfinitePuzzle mode. When absent,
                // motdCommand stays null, which the single-choice flag below depends on.
                this.motdCommand = new ArgumentCommand<bool>(StringId.UI_MenuModifiersMOTD, StringId.UI_MenuModifiersMOTDInfo, this.UpdateModifierOfTheDay, this.GetDailyModifierEnabled, this.ConfigurationModifierSettings.IsDailyModifierEnabled, false, true);
                commands.Add(this.motdCommand);
            }

            var modifiersToShow = new List<ConfigurationModifier>();
            // Shot blockers are listed only when the mode allows them to be selected. The
            // remaining modifiers are always listed, in this order.
            if (this.settings.MatchModeSettings.AllowShotBlockerModifierSelection)
            {
                modifiersToShow.Add(ConfigurationModifier.ShotBlockers);
                modifiersToShow.Add(ConfigurationModifier.FloatingBlockers);
                modifiersToShow.Add(ConfigurationModifier.Wildcards);
            }
            else
            {
                modifiersToShow.Add(ConfigurationModifier.FloatingBlockers);
                modifiersToShow.Add(ConfigurationModifier.Wildcards);
            }

            modifiersToShow.Add(ConfigurationModifier.RepeatedColorLock);
            modifiersToShow.Add(ConfigurationModifier.Sprouts);
            modifiersToShow.Add(ConfigurationModifier.StaggeredBlockLock);
            modifiersToShow.Add(ConfigurationModifier.RowShift);
            modifiersToShow.Add(ConfigurationModifier.DoubleShot);
            modifiersToShow.Add(ConfigurationModifier.ColumnFlip);
            modifiersToShow.Add(ConfigurationModifier.SecondShotPassThrough);
            modifiersToShow.Add(ConfigurationModifier.NoRepeatedColumns3);

            this.configurationModifierCommand = new ConfigurationModifierCommand(
                StringId.Null,
                this.ToggleModifier,
                this.ModifierEnabled,
                this.GetModifierAvailability,
                this.GetModifierAvailabilityDescription,
                this.activeModifierDescription,
                this.playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers == 1 && this.motdCommand == null,
                modifiersToShow.ToArray());

            commands.Add(this.configurationModifierCommand);

            // Always the final option. It reads Skip on the practice puzzle screen and Start
            // otherwise. OnInput's index tests rely on it being last and the modifier command
            // being second to last.
            commands.Add(new SimpleCommand(this.IsPracticePuzzleModifierSelectionScreen() ? StringId.Skip : StringId.Start, this.StartGame));

            return commands.ToArray();
        }

        private void StartGame()
        {
            // A fresh local session is created around the host controller on both paths. Practice
            // puzzles push difficulty selection on top of this screen. Normal play creates the
            // match, starts the session's game, and then replaces this screen with the playing
            // state.
            this.versus.SessionManager.CreateLocalSession(this.HostController);
            Versus.CanShowFireworks = true;
            this.versus.XOffset = 0f;
            if (this.IsPracticePuzzleModifierSelectionScreen())
            {
                this.NavigateTo(this.versus.CreateGameState(GameStateType.PracticePuzzleDifficultySelectionMenu, this.HostController), GameStateChangeType.Push);
            }
            else
            {
                this.versus.CreateMatch();
                this.versus.SessionManager.CurrentSession.StartGame();
                IGameState nextState = this.versus.CreateGameState(GameStateType.Playing, this.HostController);
                this.NavigateTo(nextState, GameStateChangeType.Replace);
            }
        }

        private void OnMinModifiersChanged(ArgumentCommand<byte> sender, byte argument)
        {
            // Rewrites the stored range from the current min and max selections, passing fixed
            // bounds of 0 and 3 for each. It then saves the match mode settings to the profile.
            // The sender and argument are not read.
            this.ConfigurationModifierSettings.SetMinMaxRanges(0, 3, 0, 3, (byte)this.minCommand.SelectedOption, (byte)this.maxCommand.SelectedOption);
            this.playerProfile.UpdatePlayerSettings(this.settings.MatchModeSettings);
        }

        private void OnMaxModifiersChanged(ArgumentCommand<byte> sender, byte argument)
        {
            // Identical to the minimum handler: both selections are always written together,
            // whichever one changed.
            this.ConfigurationModifierSettings.SetMinMaxRanges(0, 3, 0, 3, (byte)this.minCommand.SelectedOption, (byte)this.maxCommand.SelectedOption);
            this.playerProfile.UpdatePlayerSettings(this.settings.MatchModeSettings);
        }

        private IStringDescription GetModifierAvailabilityDescription(ConfigurationModifier argument)
        {
            // Mirrors the checks in GetModifierAvailability and returns the text explaining the
            // state reported there, or null when nothing needs explaining. Random modifiers,
            // configurable arcade mode and the one-modifier binary mode skip the compatibility and
            // count checks.
            ConfigurationModifierAvailability availability = this.ConfigurationModifierSettings.GetModifierAvailability(argument);
            if (availability != ConfigurationModifierAvailability.Random)
            {
                if (!this.settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode)
                {
                    if (!this.settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
                    {
                        ConfigurationModifier possibleImpossibility1Output, possibleImpossibility2Output;
                        if (this.ConfigurationModifierSettings.IsImpossibleCombination(argument, out possibleImpossibility1Output, out possibleImpossibility2Output))
                        {
                            // IsImpossibleCombination reports up to two conflicting modifiers.
                            // None in the second slot means a single conflict, which selects the
                            // singular message.
                            if (possibleImpossibility2Output == ConfigurationModifier.None)
                            {
                                return new StringDescription(StringId.ConfigurationModifierIncompatibleSingular, argument, possibleImpossibility1Output);
                            }
                            else
                            {
                                return new StringDescription(StringId.ConfigurationModifierIncompatiblePluralTwo, argument, possibleImpossibility1Output, possibleImpossibility2Output);
                            }
                        }

                        if (availability == ConfigurationModifierAvailability.Disabled)
                        {
                            // A disabled modifier is blocked when a cap is full. First the
                            // combined prop-and-modifier cap is checked, then the cap for its own
                            // kind. For example, with MaximumModifierCount 2 and two non-prop
                            // modifiers enabled, a third disabled non-prop modifier gets the
                            // max-reached text.
                            if (this.ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= this.ConfigurationModifierSettings.MaximumTotalPropAndModifierCount)
                            {
                                return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                            }

                            if (argument.IsProp())
                            {
                                if (this.ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= this.ConfigurationModifierSettings.MaximumPropCount)
                                {
                                    return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                                }
                            }
                            else
                            {
                                if (this.ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= this.ConfigurationModifierSettings.MaximumModifierCount)
                                {
                                    return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                                }
                            }
                        }
                    }
                }
            }

            // Lock text, which names the world that unlocks the modifier, is returned for a
            // disabled modifier or whenever the menu is not read-only.
            if (ConfigurationModifierAvailability.Disabled == availability || !this.isReadOnly)
            {
                if (!this.playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
                {
                    return new StringDescription(StringId.ConfigurationModifierLocked, argument, UnlockableSettings.WorldIdToUnlockModifier(argument));
                }
            }

            return null;
        }

        private ConfigurationModifierAvailability GetModifierAvailability(ConfigurationModifier argument)
        {
            // if we can't edit entries or we're using the daily modifier, just return whether or not the modifier is enabled
            if (!this.CanEditEntries() || this.ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                if (this.ConfigurationModifierSettings.HasModifierEnabled(argument))
                {
                    return ConfigurationModifierAvailability.Enabled;
                }
                else if (ConfigurationModifierAvailability.Random == this.ConfigurationModifierSettings.GetModifierAvailability(argument))
                {
                    return ConfigurationModifierAvailability.Random;
                }
                else
                {
                    return ConfigurationModifierAvailability.Disabled;
                }
            }

            // In the editable path, a modifier the profile has not unlocked is Locked before any
            // other check runs.
            if (!this.playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
            {
                return ConfigurationModifierAvailability.Locked;
            }

            ConfigurationModifierAvailability availability = this.ConfigurationModifierSettings.GetModifierAvailability(argument);
            // A non-random modifier becomes NotCompatible when it conflicts with the current
            // selection. A disabled one also becomes NotCompatible when the combined cap or its
            // kind's cap is already reached, so it cannot be switched on. These checks are skipped
            // in configurable arcade mode and in one-modifier binary mode.
            if (availability != ConfigurationModifierAvailability.Random)
            {
                if (!this.settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode)
                {
                    if (!this.settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
                    {
                        if (this.ConfigurationModifierSettings.IsImpossibleCombination(argument))
                        {
                            return ConfigurationModifierAvailability.NotCompatible;
                        }

                        if (availability == ConfigurationModifierAvailability.Disabled)
                        {
                            if (this.ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= this.ConfigurationModifierSettings.MaximumTotalPropAndModifierCount)
                            {
                                return ConfigurationModifierAvailability.NotCompatible;
                            }

                            if (argument.IsProp())
                            {
                                if (this.ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= this.ConfigurationModifierSettings.MaximumPropCount)
                                {
                                    return ConfigurationModifierAvailability.NotCompatible;
                                }
                            }
                            else
                            {
                                if (this.ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= this.ConfigurationModifierSettings.MaximumModifierCount)
                                {
                                    return ConfigurationModifierAvailability.NotCompatible;
                                }
                            }
                        }
                    }
                }
            }

            if (ConfigurationModifierAvailability.Disabled == availability || !this.isReadOnly)
            {
                if (!this.playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
                {
                    return ConfigurationModifierAvailability.Locked;
                }
            }

            return availability;
        }

        private void UpdateModifierOfTheDay(ArgumentCommand<bool> sender, bool isEnabled)
        {
            // Switching the daily modifier on replaces the selection with the daily one. Switching
            // it off disables every modifier the profile has not unlocked, leaving only unlocked
            // modifiers selected. In both cases the description is marked dirty and the settings
            // are saved.
            this.ConfigurationModifierSettings.IsDailyModifierEnabled = isEnabled;
            if (isEnabled)
            {
                this.ConfigurationModifierSettings.UpdateToDailyModifier();
            }
            else
            {
                var unlockedModifiers = this.playerProfile.UnlockableSettings.UnlockedModifiers;
                this.ConfigurationModifierSettings.DisableLockedModifiers(unlockedModifiers);
            }

            this.activeModifierDescription.IsDirty = true;
            this.playerProfile.UpdatePlayerSettings(this.settings.MatchModeSettings);
        }

        private bool IsPracticePuzzleModifierSelectionScreen()
        {
            // True only when a world is selected, the level index ends in 99 within its block of
            // 100 (for example 99 or 199), and the world's practice puzzle info asks for modifier
            // selection before starting.
            return this.settings.PuzzleSettings.SelectedWorld != null
                && this.settings.PuzzleSettings.SelectedLevelIndex % 100 == 99
                && this.settings.PuzzleSettings.SelectedWorld.PracticePuzzleInfo.ShowModifierSelectionBeforStarting;
        }

        private bool CanEditEntries()
        {
            // Editing is refused when read-only and allowed when no match exists yet. Once a match
            // exists, it is allowed only in configurable arcade mode or on the practice puzzle
            // screen.
            if (this.isReadOnly)
            {
                return false;
            }

            if (this.versus.Match == null)
            {
                return true;
            }

            if (this.settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode)
            {
                return true;
            }

            if (this.IsPracticePuzzleModifierSelectionScreen())
            {
                return true;
            }

            return false;
        }

        private CommandState GetDailyModifierEnabled(bool argument)
        {
            if (!this.CanEditEntries())
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        private CommandState GetMinMaxModifierEnabled(byte argument)
        {
            if (!this.CanEditEntries() || this.ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        private CommandState ModifierEnabled(ConfigurationModifier argument)
        {
            // Individual modifiers, like the min and max counts, are unavailable while the daily
            // modifier is active as well as when editing is not allowed.
            if (!this.CanEditEntries() || this.ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        private void ToggleModifier(ConfigurationModifierCommand sender, ConfigurationModifier argument)
        {
            // A locked modifier ignores the toggle entirely: the description is not marked dirty
            // and nothing is saved.
            if (!this.playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
            {
                return;
            }

            this.activeModifierDescription.IsDirty = true;

            bool wouldFillPropsOrModifierss;
            // This decides whether enabling the modifier would hit its kind's cap, and failing
            // that the combined cap. When the Random count for that group, queried with this
            // modifier as the last argument, is above zero, one slot is held back however many
            // Random entries there are. For example, with MaximumModifierCount 3, two non-prop
            // modifiers enabled and one other set to Random, the limit is 3 - 1 = 2, and 2 >= 2
            // makes wouldFill true.
            if (argument.IsProp())
            {
                var numArbitraryProps = this.ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                wouldFillPropsOrModifierss = this.ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= this.ConfigurationModifierSettings.MaximumPropCount - numArbitraryProps;
            }
            else
            {
                var numArbitraryModifiers = this.ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                wouldFillPropsOrModifierss = this.ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= this.ConfigurationModifierSettings.MaximumModifierCount - numArbitraryModifiers;
            }

            if (!wouldFillPropsOrModifierss)
            {
                var numArbitraryModifiersOrProps = this.ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                wouldFillPropsOrModifierss = this.ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= this.ConfigurationModifierSettings.MaximumTotalPropAndModifierCount - numArbitraryModifiersOrProps;
            }

            ConfigurationModifierAvailability modifier = this.ConfigurationModifierSettings.GetModifierAvailability(argument);

            ConfigurationModifierAvailability newAvailability;
            // In one-modifier binary mode and on the practice puzzle screen, the modifier just
            // flips between Enabled and Disabled. When enabling in binary mode, everything else is
            // switched off first, so at most one stays on.
            if (this.settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary || this.IsPracticePuzzleModifierSelectionScreen())
            {
                if (modifier == ConfigurationModifierAvailability.Enabled)
                {
                    newAvailability = ConfigurationModifierAvailability.Disabled;
                }
                else
                {
                    newAvailability = ConfigurationModifierAvailability.Enabled;
                    if (this.settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
                    {
                        this.ConfigurationModifierSettings.TurnOffAllModifiersAndProps();
                    }
                }
            }
            else
            {
                // Otherwise Enabled goes to Disabled and Disabled goes to Random. Random goes to
                // Enabled, unless enabling would fill a cap or form an impossible combination, in
                // which case it drops back to Disabled.
                switch (modifier)
                {
                    case ConfigurationModifierAvailability.Enabled:
                        newAvailability = ConfigurationModifierAvailability.Disabled;
                        break;

                    case ConfigurationModifierAvailability.Disabled:
                        newAvailability = ConfigurationModifierAvailability.Random;
                        break;

                    case ConfigurationModifierAvailability.Random:
                        if (wouldFillPropsOrModifierss || this.ConfigurationModifierSettings.IsImpossibleCombination(argument, true))
                        {
                            newAvailability = ConfigurationModifierAvailability.Disabled;
                        }
                        else
                        {
                            newAvailability = ConfigurationModifierAvailability.Enabled;
                        }

                        break;

                    default:
                        // Any other stored availability throws ArgumentOutOfRangeException.
                        throw new ArgumentOutOfRangeException();
                }
            }

            this.ConfigurationModifierSettings.SetModifier(argument, newAvailability);
            this.playerProfile.UpdatePlayerSettings(this.settings.MatchModeSettings);
        }

        private void UpdateMinRadioButtonSelection(bool moveForward)
        {
            // The minimum may range from the enabled count up to the enabled count plus the Random
            // count less one. With no Random modifiers, both ends equal the enabled count. For
            // example, 2 enabled and 3 Random allow a minimum from 2 to 4.
            var enabledMods = this.ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None);
            var arbitraryMods = this.ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None);
            var minimumAllowed = enabledMods;
            var maximumAllowed = enabledMods;
            if (arbitraryMods > 0)
            {
                maximumAllowed += arbitraryMods - 1;
            }

            int currentMin = (byte)this.minCommand.SelectedOption;
            var moveSize = moveForward ? 1 : -1;
            // Steps one option at a time in the input direction, wrapping at either end and
            // executing each step so its handler saves the range. It stops only when the value
            // falls inside the allowed range, so some option must lie in that range.
            while (currentMin < minimumAllowed || currentMin > maximumAllowed)
            {
                this.minCommand.SelectedIndex = (this.minCommand.SelectedIndex + moveSize + this.minCommand.Options.Length) % this.minCommand.Options.Length;
                this.minCommand.Execute();
                currentMin = (byte)this.minCommand.SelectedOption;
            }

            // If the minimum's index ends up more than one past the maximum's, the maximum is
            // moved to one index below it and executed. For example, min index 4 with max index 2
            // moves max to 3.
            if (this.minCommand.SelectedIndex - 1 > this.maxCommand.SelectedIndex)
            {
                this.maxCommand.SelectedIndex = this.minCommand.SelectedIndex - 1;
                this.maxCommand.Execute();
            }
        }

        private void UpdateMaxRadioButtonSelection(bool moveForward)
        {
            var enabledMods = this.ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None);
            // Unlike the minimum, Random modifiers count at most once here. The maximum must be at
            // least the enabled count plus one if any modifier is Random, so 2 enabled and 3
            // Random require at least 3.
            var arbitraryMods = this.ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None) > 0 ? 1 : 0;
            var minimumAllowed = enabledMods + arbitraryMods;

            int currentMax = (byte)this.maxCommand.SelectedOption;
            var moveSize = moveForward ? 1 : -1;
            // Only a lower bound is enforced, and the steps wrap in the same way as the minimum's.
            while (currentMax < minimumAllowed)
            {
                this.maxCommand.SelectedIndex = (this.maxCommand.SelectedIndex + moveSize + this.maxCommand.Options.Length) % this.maxCommand.Options.Length;
                this.maxCommand.Execute();
                currentMax = (byte)this.maxCommand.SelectedOption;
            }

            // If the maximum's index falls more than one below the minimum's, the minimum is
            // pulled to one past it. For example, max index 1 with min index 3 moves min to 2.
            if (this.maxCommand.SelectedIndex < this.minCommand.SelectedIndex - 1)
            {
                this.minCommand.SelectedIndex = this.maxCommand.SelectedIndex + 1;
                this.minCommand.Execute();
            }
        }
    }
}
