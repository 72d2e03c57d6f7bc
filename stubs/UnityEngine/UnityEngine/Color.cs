// Stand-in for UnityEngine.Color (Unity engine).
namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color( float r, float g, float b, float a )
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color( 1f, 1f, 1f, 1f ); }
        }
    }
}
