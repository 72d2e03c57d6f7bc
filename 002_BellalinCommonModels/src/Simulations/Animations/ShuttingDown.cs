/*
 * Takes a simulation off the board. On entry it moves the simulation to WaitingToLeave, raises its
 * defeat if it was not already Defeated, and plays the disappear sound. Two tweens then run
 * together over runTime, fading opacity to 0 and moving Y to -24. The simulation is marked removed
 * when the fade finishes.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.Simulations.Animations
{
    internal class ShuttingDown : TweenBasedState
    {
        private Simulation simulation;
        private float runTime;
        private ISoundPlayer soundPlayer;

        public ShuttingDown(Simulation simulation, float runTime, ISoundPlayer soundPlayer)
        {
            this.simulation = simulation;
            this.runTime = runTime;
            this.soundPlayer = soundPlayer;
        }

        public override void GCFlush()
        {
            base.GCFlush();

            simulation = null;
        }

        protected override void OnEnter()
        {
            // The previous state is read before it is overwritten so the defeat check sees it.
            SimulationState simulationState = simulation.SimulationState;
            simulation.SimulationState = SimulationState.WaitingToLeave;

            if (simulationState != SimulationState.Defeated)
            {
                simulation.RaiseDefeated();
            }

            soundPlayer.Play(SoundEffect.BoardDisappear);
        }

        protected override Tween[] CreateTween()
        {
            Tween[] tweens = new Tween[2];

            // Both tweens start from the opacity and Y the simulation has when the tweens are
            // created.
            Tween spentTween = TweenFactory.Tween(simulation.Opacity, 0, runTime);
            spentTween.UpdateHandler = value => simulation.Opacity = value;
            spentTween.FinishedHandler = () => simulation.MarkAsRemoved();

            tweens[0] = spentTween;

            Tween yTween = TweenFactory.Tween(simulation.Y, -24, runTime);
            yTween.UpdateHandler = value => simulation.Y = value;

            tweens[1] = yTween;

            return tweens;
        }
    }
}
