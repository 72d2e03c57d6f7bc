/*
 * Swaps in wider sprites for seven-column boards: Start replaces this object's sprite with
 * WideSprite and, when a child exists, the first child's sprite with WideSpriteForChild.
 */
namespace Bellalin.Unity.Assets.Boards {
    using UnityEngine;

    public class StretchToFill : ViewBase<Bellalin.Common.Models.Boards.IBoard> {
        
        public Sprite WideSprite;
        public Sprite WideSpriteForChild;

        public StretchToFill() {
        }

        public void Start() {
            if (this.DataContext != null) {
                // Any other column count, or no DataContext, leaves the sprites as set on the
                // object.
                if(this.DataContext.NumberOfColumns == 7) {
                    this.transform.GetComponent<SpriteRenderer>().sprite = this.WideSprite;
                    if(this.transform.childCount > 0) {
                        this.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = this.WideSpriteForChild;
                    }
                }
            }
        }

        protected override void OnInitialize() {
        }
    }
}
