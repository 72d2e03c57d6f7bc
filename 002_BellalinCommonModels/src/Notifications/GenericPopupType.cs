namespace Bellalin.Common.Models.Notifications
{
    /// <summary>
    /// Kind of generic popup the platform services show.
    /// </summary>
    public enum GenericPopupType
    {
    }
}
