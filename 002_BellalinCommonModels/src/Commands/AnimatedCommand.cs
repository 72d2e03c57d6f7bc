using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// A menu entry as the menu shows it: the command it wraps, shown once its delay has run out,
    /// so the entries of a menu appear one after another.
    /// </summary>
    public class AnimatedCommand : ICommand
    {
        public AnimatedCommand(ICommand innerCommand, float delay)
        {
            this.InnerCommand = innerCommand;
            this.Delay = delay;
        }

        public ICommand InnerCommand { get; private set; }

        /// <summary>
        /// Seconds left before the entry shows.
        /// </summary>
        public float Delay { get; private set; }

        public bool IsTitleCommand { get; set; }

        public StringId Id
        {
            get { return this.InnerCommand.Id; }
        }

        public object[] GetStringArg
        {
            get { return this.InnerCommand.GetStringArg; }
        }

        public CommandState GetCommandState()
        {
            return this.InnerCommand.GetCommandState();
        }

        public void Execute()
        {
            this.InnerCommand.Execute();
        }

        public void Update(float elapsedTime)
        {
            if (this.Delay > 0)
            {
                this.Delay -= elapsedTime;
            }

            this.InnerCommand.Update(elapsedTime);
        }

        /// <summary>
        /// Hands the controller that chose the entry to a command that acts on it.
        /// </summary>
        public void SetController(IController controller)
        {
            ControllerCommand controllerCommand = this.InnerCommand as ControllerCommand;
            if (controllerCommand != null)
            {
                controllerCommand.Controller = controller;
            }
        }
    }
}
