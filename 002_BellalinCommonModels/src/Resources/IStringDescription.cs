namespace Bellalin.Common.Models.Resources
{
    /// <summary>
    /// A string by its StringId, with the arguments that fill its placeholders.
    /// </summary>
    public interface IStringDescription
    {
        StringId StringId { get; }

        object[] Arguments { get; }
    }
}
