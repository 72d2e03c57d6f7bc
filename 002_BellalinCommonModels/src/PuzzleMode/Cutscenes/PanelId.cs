namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// World1Intro uses both values, in this order, one per panel.
    /// </summary>
    public enum PanelId
    {
        World1Intro1,
        World1Intro2
    }
}
