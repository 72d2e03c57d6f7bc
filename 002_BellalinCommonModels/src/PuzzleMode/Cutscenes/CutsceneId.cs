namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// World1Intro.Create tags the cutscene it builds with World1Intro.
    /// </summary>
    public enum CutsceneId
    {
        World1Intro
    }
}
