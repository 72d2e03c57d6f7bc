using System;

namespace Bellalin.Common.Models.Tweens
{
    /// <summary>
    /// Creates tweens; without an easing they move linearly.
    /// </summary>
    public static class TweenFactory
    {
        public static Tween Tween(float from, float to, float duration)
        {
            return Tween(from, to, duration, Linear);
        }

        public static Tween Tween(float from, float to, float duration, Func<float, float> easing)
        {
            return new Tween(from, to, duration, easing);
        }

        /// <summary>
        /// This is identity easing: halfway through the duration, the value is halfway between from
        /// and to.
        /// </summary>
        private static float Linear(float progress)
        {
            return progress;
        }
    }
}
