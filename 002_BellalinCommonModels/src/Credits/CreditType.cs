namespace Bellalin.Common.Models.Credits
{
    /// <summary>
    /// This enum has no members. Its default value 0 has no name.
    /// </summary>
    public enum CreditType
    {
    }
}
