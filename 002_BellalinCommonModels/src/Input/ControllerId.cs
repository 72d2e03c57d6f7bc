namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Identifies a controller. Gamepad0 to Gamepad7 are consecutive.
    /// </summary>
    public enum ControllerId
    {
        None,
        Keyboard,
        TouchOrMouse,
        Gamepad0,
        Gamepad1,
        Gamepad2,
        Gamepad3,
        Gamepad4,
        Gamepad5,
        Gamepad6,
        Gamepad7,
        Controller1,
        Controller2,
        Controller3,
        Controller4,
        Network
    }
}
