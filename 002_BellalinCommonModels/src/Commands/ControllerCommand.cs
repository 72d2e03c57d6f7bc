using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// Menu command whose handlers are given the controller that chose it.
    /// </summary>
    public class ControllerCommand : IDynamnicCommand
    {
        private readonly Action<IController> executeHandler;
        private readonly Func<IController, CommandState> getCommandStateHandler;
        private readonly StringId id;
        private readonly IStringDescription description;

        /// <summary>
        /// With a fixed id, GetStringArg returns null.
        /// </summary>
        public ControllerCommand(StringId id, Action<IController> executeHandler, Func<IController, CommandState> getCommandStateHandler)
        {
            this.id = id;
            this.executeHandler = executeHandler;
            this.getCommandStateHandler = getCommandStateHandler;
        }

        /// <summary>
        /// With a description, Id and the string arguments are taken from it each time they are
        /// read.
        /// </summary>
        public ControllerCommand(IStringDescription description, Action<IController> executeHandler, Func<IController, CommandState> getCommandStateHandler)
        {
            this.description = description;
            this.executeHandler = executeHandler;
            this.getCommandStateHandler = getCommandStateHandler;
        }

        /// <summary>
        /// The controller that chose the command; the menu sets it before Execute.
        /// </summary>
        public IController Controller { get; set; }

        public StringId Id
        {
            get { return description != null ? description.StringId : id; }
        }

        public IconId Icon { get; set; }

        public IStringDescription Description
        {
            get { return description; }
        }

        public object[] GetStringArg
        {
            get { return description != null ? description.Arguments : null; }
        }

        public CommandState GetCommandState()
        {
            // With no state handler, the command is always Enabled. The handler receives
            // Controller, which stays null until the menu sets it.
            return getCommandStateHandler != null
                ? getCommandStateHandler(Controller)
                : CommandState.Enabled;
        }

        /// <summary>
        /// Only Enabled and Selected run the handler.
        /// </summary>
        public void Execute()
        {
            CommandState state = GetCommandState();
            if (state == CommandState.Enabled || state == CommandState.Selected)
            {
                // executeHandler must be set on any command whose state lets it run, because it is
                // called here without a check.
                executeHandler(Controller);
            }
        }

        public void Update(float elapsedTime)
        {
        }
    }
}
