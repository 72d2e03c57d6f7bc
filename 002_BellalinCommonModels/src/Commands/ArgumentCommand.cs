/*
 * Wraps a command whose argument is one of a fixed set of T options. The options are stored boxed
 * in an object array, and SelectedIndex picks one. GetCommandState and Execute both cast that
 * option back to T and pass it to the caller-supplied handlers. Execute asks the state handler
 * first and calls the execute handler only when the state allows it.
 */
using System;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands {
    class ArgumentCommand<T> : IArgumentCommand {
        public ArgumentCommand(StringId id, StringId optionId, ExecuteHandler executeHandler, GetCommandStateHandler getCommandStateHandler, T selectedOption, params T[] options) {
            this.Id = id;
            this.OptionId = optionId;
            this.getCommandStateHandler = getCommandStateHandler;
            this.executeHandler = executeHandler;
            this.Options = new object[options.Length];
            // If several options equal selectedOption, the last match wins. With options (A, B, A)
            // and A selected, the index ends at 2. If nothing matches, SelectedIndex stays at its
            // default of 0.
            for (int i = 0; i < options.Length; i++) {
                this.Options[i] = options[i];
                if (options[i].Equals(selectedOption)) {
                    this.SelectedIndex = i;
                }
            }
        }
        public StringId Id { get; private set; }
        public object[] GetStringArg { get; private set; }
        public StringId OptionId { get; private set; }
        public int SelectedIndex { get; set; }
        public bool IsInline { get; set; }
        public bool ForceRadioButton { get; set; }
        public object SelectedOption {
            get {
                // SelectedIndex must lie in 0..Options.Length-1, because the array index throws
                // otherwise. This includes any read when Options is empty.
                return Options[SelectedIndex];
            }
        }
        public object[] Options { get; private set; }
        public CommandState GetCommandState() {
            return this.getCommandStateHandler((T)this.SelectedOption);
        }
        public void Execute() {
            CommandState state = this.GetCommandState();

            // Only Enabled or Selected lets the execute handler run. Any other state makes Execute
            // do nothing.
            if ((state == CommandState.Enabled) || (state == CommandState.Selected)) {
                // Passes the command itself as sender, so the handler can read or change
                // SelectedIndex.
                this.executeHandler(this, (T)this.SelectedOption);
            }
        }
        public void Update(float elapsedTime) { }
        private readonly GetCommandStateHandler getCommandStateHandler;
        private readonly ExecuteHandler executeHandler;

        public delegate void ExecuteHandler(ArgumentCommand<T> sender, T argument);
        public delegate CommandState GetCommandStateHandler(T argument);
    }
}
