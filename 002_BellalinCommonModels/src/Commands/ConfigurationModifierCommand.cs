/*
 * A menu entry that holds a row of configuration modifiers with a cursor over them. It keeps no
 * on/off state of its own: it asks the delegates given at construction for each modifier's state,
 * availability and availability text, and it hands toggling to another delegate. OnInput moves the
 * cursor, and Execute toggles the modifier under it only when that modifier's state is Enabled or
 * Selected.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// One menu entry holding a row of modifiers: left and right move along the row, select
    /// toggles the modifier under the cursor.
    /// </summary>
    public class ConfigurationModifierCommand : ICommand
    {
        /// <summary>
        /// The toggle handler is given this command as well as the modifier, which gives it
        /// ActiveModifiers, IsSingleChoice and the cursor position.
        /// </summary>
        private readonly Action<ConfigurationModifierCommand, ConfigurationModifier> toggleHandler;
        private readonly Func<ConfigurationModifier, CommandState> getCommandStateHandler;
        private readonly Func<ConfigurationModifier, ConfigurationModifierAvailability> getAvailabilityHandler;
        private readonly Func<ConfigurationModifier, IStringDescription> getAvailabilityDescriptionHandler;

        public ConfigurationModifierCommand(
            StringId id,
            Action<ConfigurationModifierCommand, ConfigurationModifier> toggleHandler,
            Func<ConfigurationModifier, CommandState> getCommandStateHandler,
            Func<ConfigurationModifier, ConfigurationModifierAvailability> getAvailabilityHandler,
            Func<ConfigurationModifier, IStringDescription> getAvailabilityDescriptionHandler,
            ConfigurationModifierDescription activeModifiers,
            bool isSingleChoice,
            params ConfigurationModifier[] modifiers)
        {
            this.Id = id;
            this.toggleHandler = toggleHandler;
            this.getCommandStateHandler = getCommandStateHandler;
            this.getAvailabilityHandler = getAvailabilityHandler;
            this.getAvailabilityDescriptionHandler = getAvailabilityDescriptionHandler;
            this.ActiveModifiers = activeModifiers;
            this.IsSingleChoice = isSingleChoice;
            this.Modifiers = modifiers;
        }

        public StringId Id { get; private set; }

        public object[] GetStringArg
        {
            // The label takes no string arguments.
            get { return null; }
        }

        public ConfigurationModifierDescription ActiveModifiers { get; private set; }

        /// <summary>
        /// Only one modifier may be on at a time.
        /// </summary>
        public bool IsSingleChoice { get; private set; }

        public ConfigurationModifier[] Modifiers { get; private set; }

        /// <summary>
        /// Starts at 0 and only OnInput changes it, so it stays within 0 to Modifiers.Length - 1.
        /// With an empty row, SelectedModifier and both cursor moves throw.
        /// </summary>
        public int SelectedIndex { get; private set; }

        public ConfigurationModifier SelectedModifier
        {
            get { return this.Modifiers[this.SelectedIndex]; }
        }

        /// <summary>
        /// The entry as a whole is always Enabled; each modifier's own state comes from
        /// getCommandStateHandler instead.
        /// </summary>
        public CommandState GetCommandState()
        {
            return CommandState.Enabled;
        }

        public ConfigurationModifierAvailability GetAvailability(ConfigurationModifier modifier)
        {
            return this.getAvailabilityHandler(modifier);
        }

        public IStringDescription GetAvailabilityDescription(ConfigurationModifier modifier)
        {
            return this.getAvailabilityDescriptionHandler(modifier);
        }

        /// <summary>
        /// Toggles the modifier under the cursor when its state lets it change.
        /// </summary>
        public void Execute()
        {
            // Disabled or Hidden modifiers are skipped without any feedback.
            CommandState state = this.getCommandStateHandler(this.SelectedModifier);
            if (state == CommandState.Enabled || state == CommandState.Selected)
            {
                this.toggleHandler(this, this.SelectedModifier);
            }
        }

        public void Update(float elapsedTime)
        {
        }

        /// <summary>
        /// Left and right move the cursor along the row, wrapping at its ends, and are handled;
        /// every other input is left to the menu.
        /// </summary>
        public bool OnInput(ActionType inputType)
        {
            if (inputType.Matches(ActionType.MenuLeft))
            {
                // Adding Length before the modulo keeps the index from going negative: with 4
                // modifiers at index 0, (0 - 1 + 4) % 4 = 3, the last one.
                this.SelectedIndex = (this.SelectedIndex - 1 + this.Modifiers.Length) % this.Modifiers.Length;
                return true;
            }

            if (inputType.Matches(ActionType.MenuRight))
            {
                // With 4 modifiers at index 3, (3 + 1) % 4 = 0, back to the first.
                this.SelectedIndex = (this.SelectedIndex + 1) % this.Modifiers.Length;
                return true;
            }

            return false;
        }
    }
}
