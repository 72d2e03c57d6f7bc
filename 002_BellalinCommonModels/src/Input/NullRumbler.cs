/*
 * A do-nothing IRumbler. It reports that it cannot rumble, ignores update, rumble and pause calls,
 * and offers one shared static instance.
 */
namespace Bellalin.Common.Models.Input
{
    public sealed class NullRumbler : IRumbler
    {
        public static readonly NullRumbler Instance = new NullRumbler();

        public NullRumbler()
        {
        }

        public bool CanRumble { get { return false; } }

        /// <summary>
        /// The value is only stored; nothing in this class reads it.
        /// </summary>
        public bool DisableRumbleUntilNextInput { get; set; }

        public void Update(float elapsedTime)
        {
        }

        public void Rumble(RumbleLevel level, float howLong)
        {
        }

        public void PauseRumble(bool isPaused)
        {
        }
    }
}
