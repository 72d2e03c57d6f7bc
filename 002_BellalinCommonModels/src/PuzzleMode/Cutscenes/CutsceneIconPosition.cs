namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// World1Intro places its icon Above.
    /// </summary>
    public enum CutsceneIconPosition
    {
        Above,
        Below
    }
}
