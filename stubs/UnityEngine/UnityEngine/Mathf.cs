// Stand-in for UnityEngine.Mathf (Unity engine).
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Sin( float f )
        {
            return (float)Math.Sin( f );
        }

        /// <summary>Interpolates from a to b, with t clamped to 0..1.</summary>
        public static float Lerp( float a, float b, float t )
        {
            t = Math.Max( 0f, Math.Min( 1f, t ) );
            return a + ( b - a ) * t;
        }
    }
}
