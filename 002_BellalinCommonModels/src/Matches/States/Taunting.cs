namespace Bellalin.Common.Models.Matches.States
{
    using Bellalin.Common.Models.States;
    using Sounds;
    using Tweens;
    using Tweens.Easings;

    /// <summary>
    /// State where the winner has celebrated and the screen shows up and slides off.
    /// </summary>
    internal class Taunting : TweenBasedState
    {
        /// <summary>
        /// Ten units offscreen; the sign comes from which side the winner is aligned to.
        /// </summary>
        private const int DefaultXOffScreen = 10;
        private Winner winner;
        private ISoundPlayer soundPlayer;

        /// <summary>
        /// Creates a new Taunting state with the given winner.
        /// </summary>
        /// <param name="winner">The winner.</param>
        /// <param name="soundPlayer">The sound player</param>
        public Taunting(Winner winner, ISoundPlayer soundPlayer)
        {
            this.winner = winner;
            this.soundPlayer = soundPlayer;
        }

        /// <summary>
        /// Flushes any owned data for garbage collection.
        /// </summary>
        public override void GCFlush()
        {
            base.GCFlush();
            this.winner = null;
        }

        // Creates tweens for sliding in, taunting, and sliding out.
        protected override Tween[] CreateTween()
        {
            var tweens = new Tween[3];

            var offScreen = this.winner.IsLeftAligned ? -DefaultXOffScreen : DefaultXOffScreen;
            // The offset is set before the slide-in runs, so the winner never shows at 0 for a
            // frame.
            this.winner.XOffset = offScreen;

            // Slide in.
            var slideIn = TweenFactory.Tween(offScreen, 0, 0.5f, ElasticEasing.BackOut);
            slideIn.UpdateHandler = value => this.winner.XOffset = value;

            tweens[0] = slideIn;

            // Taunt.
            Tween taunt = TweenFactory.Tween(0, 0.5f, 0.050f);
            taunt.PreDelay = 0.5f;
            taunt.Repeats = new Repeat(9);
            taunt.YoYos = true;
            // Both sounds play once when the taunt starts, not on each repeat.
            taunt.StartededHandler = () =>
            {
                this.soundPlayer.Play(SoundEffect.MatchPoint);
                this.soundPlayer.Play(this.winner.TauntSound);
            };
            taunt.UpdateHandler = value => this.winner.YOffset = value;

            tweens[1] = taunt;

            // Slide out.
            Tween slideOut = TweenFactory.Tween(0, offScreen, 0.5f, ElasticEasing.BackIn);
            // The slide-out waits 2 seconds and ends by hiding the winner, which is the only place
            // the taunt itself clears IsVisible.
            slideOut.PreDelay = 2;
            slideOut.UpdateHandler = value => this.winner.XOffset = value;
            slideOut.FinishedHandler = () => this.winner.IsVisible = false;
            tweens[2] = slideOut;

            return tweens;
        }
    }
}
