namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The robot levels, numbered as the robot player types, since the AI settings of a robot are
    /// found by the value of its player type.
    /// </summary>
    public enum AIDifficultyLevel
    {
        Beginner = 2,
        Easy = 3,
        Medium = 4,
        Hard = 5,
        Nightmare = 6,
    }
}
