namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// Kind of player in a slot. Local to Network are the humans and robots, RobotBeginner to RobotNightmare the robots.
    /// </summary>
    public enum PlayerType
    {
        None = 0,
        Local = 1,
        RobotBeginner = 2,
        RobotEasy = 3,
        RobotMedium = 4,
        RobotHard = 5,
        RobotNightmare = 6,
        Network = 7,
        Remote = 8,
        Empty = 9,
        Closed = 10,
        Invalid = 11,
        NONE = None
    }
}
