namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Makes the platform's local controllers.
    /// </summary>
    public interface IControllerFactory
    {
        IController Create(ControllerId id, string name, PlatformType platformType, IRumbler rumbler, IControllerConnection controllerConnection);
    }
}
