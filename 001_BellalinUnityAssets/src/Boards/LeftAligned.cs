/*
 * Shifts a board view sideways by an amount set by its column count: OnInitialize records the
 * local position and Start adds the offset to its x.
 */
namespace Bellalin.Unity.Assets.Boards {
    using UnityEngine;

    public class LeftAligned : ViewBase<Bellalin.Common.Models.Boards.IBoard> {
        Vector3 startingPosition;

        public LeftAligned() {
            this.IsLeftAligned = true;
        }

        protected bool IsLeftAligned { get; set; }

        public static float GetXOffset(bool isLeftAligned, int numberOfColumns) {
            // Five columns give zero; seven give (7 - 5) * 0.6 / 2 = 0.6, returned as -0.6 when
            // left aligned.
            var xOffset = (numberOfColumns - 5) * 0.6f / 2.0f;
            return isLeftAligned ? -xOffset : xOffset;
        }

        public void Start() {
            if (this.DataContext != null) {
                var p = this.transform.localPosition;
                p.x = this.startingPosition.x + GetXOffset(this.IsLeftAligned, this.DataContext.NumberOfColumns);
                this.transform.localPosition = p;
            }
        }

        protected override void OnInitialize() {
            this.startingPosition = this.transform.localPosition;
        }
    }

}
