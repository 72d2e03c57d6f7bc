namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Buttons and axes a local controller polls. LocalController indexes an array of 15 by these values.
    /// </summary>
    public enum InputType
    {
        StartButton,
        BackButton,
        AButton,
        BButton,
        XButton,
        YButton,
        LeftTrigger,
        RightTrigger,
        LeftBumper,
        RightBumper,
        LeftArrow,
        RightArrow,
        UpArrow,
        DownArrow,
        JumpToTitleCheatCode
    }
}
