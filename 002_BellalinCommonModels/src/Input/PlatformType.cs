namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Kind of device or platform that input comes from.
    /// </summary>
    public enum PlatformType
    {
        Keyboard,
        KeyboardMouse,
        Touch,
        Tablet,
        Web,
        Network,
        PS4,
        Xbox,
        XboxOne,
        Xbox360_GIP,
        Xbox360_XInput
    }
}
