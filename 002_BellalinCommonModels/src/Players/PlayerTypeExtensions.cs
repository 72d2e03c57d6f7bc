namespace Bellalin.Common.Models.Players
{
    using System;
    using Bellalin.Common.Models.Resources;

    /// <summary>
    /// Defines extensions to the PlayerType.
    /// </summary>
    public static class PlayerTypeExtensions
    {
            /// <summary>
            /// Determines if player is a human player
            /// </summary>
            /// <param name="playerType">the player type</param>
            /// <returns></returns>
            public static bool IsHuman(this PlayerType playerType)
            {
                // Only Local and Network count as human.
                return playerType == PlayerType.Local || playerType == PlayerType.Network;
            }

            /// <summary>
            /// Determines if player is a human player or a robot.
            /// </summary>
            /// <param name="playerType"></param>
            /// <returns></returns>
            public static bool IsHumanOrRobot(this PlayerType playerType)
            {
                // Range test that depends on the enum's numeric order: any value declared between
                // Local and Network also passes. Reordering PlayerType changes the result.
                return playerType >= PlayerType.Local && playerType <= PlayerType.Network;
            }

            /// <summary>
            /// Determines whether is robot.
            /// </summary>
            /// <param name="playerType">Type of the player.</param>
            /// <returns>
            /// Whether the player type is a robot.
            /// </returns>
            public static bool IsRobot(this PlayerType playerType) 
            {
                // Same order dependence: every value declared between RobotBeginner and
                // RobotNightmare counts as a robot.
                return playerType >= PlayerType.RobotBeginner && playerType <= PlayerType.RobotNightmare;
            }

            /// <summary>
            /// Returns the robot name for the given PlayerType
            /// </summary>
            /// <param name="playerType">The PlayerType to lookup.</param>
            /// <returns>The name.</returns>
            public static StringId ToBotName(this PlayerType playerType)
            {
                if (!IsRobot(playerType)) throw new ArgumentException("Given player type is not a robot: " + playerType);

                switch (playerType)
                {
                    case PlayerType.RobotBeginner: return StringId.RobotBeginner;
                    case PlayerType.RobotEasy: return StringId.RobotEasy;
                    case PlayerType.RobotMedium: return StringId.RobotMedium;
                    case PlayerType.RobotHard: return StringId.RobotHard;
                    case PlayerType.RobotNightmare: return StringId.RobotNightmare;
                    // Reached only by a value inside the robot range that has no case above.
                    default: throw new ArgumentException("Given player type is not a robot: " + playerType);
                }
            }
        
    }
}
