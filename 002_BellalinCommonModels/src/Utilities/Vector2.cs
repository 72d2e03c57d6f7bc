using System;

namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// A point or offset in two dimensions.
    /// </summary>
    public struct Vector2
    {
        public static readonly Vector2 Zero = new Vector2(0f, 0f);
        public static readonly Vector2 One = new Vector2(1f, 1f);

        /// <summary>
        /// These are public fields of a struct, so assigning a Vector2 copies it and changing the
        /// copy leaves the original alone.
        /// </summary>
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float Length
        {
            get { return (float)Math.Sqrt((X * X) + (Y * Y)); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X + b.X, a.Y + b.Y);
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X - b.X, a.Y - b.Y);
        }

        /// <summary>
        /// Only vector times scale is defined; 2f * v does not compile.
        /// </summary>
        public static Vector2 operator *(Vector2 a, float scale)
        {
            return new Vector2(a.X * scale, a.Y * scale);
        }
    }
}
