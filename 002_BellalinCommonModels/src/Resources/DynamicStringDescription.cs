using System;

namespace Bellalin.Common.Models.Resources
{
    /// <summary>
    /// A string description worked out by its owner's handlers. The arguments handler gets the
    /// previous arguments and returns new ones, or null when nothing changed.
    /// </summary>
    public class DynamicStringDescription : IStringDescription
    {
        private readonly Func<StringId> getStringId;
        private readonly Func<object[], object[]> getArguments;
        private readonly bool refreshOnCheckOnly;
        private object[] arguments;

        /// <summary>
        /// With refreshOnCheckOnly, the arguments are worked out once and then again only on
        /// CheckDirty; otherwise on every read.
        /// </summary>
        public DynamicStringDescription(Func<StringId> getStringId, Func<object[], object[]> getArguments, bool refreshOnCheckOnly)
        {
            this.getStringId = getStringId;
            this.getArguments = getArguments;
            this.refreshOnCheckOnly = refreshOnCheckOnly;
            IsDirty = true;
        }

        /// <summary>
        /// Set when the text changed, so whoever shows it knows to refresh it.
        /// </summary>
        public bool IsDirty { get; set; }

        public StringId StringId
        {
            get { return getStringId(); }
        }

        public object[] Arguments
        {
            get
            {
                if (arguments == null || !refreshOnCheckOnly)
                {
                    Refresh();
                }

                return arguments;
            }
        }

        /// <summary>
        /// Works the arguments out again and marks the description dirty when they changed.
        /// </summary>
        public void CheckDirty()
        {
            if (Refresh())
            {
                IsDirty = true;
            }
        }

        private bool Refresh()
        {
            object[] newArguments = getArguments(arguments);
            if (newArguments == null)
            {
                return false;
            }

            arguments = newArguments;
            return true;
        }
    }
}
