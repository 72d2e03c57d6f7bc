/*
 * Animates a simulation board out of view. Entering plays the board-disappear sound. The two
 * tweens handed to the tween-based base state fade the simulation's opacity to zero and slide its
 * Y to -24, both over the same run time.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;
using Bellalin.Common.Models.Tweens.Easings;

namespace Bellalin.Common.Models.Simulations.Animations
{
    class Hide : TweenBasedState
    {
        private Simulation simulation;
        private float runTime;
        private ISoundPlayer soundPlayer;

        public Hide(Simulation simulation, float runTime, ISoundPlayer soundPlayer)
        {
            this.simulation = simulation;
            this.runTime = runTime;
            this.soundPlayer = soundPlayer;
        }

        public override void GCFlush()
        {
            // Base cleanup runs before the simulation reference is dropped; the sound player is
            // kept.
            base.GCFlush();
            simulation = null;
        }

        protected override void OnEnter()
        {
            soundPlayer.Play(SoundEffect.BoardDisappear);
        }

        protected override Tween[] CreateTween()
        {
            var fadeTween = TweenFactory.Tween(simulation.Opacity, 0, runTime);
            // Both tweens start from the current values, so a partly faded or moved board
            // continues from where it is.
            fadeTween.UpdateHandler = value => simulation.Opacity = value;

            var moveTween = TweenFactory.Tween(simulation.Y, -24, runTime);
            moveTween.UpdateHandler = value => simulation.Y = value;

            return new[] { fadeTween, moveTween };
        }
    }
}
