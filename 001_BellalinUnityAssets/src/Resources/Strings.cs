namespace Bellalin.Unity.Assets.Resources
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using Bellalin.Common.Models.Challenges;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Settings;

    /// <summary>
    /// The English text of each StringId, read from the strings table that ships in this assembly
    /// (one "Id=Text" a line, {0} where callers pass arguments). Arguments that are strings of their
    /// own (ids, contents, descriptions, modifiers) are localized too. An id missing from the table
    /// shows its name.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// The table loads once, the first time the class is used. If the resource stream is
        /// missing, the StreamReader constructor throws inside the type initializer, and every
        /// later call then fails with TypeInitializationException.
        /// </summary>
        private static readonly Dictionary<string, string> Table = Load();

        public static string Localize(StringId id, params object[] args)
        {
            string text;
            if (!Table.TryGetValue(id.ToString(), out text))
            {
                text = id.ToString();
            }

            // With no arguments the text is returned as it is, so braces need no escaping. With
            // arguments, string.Format throws on a placeholder index past the array or on an
            // unbalanced brace.
            if (args == null || args.Length == 0)
            {
                return text;
            }

            var localized = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                localized[i] = LocalizeArgument(args[i]);
            }

            return string.Format(CultureInfo.CurrentCulture, text, localized);
        }

        public static string Localize(Challenge challenge)
        {
            // Five arguments are always passed. An absent content becomes an empty string, so any
            // {0} to {4} in the description still formats.
            var contents = new[] { challenge.DescriptionContent0, challenge.DescriptionContent1, challenge.DescriptionContent2, challenge.DescriptionContent3, challenge.DescriptionContent4 };
            var args = new object[contents.Length];
            for (int i = 0; i < contents.Length; i++)
            {
                args[i] = contents[i].HasValue ? LocalizeArgument(contents[i].Value) : string.Empty;
            }

            return Localize(challenge.Description, args);
        }

        private static object LocalizeArgument(object arg)
        {
            // Nested strings resolve through recursion: a ContentString's own arguments pass
            // through Localize again, to any depth.
            if (arg is StringId)
            {
                return Localize((StringId)arg);
            }

            if (arg is ContentString)
            {
                var content = (ContentString)arg;
                return content.StringId.HasValue ? Localize(content.StringId.Value, content.Arguments) : content.Text;
            }

            if (arg is ConfigurationModifier)
            {
                return Localize(((ConfigurationModifier)arg).ToStringId());
            }

            var description = arg as IStringDescription;
            if (description != null)
            {
                return Localize(description.StringId, description.Arguments);
            }

            // Anything else, numbers included, is formatted later with the current culture.
            return arg;
        }

        private static Dictionary<string, string> Load()
        {
            var table = new Dictionary<string, string>();
            var assembly = typeof(Strings).GetTypeInfo().Assembly;
            using (var stream = assembly.GetManifestResourceStream("Bellalin.Unity.Assets.strings.txt"))
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The line splits at the first '=', so the text may itself contain '='. Lines
                    // with nothing before the '=', or starting with '#', are skipped, and a later
                    // duplicate key overwrites the earlier one.
                    var separator = line.IndexOf('=');
                    if (separator > 0 && !line.StartsWith("#"))
                    {
                        // The two literal characters backslash and n become a real newline.
                        table[line.Substring(0, separator)] = line.Substring(separator + 1).Replace("\\n", "\n");
                    }
                }
            }

            return table;
        }
    }
}
