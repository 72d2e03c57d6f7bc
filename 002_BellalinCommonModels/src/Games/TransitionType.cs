namespace Bellalin.Common.Models.Games
{
    /// <summary>
    /// How the screen changes to a state.
    /// </summary>
    public enum TransitionType
    {
        None,
        CrossFade,
        SlideLeft,
        SlideRight,
        SlideUp,
        SlideDown,
        Zoom,
        Story
    }
}
