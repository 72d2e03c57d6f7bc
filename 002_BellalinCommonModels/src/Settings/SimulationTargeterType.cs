namespace Bellalin.Common.Models.Settings
{
    public enum SimulationTargeterType
    {
        Null,
        Random,
        NewPuzzleSegmentToLowestNumberOfBoards,
        /// <summary>
        /// TugOfWar shares Null's value, so the two compare equal and cannot be told apart.
        /// </summary>
        TugOfWar = Null,
    }
}
