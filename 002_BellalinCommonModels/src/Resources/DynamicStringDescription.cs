using System;

namespace Bellalin.Common.Models.Resources
{
    /// <summary>
    /// A string description worked out by its owner's handlers. They run again when the
    /// description is marked dirty, or on every read when it is always dirty. The arguments handler
    /// gets the previous arguments.
    /// </summary>
    public class DynamicStringDescription : IStringDescription
    {
        private readonly Func<StringId> getStringId;
        private readonly Func<object[], object[]> getArguments;
        private readonly bool alwaysDirty;
        private StringId stringId;
        private object[] arguments;

        public DynamicStringDescription(Func<StringId> getStringId, Func<object[], object[]> getArguments, bool alwaysDirty)
        {
            this.getStringId = getStringId;
            this.getArguments = getArguments;
            this.alwaysDirty = alwaysDirty;
            IsDirty = true;
        }

        public bool IsDirty { get; set; }

        public StringId StringId
        {
            get
            {
                Refresh();
                return stringId;
            }
        }

        public object[] Arguments
        {
            get
            {
                Refresh();
                return arguments;
            }
        }

        private void Refresh()
        {
            if (IsDirty || alwaysDirty)
            {
                IsDirty = false;
                stringId = getStringId();
                arguments = getArguments(arguments);
            }
        }
    }
}
