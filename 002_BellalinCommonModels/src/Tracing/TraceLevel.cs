namespace Bellalin.Common.Models.Tracing
{
    /// <summary>
    /// Severity of a trace line, most severe first.
    /// </summary>
    public enum TraceLevel
    {
        Error,
        Warning,
        Deploy,
        Info,
        Verbose
    }
}
