namespace Bellalin.Common.Models.Medals
{
    /// <summary>
    /// The practice puzzle difficulties in the order of PracticePuzzleDifficultySelectionMenu's
    /// DifficultyIndex.
    /// </summary>
    public enum StoryLevelDifficultyIndex
    {
        Easy,
        Medium,
        Hard
    }
}
