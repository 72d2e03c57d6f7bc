namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// World1Intro shakes only its last caption and leaves the others at None.
    /// </summary>
    public enum CaptionEffect
    {
        None,
        Shake
    }
}
