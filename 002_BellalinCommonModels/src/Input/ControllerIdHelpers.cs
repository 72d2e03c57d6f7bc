/*
 * Extension helpers that treat the ControllerId range Gamepad0 through Gamepad7 as gamepads and
 * give them 1-based indices.
 */
namespace Bellalin.Common.Models.Input
{
	public static class ControllerIdHelpers
    {
	    public static bool IsGamepad( this ControllerId controllerId)
        {
            return (int)controllerId >= (int)ControllerId.Gamepad0 && (int)controllerId <= (int)ControllerId.Gamepad7;
        }

        /// <summary>
        /// Gamepad0 maps to 1 and Gamepad7 to 8. Every id that is not a gamepad maps to 0.
        /// </summary>
        public static uint GetControllerIndex( this ControllerId controllerId)
        {
            if (controllerId.IsGamepad())
            {
                return (uint)(controllerId - ControllerId.Gamepad0 + 1); 
            }
            return 0;
        }
    }
}
