// Stand-in for Rewired's Player.ControllerHelper (Rewired input system): the devices a player has.
namespace Rewired
{
    public sealed class ControllerHelper
    {
        public int joystickCount { get; set; }

        public bool hasKeyboard { get; set; }
    }
}
