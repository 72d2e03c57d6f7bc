/*
 * Holds a round's elapsed time and its stat form.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class RoundSettings
    {
        public RoundSettings()
        {
        }

        public float ElapsedTime { get; set; }

        /// <summary>
        /// 12.37 gives 123: tenths, truncated toward zero.
        /// </summary>
        public int ElapsedTimeAsStat { get { return (int)(ElapsedTime * 10d); } }
    }
}
