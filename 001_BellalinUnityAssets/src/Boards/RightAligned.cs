/*
 * Same column-based shift as LeftAligned, but toward positive x.
 */
namespace Bellalin.Unity.Assets.Boards {
    public class RightAligned : LeftAligned {
        public RightAligned() {
            this.IsLeftAligned = false;
        }
    }
}
