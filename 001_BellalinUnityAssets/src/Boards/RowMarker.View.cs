/*
 * Shows a row marker: OnInitialize fills in its localized label and picks one of two line
 * children, OnSetOpacity mirrors the model's opacity, and OnUpdate removes the object once that
 * opacity reaches zero.
 */
namespace Bellalin.Unity.Assets.Boards {
    using Common.Models.Boards;
    using Bellalin.Unity.Assets.BoardPieces;
    using Bellalin.Unity.Assets.Resources;
    using TMPro;
    using UnityEngine;

    class RowMarkerView : SpatialView<RowMarker> {

        public RowMarkerView() {
        }

        protected override void OnSetOpacity(GameObjectPlus gameObjectPlus) {
            gameObjectPlus.SetOpacity(this.DataContext.Opacity);
        }

        protected override void OnInitialize() {
            base.OnInitialize();
            var label = this.transform.FindChild("Label").GetComponent<TextMeshPro>();
            label.text = Strings.Localize(Common.Models.Resources.StringId.DemarkedRow, this.DataContext.DemarkedRow);

            // Exactly one of Line5 and Line7 is active: Line7 for a marathon, Line5 otherwise.
            this.transform.FindChild("Line5").gameObject.SetActive(!this.DataContext.IsMarathon);
            this.transform.FindChild("Line7").gameObject.SetActive(this.DataContext.IsMarathon);
        }

        protected override void OnUpdate() {
            base.OnUpdate();

            // Zero or negative opacity destroys the whole GameObject.
            if (this.DataContext.Opacity <= 0) {
                Object.Destroy(this.gameObject);
            }
        }
    }
}
