namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// The platform's link to a controller, handed to the controller that uses it.
    /// </summary>
    public interface IControllerConnection
    {
    }
}
