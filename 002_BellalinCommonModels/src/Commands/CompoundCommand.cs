using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// One menu entry standing for several argument commands of which one shows at a time: the
    /// first that is not hidden.
    /// </summary>
    public class CompoundCommand : ICommand
    {
        private readonly IArgumentCommand[] commands;

        public CompoundCommand(StringId id, params IArgumentCommand[] commands)
        {
            this.Id = id;
            this.commands = commands;
        }

        public StringId Id { get; private set; }

        public IArgumentCommand ActiveCommand
        {
            get
            {
                for (int i = 0; i < this.commands.Length; i++)
                {
                    if (this.commands[i].GetCommandState() != CommandState.Hidden)
                    {
                        return this.commands[i];
                    }
                }

                return this.commands[0];
            }
        }

        public object[] GetStringArg
        {
            get { return this.ActiveCommand.GetStringArg; }
        }

        public CommandState GetCommandState()
        {
            return this.ActiveCommand.GetCommandState();
        }

        /// <summary>
        /// The menu runs the active command itself; the entry does nothing of its own.
        /// </summary>
        public void Execute()
        {
        }

        public void Update(float elapsedTime)
        {
            for (int i = 0; i < this.commands.Length; i++)
            {
                this.commands[i].Update(elapsedTime);
            }
        }
    }
}
