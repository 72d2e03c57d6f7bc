// Stand-in for UnityEngine.Sprite (Unity engine): a named picture of a size.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite( string name, float width, float height )
        {
            this.name = name;
            this.rect = new Rect( 0f, 0f, width, height );
        }

        public Rect rect { get; private set; }
    }
}
