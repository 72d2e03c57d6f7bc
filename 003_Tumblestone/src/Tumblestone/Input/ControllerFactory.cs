using Bellalin.Common.Models.Input;
using Rewired;

namespace Tumblestone.Input
{
    /// <summary>
    /// Gives each controller the Rewired player of its index: the keyboard player 0, pad N player N.
    /// </summary>
    public class ControllerFactory : IControllerFactory
    {
        public IController Create( ControllerId id, string name, PlatformType platformType, IRumbler rumbler, IControllerConnection controllerConnection )
        {
            var controller = new RewiredController( id, platformType, ReInput.players.GetPlayer( (int)id.GetControllerIndex() ) );
            if( rumbler != null )
            {
                controller.Rumbler = rumbler;
            }

            controller.ControllerConnection = controllerConnection;
            return controller;
        }
    }
}
