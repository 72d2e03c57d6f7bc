using System.Globalization;

namespace Bellalin.Common.Models.Tracing
{
    /// <summary>
    /// Writes trace lines, tagged with their level and component, to the runtime's trace
    /// listeners.
    /// </summary>
    public static class Trace
    {
        public static void Log(TraceLevel level, TraceComponent component, string format, params object[] args)
        {
            string message = (args == null || args.Length == 0)
                ? format
                : string.Format(CultureInfo.InvariantCulture, format, args);

            System.Diagnostics.Trace.WriteLine(message, level + " " + component);
        }
    }
}
