using System;

namespace Bellalin.Common.Models.Tweens.Easings
{
    /// <summary>
    /// Easings that overshoot: an elastic spring out, and a back swing in and out. Each maps the
    /// progress 0..1 to the share of the distance covered.
    /// </summary>
    public class ElasticEasing
    {
        private const float Overshoot = 1.70158f;
        private const float Period = 0.3f;

        public static float BackIn(float progress)
        {
            return progress * progress * (((Overshoot + 1f) * progress) - Overshoot);
        }

        public static float BackOut(float progress)
        {
            float t = progress - 1f;
            return (t * t * (((Overshoot + 1f) * t) + Overshoot)) + 1f;
        }

        public float EaseOut(float progress)
        {
            if (progress <= 0f || progress >= 1f)
            {
                return progress <= 0f ? 0f : 1f;
            }

            float shift = Period / 4f;
            return (float)((Math.Pow(2, -10 * progress) * Math.Sin((progress - shift) * (2 * Math.PI) / Period)) + 1);
        }
    }
}
