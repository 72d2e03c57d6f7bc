namespace Bellalin.Common.Models.Resources
{
    /// <summary>
    /// A fixed string id with fixed arguments.
    /// </summary>
    public class StringDescription : IStringDescription
    {
        public StringDescription(StringId stringId, params object[] arguments)
        {
            StringId = stringId;
            Arguments = arguments;
        }

        public StringId StringId { get; private set; }

        public object[] Arguments { get; private set; }

        /// <summary>
        /// Set when the text changed, so whoever shows it knows to refresh it.
        /// </summary>
        public bool IsDirty { get; set; }
    }
}
