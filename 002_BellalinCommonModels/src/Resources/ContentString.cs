namespace Bellalin.Common.Models.Resources
{
    /// <summary>
    /// Content passed into a string: either another string, by its StringId, or literal text.
    /// </summary>
    public struct ContentString
    {
        public ContentString(string text)
            : this()
        {
            Text = text;
        }

        public ContentString(StringId stringId, params object[] arguments)
            : this()
        {
            StringId = stringId;
            Arguments = arguments;
        }

        /// <summary>
        /// Null when the content is literal text.
        /// </summary>
        public StringId? StringId { get; private set; }

        public object[] Arguments { get; private set; }

        public string Text { get; private set; }
    }
}
