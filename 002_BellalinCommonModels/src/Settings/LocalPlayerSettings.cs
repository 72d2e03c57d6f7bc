/*
 * Stores two mutable timers and a flag for a local player; the constructor maps its first argument
 * to TimeTillRevertToRobot and its second to TimeTillHint, leaving ShouldRevertToRobot false.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class LocalPlayerSettings
    {
        public LocalPlayerSettings(float freeplayUnlockQueen, float freeplayUnlockOtherKings)
        {
            TimeTillRevertToRobot = freeplayUnlockQueen;
            TimeTillHint = freeplayUnlockOtherKings;
        }

        public float TimeTillRevertToRobot { get; set; }

        public float TimeTillHint { get; set; }

        public bool ShouldRevertToRobot { get; set; }
    }
}
