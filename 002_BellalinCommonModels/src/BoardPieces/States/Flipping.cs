/*
 * A tween state that flips a Block about its Y axis in two halves of 0.125 s each. The first half
 * turns it edge-on (StartingYRotation + 90) and then sets IsHidden. The second half continues to
 * +180 when hiding, or returns to the start when showing. Starts are staggered by 0.05 s per unit
 * of column plus row, which produces a diagonal wave. Reset must come before Enter, because
 * CreateTween reads the block.
 */
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.BoardPieces.States
{
    class Flipping : TweenBasedState
    {
        private static readonly float TimeToFlip = 0.125f;

        private Block block;
        private bool isHiding;

        public override void GCFlush()
        {
            base.GCFlush();
            this.block = null;
        }

        public void Reset (Block block, bool isHiding)
        {
            base.Reset();
            this.block = block;
            this.isHiding = isHiding;
        }

        protected override Tween[] CreateTween ()
        {
            Tween[] tweens = new Tween[2];

            // For example, column 2 and row 3 give a 0.25 s delay.
            float delay = (block.Column + block.Row) * 0.05f;

            Tween firstHalfOfSpin = TweenFactory.Tween(block.YRotation, block.StartingYRotation + 90f, TimeToFlip);
            firstHalfOfSpin.PreDelay = delay;
            firstHalfOfSpin.UpdateHandler = value => block.YRotation = value;
            // Visibility switches while the block is edge-on, so the switch is not visible.
            firstHalfOfSpin.FinishedHandler = () => block.IsHidden = this.isHiding;
            tweens[0] = firstHalfOfSpin;

            float finalYRotation = block.StartingYRotation + (this.isHiding?180:0);
            Tween secondHalfOfSpin = TweenFactory.Tween(block.StartingYRotation + 90f, finalYRotation, TimeToFlip);
            // The second half starts exactly when the first half ends.
            secondHalfOfSpin.PreDelay = delay + TimeToFlip;
            secondHalfOfSpin.UpdateHandler = value => block.YRotation = value;
            tweens[1] = secondHalfOfSpin;

            return tweens;
        }
    }
}
