namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// A point, velocity or force in three dimensions.
    /// </summary>
    public struct Vector3
    {
        public static readonly Vector3 Zero = new Vector3(0f, 0f, 0f);

        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float Length
        {
            // For example, (2, 3, 6) has length 7.
            get { return (float)System.Math.Sqrt(X * X + Y * Y + Z * Z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        /// <summary>
        /// Only vector times scale is defined; a scalar on the left does not compile.
        /// </summary>
        public static Vector3 operator *(Vector3 a, float scale)
        {
            return new Vector3(a.X * scale, a.Y * scale, a.Z * scale);
        }
    }
}
