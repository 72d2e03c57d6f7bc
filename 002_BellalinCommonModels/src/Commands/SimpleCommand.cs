/*
 * Wraps a plain action as a command whose availability comes from an optional state callback, and
 * whose label comes either from a string id or from a string description with arguments. Execute
 * asks GetCommandState first and runs the action only when that state allows it. Update does
 * nothing, so the command has no time-driven behaviour.
 */
using System;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    public class SimpleCommand : IDynamnicCommand
    {
        private readonly Func<CommandState> getCommandStateHandler;
        private readonly Action executeHandler;
        private readonly StringId id;
        private readonly IStringDescription description;

        public SimpleCommand(StringId id, Action executeHandler)
            : this(id, executeHandler, null)
        {
        }

        /// <summary>
        /// Leaves description null, so Id returns the id given here and GetStringArg returns null.
        /// </summary>
        public SimpleCommand(StringId id, Action executeHandler, Func<CommandState> getCommandStateHandler)
        {
            this.id = id;
            this.executeHandler = executeHandler;
            this.getCommandStateHandler = getCommandStateHandler;
        }

        /// <summary>
        /// Leaves id at its default; Id and GetStringArg read from the description instead.
        /// </summary>
        public SimpleCommand(IStringDescription description, Action executeHandler, Func<CommandState> getCommandStateHandler)
        {
            this.description = description;
            this.executeHandler = executeHandler;
            this.getCommandStateHandler = getCommandStateHandler;
        }

        public StringId Id
        {
            get
            {
                return
                    description != null
                        ? description.StringId
                        : id;
            }
        }

        public IconId Icon { get; set; }

        public IStringDescription Description
        {
            get { return description; }
        }

        public object[] GetStringArg
        {
            get { return (description != null) ? description.Arguments : null; }
        }

        /// <summary>
        /// With no state callback the command is always Enabled.
        /// </summary>
        public CommandState GetCommandState()
        {
            return
                getCommandStateHandler != null
                   ? getCommandStateHandler()
                   : CommandState.Enabled;
        }

        public void Execute()
        {
            CommandState state = GetCommandState();
            // Selected also counts as runnable; any other state skips the action silently.
            if (state == CommandState.Enabled || state == CommandState.Selected)
            {
                executeHandler();
            }
        }

        public void Update(float elapsedTime)
        {
        }
    }
}
