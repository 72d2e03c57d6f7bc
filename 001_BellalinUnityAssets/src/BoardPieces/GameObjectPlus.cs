namespace Bellalin.Unity.Assets.BoardPieces
{
    using TMPro;
    using UnityEngine;

    /// <summary>
    /// A game object with the renderers of its whole tree, so they fade together.
    /// </summary>
    public class GameObjectPlus
    {
        public GameObjectPlus(GameObject gameObject)
        {
            this.GameObject = gameObject;
        }

        public GameObject GameObject { get; private set; }

        public void SetOpacity(float opacity)
        {
            SetOpacity(this.GameObject.transform, opacity);
        }

        /// <summary>
        /// Only the alpha channel changes, so each renderer keeps its own RGB. It walks this node
        /// and every descendant, and the recursion goes as deep as the hierarchy.
        /// </summary>
        private static void SetOpacity(Transform transform, float opacity)
        {
            var sprite = transform.GetComponent<SpriteRenderer>();
            if (sprite != null)
            {
                var color = sprite.color;
                color.a = opacity;
                sprite.color = color;
            }

            // This is not an else branch, so a node that holds both a sprite and a TMP text fades
            // both.
            var text = transform.GetComponent<TMP_Text>();
            if (text != null)
            {
                var color = text.color;
                color.a = opacity;
                text.color = color;
            }

            for (int i = 0; i < transform.childCount; i++)
            {
                SetOpacity(transform.GetChild(i), opacity);
            }
        }
    }
}
