using System;

namespace Bellalin.Common.Models.Utilities
{
    public static class Trigonometry
    {
        /// <summary>
        /// Turns position about pivot by rotation radians, counter-clockwise.
        /// </summary>
        public static Vector2 RotateAroundPosition(float rotation, Vector2 position, Vector2 pivot)
        {
            float cos = (float)Math.Cos(rotation);
            float sin = (float)Math.Sin(rotation);
            Vector2 offset = position - pivot;
            // For example, (1, 0) turned about (0, 0) by π/2 gives (0, 1), up to float rounding.
            return new Vector2(pivot.X + offset.X * cos - offset.Y * sin, pivot.Y + offset.X * sin + offset.Y * cos);
        }
    }
}
