/*
 * Stores three float timings (start, match and delay) passed to the constructor in order and left
 * open for later edits.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class AttractSettings
    {
        public AttractSettings(float startTime, float matchTime, float delayTime)
        {
            StartTime = startTime;
            MatchTime = matchTime;
            DelayTime = delayTime;
        }

        public float StartTime { get; set; }

        public float MatchTime { get; set; }

        public float DelayTime { get; set; }
    }
}
