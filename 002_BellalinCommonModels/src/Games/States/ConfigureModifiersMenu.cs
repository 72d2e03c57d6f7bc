/*
 * Runs the versus menu where gameplay modifiers are chosen for a match. GetOptions builds up to
 * four commands: a modifier-of-the-day toggle, minimum and maximum concurrent-modifier pickers,
 * and a grid of modifiers. Their callbacks write into the ConfigurationModifierSettings held by
 * the match limit settings and save them to the player profile after each change. CanEditEntries
 * decides, for every callback, whether the host may still change anything, and OnInput adds left,
 * right and select handling on top of the base menu navigation. On Exit, a snapshot packet taken
 * at construction shows whether anything changed, and the single running simulation is restarted
 * only in that case.
 */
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

namespace Bellalin.Common.Models.Games.States
{
    public sealed class ConfigureModifiersMenu : VersusMenuGameStateBase
    {
        /// <summary>
        /// True when the local player is not the session host; CanEditEntries then always returns
        /// false, so every command is shown disabled.
        /// </summary>
        private readonly bool isReadOnly;

        private readonly ISettings settings;
        private readonly IPlayerProfile playerProfile;

        private readonly MatchModeLimitSettings limitSettings;
        private readonly IVersus versus;

        /// <summary>
        /// Snapshot of the modifier settings taken at construction; Exit compares it with a fresh
        /// packet to detect edits.
        /// </summary>
        private readonly ulong configurationModifierPacketAtCreation;

        /// <summary>
        /// The command fields are set in GetOptions and stay null when their option is omitted;
        /// OnInput and the range helpers test them for null to know which rows exist.
        /// </summary>
        private ConfigurationModifierCommand configurationModifierCommand;
        private ArgumentCommand<bool> motdCommand;
        private ArgumentCommand<byte> minCommand;
        private ArgumentCommand<byte> maxCommand;
        /// <summary>
        /// Shared with configurationModifierCommand; ToggleModifier and UpdateModifierOfTheDay set
        /// IsDirty on it after changing settings.
        /// </summary>
        private ConfigurationModifierDescription activeModifierDescription;

        public ConfigureModifiersMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlayerProfile playerProfile)
            : base(GameStateType.ConfigureModifiersMenu, hostController, settings, soundPlayer, versus, StringId.ConfigureModifiersMenuTitle)
        {
            // Dereferences the current session, so a session must already exist when this menu is
            // created.
            isReadOnly = !versus.SessionManager.CurrentSession.IsLocalPlayerHost;
            this.settings = settings;
            this.playerProfile = playerProfile;

            // Must be assigned before the ConfigurationModifierSettings property is read on the
            // next lines, since that property reads limitSettings.
            limitSettings = this.settings.MatchModeSettings.MatchLimitSetting;
            this.versus = versus;

            configurationModifierPacketAtCreation = ConfigurationModifierSettings.GetPacket();

            // Reads the settings through limitSettings, so it depends on the assignment above
            // having already run.
            activeModifierDescription = new ConfigurationModifierDescription(ConfigurationModifierSettings);
        }

        /// <summary>
        /// Live view of the modifier settings stored in the match limit settings; writes made
        /// through it change the match configuration itself, not a copy held by this menu.
        /// </summary>
        public ConfigurationModifierSettings ConfigurationModifierSettings
        {
            get
            {
                return limitSettings.ConfigurationModifierSettings;
            }
        }

        public override bool BringAvatarToForeground
        {
            get
            {
                return settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle;
            }
        }

        protected override StringId BackStringId
        {
            get
            {
                // On the practice puzzle screen, leaving the menu moves on to the puzzle, so the
                // back prompt is labelled Continue.
                if (IsPracticePuzzleModifierSelectionScreen())
                {
                    return StringId.Continue;
                }

                return StringId.BackKeyPrompt;
            }
        }

        public override void Exit(IGameState nextState)
        {
            // Restarts only in the configurable arcade mode, when the packet differs from the
            // snapshot and exactly one simulation exists; each null check guards the next
            // dereference, in order.
            if (settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode &&
                ConfigurationModifierSettings.GetPacket() != configurationModifierPacketAtCreation &&
                versus != null &&
                versus.Match != null &&
                versus.Match.Simulations != null &&
                versus.Match.Simulations.Count == 1)
            {
                // Only restart when changes are made.
                versus.Match.Simulations[0].Restart(false, false, versus.Match.Players);

                // Clears round stats after the restart, so figures from play under the old
                // modifiers do not carry over.
                versus.Match.Simulations[0].Player.Stats.ResetRoundStats();
            }

            if (IsPracticePuzzleModifierSelectionScreen())
            {
                // Exiting a practice puzzle modifier select screen; force difficulty select menu to be shown when game starts
                versus.AutomaticallyLaunchDifficultySelectionMenu = true;
            }

            // The base exit runs last, after the simulation and the launch flag have been updated.
            base.Exit(nextState);
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Captured before base.OnInput, which may move the selection; the up and down checks
            // below need the row that was selected when the key was pressed.
            int selectedOptionsIndex = SelectedOptionsIndex;
            // The value from the base handler is returned unchanged; the extra handling below only
            // changes settings and plays sounds.
            bool inputHandled = base.OnInput(controller, inputType);

            // Ignore inputs if we're displaying the "Modifier of the Day" message
            if (!ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                // Apply the keyboard input to whatever modifier you currently have selected
                if (ActionTypeHelpers.Matches(inputType, ActionType.MenuUp))
                {
                    // For some reason the cog disappears when we do this and shows up at the 2nd to last item
                    if ((minCommand != null || motdCommand != null) && selectedOptionsIndex == 0)
                    {
                        // With every row present the options are motd at 0, min at 1, max at 2 and
                        // the modifier grid at Options.Length - 1; this branch covers pressing up
                        // on the first row.
                        configurationModifierCommand.OnInput(ActionType.MenuDown);
                    }
                    else
                    {
                        SoundPlayer.Play(SoundEffect.MenuUp);
                    }
                }
                else if (ActionTypeHelpers.Matches(inputType, ActionType.MenuDown))
                {
                    // For some reason the cog disappears when we do this and shows up at the 2nd to last item
                    if ((maxCommand != null || motdCommand != null) && selectedOptionsIndex == Options.Length - 2)
                    {
                        // With four options, Options.Length - 2 is 2, the max row, so this branch
                        // covers pressing down from the max picker into the grid.
                        configurationModifierCommand.OnInput(ActionType.MenuUp);
                    }
                    else
                    {
                        SoundPlayer.Play(SoundEffect.MenuDown);
                    }
                }
                else if (ActionTypeHelpers.Matches(inputType, ActionType.MenuLeft))
                {
                    // The min and max picker rows are handled only when both the motd and min rows
                    // exist, so that indexes 1 and 2 really are those pickers; the grid row only
                    // plays a sound.
                    if (minCommand == null ||
                        motdCommand == null ||
                        selectedOptionsIndex == Options.Length - 1)
                    {
                        SoundPlayer.Play(SoundEffect.MenuUp);
                    }
                    else if (SelectedOptionsIndex == 1)
                    {
                        // Steps the minimum one option back, then keeps stepping until the value
                        // fits the current enabled and random counts.
                        UpdateMinRadioButtonSelection(false);
                    }
                    else if (SelectedOptionsIndex == 2)
                    {
                        UpdateMaxRadioButtonSelection(false);
                    }
                }
                else if (ActionTypeHelpers.Matches(inputType, ActionType.MenuRight))
                {
                    if (minCommand == null ||
                        motdCommand == null ||
                        SelectedOptionsIndex == Options.Length - 1)
                    {
                        SoundPlayer.Play(SoundEffect.MenuDown);
                    }
                    else if (SelectedOptionsIndex == 1)
                    {
                        // Unlike the up and down checks, these left and right branches read
                        // SelectedOptionsIndex after the base handler has run.
                        UpdateMinRadioButtonSelection(true);
                    }
                    else if (SelectedOptionsIndex == 2)
                    {
                        UpdateMaxRadioButtonSelection(true);
                    }
                }
                else if (ActionTypeHelpers.Matches(inputType, ActionType.SelectOption) && minCommand != null && selectedOptionsIndex == Options.Length - 1)
                {
                    // Reset minimum and maximum
                    UpdateMinRadioButtonSelection(true);
                    // Select on the grid row re-runs both range checks, so a minimum or maximum
                    // that no longer fits the modifiers just toggled is moved back into range.
                    UpdateMaxRadioButtonSelection(true);
                }
            }

            return inputHandled;
        }

        /// <summary>
        /// Builds the rows in a fixed order (motd, min, max, modifier grid), which the index checks
        /// in OnInput depend on. The commands are also stored in fields, so each call replaces the
        /// ones used by the input and range helpers.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            List<ICommand> options = new List<ICommand>();

            // Tug of War has no modifier-of-the-day row, so motdCommand stays null there and the
            // grid shifts up by one index.
            if (settings.MatchModeSettings.ModeType != ModeType.TugOfWar)
            {
                motdCommand = new ArgumentCommand<bool>(
                    StringId.ModifierOfTheDay,
                    StringId.ModifierOfTheDayLabel,
                    UpdateModifierOfTheDay,
                    GetDailyModifierEnabled,
                    ConfigurationModifierSettings.IsDailyModifierEnabled,
                    new[] { false, true });

                options.Add(motdCommand);
            }

            if (!settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
            {
                // The min and max pickers appear only when more than one modifier may be active at
                // once; with a limit of 1 there is no range to pick.
                if (playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers > 1)
                {
                    // For a limit of 3, minOptions is {0,1,2,3} (index 0 stays at the default 0)
                    // and maxOptions is {1,2,3}. Equal values therefore sit at min index i and max
                    // index i - 1, which the range helpers rely on.
                    byte[] minOptions = new byte[playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers + 1];

                    byte[] maxOptions = new byte[playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers];
                    byte startValue = (byte)1;
                    // The loop index is a byte compared against an int length, and each pass fills
                    // the min slot one past the matching max slot.
                    for (byte i = 0; i < maxOptions.Length; i++)
                    {
                        minOptions[i + 1] = (byte)(i + startValue);

                        maxOptions[i] = (byte)(i + startValue);
                    }

                    minCommand = new ArgumentCommand<byte>(
                        StringId.MinConcurrentModifiers,
                        StringId.MinConcurrentModifiersLabel,
                        OnMinModifiersChanged,
                        GetMinMaxModifierEnabled,
                        ConfigurationModifierSettings.MinimumTotalPropAndModifierCount,
                        minOptions);

                    maxCommand = new ArgumentCommand<byte>(
                        StringId.MaxConcurrentModifiers,
                        StringId.MaxConcurrentModifiersLabel,
                        OnMaxModifiersChanged,
                        GetMinMaxModifierEnabled,
                        ConfigurationModifierSettings.MaximumTotalPropAndModifierCount,
                        maxOptions);

                    options.Add(minCommand);
                    options.Add(maxCommand);
                }
            }

            List<ConfigurationModifier> modifierChoices = new List<ConfigurationModifier>();
            // Shot blockers are offered only when the mode allows them and are then listed first;
            // the remaining modifiers follow in the same order either way.
            if (settings.MatchModeSettings.AllowShotBlockerModifierSelection)
            {
                modifierChoices.Add(ConfigurationModifier.ShotBlockers);
                modifierChoices.Add(ConfigurationModifier.FloatingBlockers);
                modifierChoices.Add(ConfigurationModifier.Wildcards);
            }
            else
            {
                modifierChoices.Add(ConfigurationModifier.FloatingBlockers);
                modifierChoices.Add(ConfigurationModifier.Wildcards);
            }

            modifierChoices.Add(ConfigurationModifier.RepeatedColorLock);
            modifierChoices.Add(ConfigurationModifier.Sprouts);
            modifierChoices.Add(ConfigurationModifier.StaggeredBlockLock);
            modifierChoices.Add(ConfigurationModifier.RowShift);
            modifierChoices.Add(ConfigurationModifier.DoubleShot);
            modifierChoices.Add(ConfigurationModifier.ColumnFlip);
            modifierChoices.Add(ConfigurationModifier.SecondShotPassThrough);
            modifierChoices.Add(ConfigurationModifier.NoRepeatedColumns3);
            configurationModifierCommand = new ConfigurationModifierCommand(
                    StringId.Null,
                    ToggleModifier,
                    ModifierEnabled,
                    GetModifierAvailability,
                    GetModifierAvailabilityDescription,
                    activeModifierDescription,
                    // Modifier of the Day is only hidden on Tug of War
                    (playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers == 1) && motdCommand == null,
                    modifierChoices.ToArray());

            // The modifier grid is always added last, so it is always at Options.Length - 1.
            options.Add(configurationModifierCommand);

            return options.ToArray();
        }

        private void OnMinModifiersChanged(ArgumentCommand<byte> sender, byte argument)
        {
            // Both pickers' current values are passed every time, so a change to either one
            // resends the whole range; both commands exist together because GetOptions creates
            // them as a pair.
            ConfigurationModifierSettings.SetMinMaxRanges(
                0, // ignored unless modifier of the day is on, which we don't allow if confing modifiers arcade mode is on
                3, // ignored unless modifier of the day is on, which we don't allow if confing modifiers arcade mode is on
                0, // ignored unless modifier of the day is on, which we don't allow if confing modifiers arcade mode is on
                3, // ignored unless modifier of the day is on, which we don't allow if confing modifiers arcade mode is on
                (byte)minCommand.SelectedOption,
                (byte)maxCommand.SelectedOption);

            // Saves the updated match mode settings to the profile after every change.
            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        private void OnMaxModifiersChanged(ArgumentCommand<byte> sender, byte argument)
        {
            // Same call as the minimum handler, so the settings always get the current pair from
            // both pickers.
            ConfigurationModifierSettings.SetMinMaxRanges(
                0, // ignored unless modifier of the day is on, which we don't allow if confing modifiers arcade mode is on
                3, // ignored unless modifier of the day is on, which we don't allow if confing modifiers arcade mode is on
                0, // ignored unless modifier of the day is on, which we don't allow if confing modifiers arcade mode is on
                3, // ignored unless modifier of the day is on, which we don't allow if confing modifiers arcade mode is on
                (byte)minCommand.SelectedOption,
                (byte)maxCommand.SelectedOption);

            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        /// <summary>
        /// Returns the explanation text shown for a modifier, following the same checks as
        /// GetModifierAvailability so that the text matches the state shown; null means no
        /// explanation.
        /// </summary>
        private IStringDescription GetModifierAvailabilityDescription(ConfigurationModifier argument)
        {
            ConfigurationModifierAvailability availability = ConfigurationModifierSettings.GetModifierAvailability(argument);
            // Incompatibility and cap checks are skipped for modifiers set to Random and in the
            // configurable arcade and single-modifier modes.
            if (availability != ConfigurationModifierAvailability.Random && !settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode && !settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
            {
                ConfigurationModifier modA;
                ConfigurationModifier modB;
                if (ConfigurationModifierSettings.IsImpossibleCombination(argument, out modA, out modB))
                {
                    // A modB of None means the conflict involves only one other modifier, so the
                    // singular message is used.
                    if (modB == ConfigurationModifier.None)
                    {
                        return new StringDescription(StringId.ConfigurationModifierIncompatibleSingular, argument, modA);
                    }

                    return new StringDescription(StringId.ConfigurationModifierIncompatiblePluralTwo, argument, modA, modB);
                }
                else if (availability == ConfigurationModifierAvailability.Disabled)
                {
                    // The two booleans passed to GetNumberWithStatus select props and/or plain
                    // modifiers, as the IsProp branches below pair them; this first check counts
                    // both against the combined cap.
                    if (ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumTotalPropAndModifierCount)
                    {
                        return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                    }
                    // The category cap applies after the combined cap: props count against
                    // MaximumPropCount, everything else against MaximumModifierCount.
                    if (Bellalin.Common.Models.Settings.ConfigurationModifierSettings.IsProp(argument))
                    {
                        if (ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumPropCount)
                        {
                            return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                        }
                    }
                    else if (ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumModifierCount)
                    {
                        return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                    }
                }
            }

            // The locked message is given for disabled modifiers, or for any modifier when this
            // player is the host.
            if (ConfigurationModifierAvailability.Disabled == availability ||
                !isReadOnly)
            {
                if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
                {
                    return new StringDescription(StringId.ConfigurationModifierLocked, argument, UnlockableSettings.WorldIdToUnlockModifier(argument));
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a modifier to the state the grid shows. When editing is off, it reports only the
        /// stored setting (Enabled, Random or Disabled). Otherwise it reports Locked, NotCompatible
        /// or the stored availability.
        /// </summary>
        private ConfigurationModifierAvailability GetModifierAvailability(ConfigurationModifier argument)
        {
            // The daily modifier counts as read-only here too, since its selection comes from
            // UpdateToDailyModifier.
            if (!CanEditEntries() || ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                // HasModifierEnabled is asked first, so a modifier it reports as enabled shows as
                // Enabled whatever availability is stored.
                if (ConfigurationModifierSettings.HasModifierEnabled(argument))
                {
                    return ConfigurationModifierAvailability.Enabled;
                }
                else if (ConfigurationModifierAvailability.Random == ConfigurationModifierSettings.GetModifierAvailability(argument))
                {
                    return ConfigurationModifierAvailability.Random;
                }
                else
                {
                    return ConfigurationModifierAvailability.Disabled;
                }
            }

            // Locked modifiers return before any compatibility checks are made.
            if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
            {
                return ConfigurationModifierAvailability.Locked;
            }

            ConfigurationModifierAvailability availability = ConfigurationModifierSettings.GetModifierAvailability(argument);
            if (availability != ConfigurationModifierAvailability.Random && !settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode && !settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
            {
                if (ConfigurationModifierSettings.IsImpossibleCombination(argument))
                {
                    return ConfigurationModifierAvailability.NotCompatible;
                }
                else if (availability == ConfigurationModifierAvailability.Disabled)
                {
                    // A disabled modifier shows as NotCompatible once enabling it would pass a
                    // cap. For example, with a combined cap of 2 and 2 already enabled, 2 >= 2
                    // blocks the choice.
                    if (ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumTotalPropAndModifierCount)
                    {
                        return ConfigurationModifierAvailability.NotCompatible;
                    }
                    if (Bellalin.Common.Models.Settings.ConfigurationModifierSettings.IsProp(argument))
                    {
                        if (ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumPropCount)
                        {
                            return ConfigurationModifierAvailability.NotCompatible;
                        }
                    }
                    else if (ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumModifierCount)
                    {
                        return ConfigurationModifierAvailability.NotCompatible;
                    }
                }
            }

            // Don't show that the modifier is locked in the _ read-only _ practice puzzle modifier screen since we'd like them to TRY the modifier
            if (ConfigurationModifierAvailability.Disabled == availability ||
                !isReadOnly)
            {
                if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
                {
                    return ConfigurationModifierAvailability.Locked;
                }
            }

            // When no check applies, the stored availability is returned unchanged, including
            // Random.
            return availability;
        }

        private void UpdateModifierOfTheDay(ArgumentCommand<bool> sender, bool isEnabled)
        {
            // The flag is set before the settings are updated, so the methods called below see the
            // new mode.
            ConfigurationModifierSettings.IsDailyModifierEnabled = isEnabled;

            if (isEnabled)
            {
                ConfigurationModifierSettings.UpdateToDailyModifier();
            }
            else
            {
                // Turning the daily modifier off removes any modifier the profile's unlock flags
                // do not cover, since the daily pick may have enabled one that is still locked.
                uint unlockedModifierFlags = playerProfile.UnlockableSettings.UnlockedModifiers;
                ConfigurationModifierSettings.DisableLockedModifiers(unlockedModifierFlags);
            }

            activeModifierDescription.IsDirty = true;

            // Like the other change handlers, this saves the match mode settings to the profile.
            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        private bool IsPracticePuzzleModifierSelectionScreen()
        {
            // The null check must come first, because the && short-circuits before
            // PracticePuzzleInfo is read; the level index must leave 99 modulo 100, so 199 matches
            // and 198 does not.
            return settings.PuzzleSettings.SelectedWorld != null &&
                ((settings.PuzzleSettings.SelectedLevelIndex % 100) == 99) && settings.PuzzleSettings.SelectedWorld.PracticePuzzleInfo.ShowModifierSelectionBeforStarting;
        }

        private bool CanEditEntries()
        {
            if (isReadOnly)
            {
                return false;
            }

            // With no match started yet, the host may edit freely.
            if (versus.Match == null)
            {
                return true;
            }

            // These are the only modes (so far) that allow you to set modifiers after the match has started, but before a round is played
            if (settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode)
            {
                return true;
            }

            if (IsPracticePuzzleModifierSelectionScreen())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The motd toggle stays enabled while the daily modifier is on, so it can be switched off
        /// again; the other commands below are disabled in that state.
        /// </summary>
        private CommandState GetDailyModifierEnabled(bool argument)
        {
            if (!CanEditEntries())
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        private CommandState GetMinMaxModifierEnabled(byte argument)
        {
            if (!CanEditEntries() || ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        private CommandState ModifierEnabled(ConfigurationModifier argument)
        {
            if (!CanEditEntries() || ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        /// <summary>
        /// Works out the next availability for a modifier on each activation. Binary modes flip
        /// between Enabled and Disabled, while other modes cycle Enabled to Disabled to Random,
        /// then back to Enabled or Disabled. The new value is then stored and saved.
        /// </summary>
        private void ToggleModifier(ConfigurationModifierCommand sender, ConfigurationModifier argument)
        {
            // Locked modifiers return without changing anything, not even the description's dirty
            // flag.
            if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
            {
                return;
            }

            activeModifierDescription.IsDirty = true;

            bool isRandomizable;
            int propCount;
            if (Bellalin.Common.Models.Settings.ConfigurationModifierSettings.IsProp(argument))
            {
                // propCount becomes 1 when the Random-count query for this modifier returns
                // anything, which lowers the cap by one. For example, with MaximumPropCount 2, one
                // prop enabled and this prop Random: 1 >= 2 - 1, so isRandomizable is true.
                propCount = ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                isRandomizable = ConfigurationModifierSettings.GetNumberWithStatus(
                    true,
                    false,
                    ConfigurationModifierAvailability.Enabled,
                    ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumPropCount - propCount;
            }
            else
            {
                propCount = ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                isRandomizable = ConfigurationModifierSettings.GetNumberWithStatus(
                    false,
                    true,
                    ConfigurationModifierAvailability.Enabled,
                    ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumModifierCount - propCount;
            }

            // When the category cap is not reached, the combined cap is checked the same way, with
            // randomAvailable lowering it by one.
            if (!isRandomizable)
            {
                int randomAvailable = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                isRandomizable = ConfigurationModifierSettings.GetNumberWithStatus(
                    true,
                    true,
                    ConfigurationModifierAvailability.Enabled,
                    ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumTotalPropAndModifierCount - randomAvailable;
            }

            ConfigurationModifierAvailability availability = ConfigurationModifierSettings.GetModifierAvailability(argument);
            ConfigurationModifierAvailability newAvailability;

            // In single-modifier mode and on the practice puzzle screen there is no Random state;
            // each activation flips between Enabled and Disabled.
            if (settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary || IsPracticePuzzleModifierSelectionScreen())
            {
                if (availability == ConfigurationModifierAvailability.Enabled)
                {
                    newAvailability = ConfigurationModifierAvailability.Disabled;
                }
                else
                {
                    newAvailability = ConfigurationModifierAvailability.Enabled;

                    if (settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
                    {
                        // If the new availability is Enabled, be sure to turn off all other modifiers since only one modifier is allowed
                        ConfigurationModifierSettings.TurnOffAllModifiersAndProps();
                    }
                }
            }
            else
            {
                switch (availability)
                {
                    case ConfigurationModifierAvailability.Enabled:
                        newAvailability = ConfigurationModifierAvailability.Disabled;
                        break;
                    case ConfigurationModifierAvailability.Disabled:
                        newAvailability = ConfigurationModifierAvailability.Random;
                        break;
                    case ConfigurationModifierAvailability.Random:
                        // isRandomizable being true means a cap is already reached, so a Random
                        // modifier goes back to Disabled instead of becoming Enabled; an
                        // impossible combination does the same.
                        if (isRandomizable || ConfigurationModifierSettings.IsImpossibleCombination(argument, true))
                        {
                            newAvailability = ConfigurationModifierAvailability.Disabled;
                        }
                        else
                        {
                            newAvailability = ConfigurationModifierAvailability.Enabled;
                        }
                        break;
                    default:
                        // Reached for any stored availability other than Enabled, Disabled or
                        // Random, such as Locked or NotCompatible.
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Stored only after the whole decision is made, then saved to the profile.
            ConfigurationModifierSettings.SetModifier(argument, newAvailability);

            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        /// <summary>
        /// Moves the minimum picker in the chosen direction until its value lies between the number
        /// of enabled modifiers and that number plus the random ones minus one. For example, 1
        /// enabled and 3 random give the range 1 to 3.
        /// </summary>
        private void UpdateMinRadioButtonSelection(bool moveForward)
        {
            int minEnabled = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None);
            int randomizableCount = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None);
            int minRange = minEnabled;
            int maxRange = minEnabled;
            if (randomizableCount > 0)
            {
                maxRange += randomizableCount - 1; // Skip the first one, as that's the default
            }

            int minIndex = (byte)minCommand.SelectedOption;
            int incrementor = (moveForward ? 1 : -1);

            // By default, choose the smallest thing, skipping any disabled options
            while ((minIndex < minRange) || (minIndex > maxRange))
            {
                // Wraps around the options: stepping back from index 0 with four options gives (0
                // - 1 + 4) % 4 = 3. Execute runs on every step, not only once the loop ends.
                minCommand.SelectedIndex = ((minCommand.SelectedIndex + incrementor) + minCommand.Options.Length) % minCommand.Options.Length;
                minCommand.Execute();

                minIndex = (byte)minCommand.SelectedOption;
            }

            // No crossing the streams
            if (minCommand.SelectedIndex - 1 > maxCommand.SelectedIndex)
            {
                maxCommand.SelectedIndex = minCommand.SelectedIndex - 1;
                maxCommand.Execute();
            }
        }

        /// <summary>
        /// Moves the maximum picker until its value is at least the enabled count, plus one when
        /// any modifier is Random. For example, 2 enabled and some random need a maximum of 3 or
        /// more.
        /// </summary>
        private void UpdateMaxRadioButtonSelection(bool moveForward)
        {
            int minEnabled = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None);
            int randomizableCount = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None);
            int maxRange = minEnabled;
            if (randomizableCount > 0)
            {
                maxRange += 1; // Include the option that says "Random"
            }

            int maxIndex = (byte)maxCommand.SelectedOption;
            int incrementor = (moveForward ? 1 : -1);

            // By default, choose the smallest thing, skipping any disabled options
            while (maxIndex < maxRange)
            {
                maxCommand.SelectedIndex = ((maxCommand.SelectedIndex + incrementor) + maxCommand.Options.Length) % maxCommand.Options.Length;
                maxCommand.Execute();
                maxIndex = (byte)maxCommand.SelectedOption;
            }

            // This is the mirror of the check in the minimum helper: a maximum that drops below
            // the minimum pulls the minimum down to the equal value at index max + 1.
            if (maxCommand.SelectedIndex < (minCommand.SelectedIndex - 1))
            {
                minCommand.SelectedIndex = maxCommand.SelectedIndex + 1;
                minCommand.Execute();
            }
        }
    }
}
