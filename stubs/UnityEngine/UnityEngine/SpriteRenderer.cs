// Stand-in for UnityEngine.SpriteRenderer (Unity engine): draws a sprite with a tint.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public SpriteRenderer()
        {
            this.color = Color.white;
        }

        public Sprite sprite { get; set; }

        public Color color { get; set; }
    }
}
