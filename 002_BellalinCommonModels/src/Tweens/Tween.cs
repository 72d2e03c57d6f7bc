using System;

namespace Bellalin.Common.Models.Tweens
{
    /// <summary>
    /// Moves a value from one number to another over a duration, shaped by an easing, after an
    /// optional delay. With Repeats it plays again; with YoYos every other run goes back.
    /// </summary>
    public class Tween
    {
        private readonly float from;
        private readonly float to;
        private readonly float duration;
        private readonly Func<float, float> easing;
        private float time;
        private int runsDone;
        private bool started;

        public Tween(float from, float to, float duration, Func<float, float> easing)
        {
            this.from = from;
            this.to = to;
            this.duration = duration;
            this.easing = easing;
        }

        public float PreDelay { get; set; }

        public Repeat Repeats { get; set; }

        public bool YoYos { get; set; }

        public bool IsFinished { get; private set; }

        public Action<float> UpdateHandler { get; set; }

        public Action StartededHandler { get; set; }

        public Action FinishedHandler { get; set; }

        public void Update(float elapsedTime)
        {
            // A finished tween does nothing more, so FinishedHandler fires only once.
            if (IsFinished)
            {
                return;
            }

            if (PreDelay > 0f)
            {
                PreDelay -= elapsedTime;
                if (PreDelay > 0f)
                {
                    return;
                }

                // Overshoot carries into the run: PreDelay 0.1 and a 0.25 step leave 0.15 of play.
                elapsedTime = -PreDelay;
                PreDelay = 0f;
            }

            if (!started)
            {
                started = true;
                if (StartededHandler != null)
                {
                    StartededHandler();
                }
            }

            time += elapsedTime;
            while (time >= duration && !IsFinished)
            {
                // Null Repeats means a single run.
                int repeats = Repeats != null ? Repeats.Count : 0;
                if (runsDone < repeats)
                {
                    runsDone++;
                    // One step can span several runs. With duration 1, two repeats and a 2.5 step,
                    // runsDone becomes 2 and time 0.5. A zero duration spends every repeat in one
                    // call.
                    time = duration > 0f ? time - duration : 0f;
                }
                else
                {
                    // Time is clamped so the last value is exactly the end of the run.
                    time = duration;
                    IsFinished = true;
                }
            }

            float progress = duration > 0f ? time / duration : 1f;
            // Odd runs go backward, so a yoyo with one repeat ends at from.
            if (YoYos && runsDone % 2 == 1)
            {
                progress = 1f - progress;
            }

            float value = from + ((to - from) * easing(progress));
            if (UpdateHandler != null)
            {
                UpdateHandler(value);
            }

            if (IsFinished && FinishedHandler != null)
            {
                FinishedHandler();
            }
        }
    }
}
