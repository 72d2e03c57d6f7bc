// Stand-in for UnityEngine.UI.Image (Unity UI): shows a sprite at a size.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Image()
        {
            this.color = Color.white;
        }

        public Sprite sprite { get; set; }

        public Color color { get; set; }

        public Vector2 sizeDelta { get; set; }

        /// <summary>Takes the sprite's own pixel size.</summary>
        public void SetNativeSize()
        {
            if( this.sprite != null )
            {
                this.sizeDelta = new Vector2( this.sprite.rect.width, this.sprite.rect.height );
            }
        }
    }
}
