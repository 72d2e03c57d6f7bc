/*
 * Base for states driven by a set of tweens. Enter builds the tweens through CreateTween and then
 * calls OnEnter. Each Update advances every tween, sets IsComplete once all of them are finished,
 * calls OnUpdate, and uses up the frame's time. Calling Update before Enter, or after Reset or
 * GCFlush has cleared the tweens, throws, because the tween array is null.
 */
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.States
{
    public abstract class TweenBasedState : IState
    {
        private Tween[] tweens;

        public bool IsComplete { get; private set; }
        public bool SkipFlush { get; set; }

        public virtual void GCFlush()
        {
            this.tweens = null;
        }

        public void Enter()
        {
            this.tweens = CreateTween();
            OnEnter();
        }

        public void Update(ref float elapsedTime)
        {
            for (int i = 0; i < this.tweens.Length; i++)
            {
                Tween tween = this.tweens[i];
                tween.Update(elapsedTime);
            }

            this.IsComplete = CalculateIsComplete();
            OnUpdate(elapsedTime);

            // Writes 0 back through the ref parameter, so the caller sees that none of this
            // frame's time is left.
            elapsedTime = 0f;
        }

        protected abstract Tween[] CreateTween();

        /// <summary>
        /// Subclasses call this from their own Reset, before Enter builds new tweens.
        /// </summary>
        protected virtual void Reset()
        {
            this.tweens = null;
            this.IsComplete = false;
        }


        protected virtual void OnEnter()
        {
        }

        protected virtual void OnUpdate(float elapsedTime)
        {
        }

        private bool CalculateIsComplete()
        {
            bool allTweensAreFinished = true;
            // An empty tween array counts as finished.
            for (int t = 0; t < this.tweens.Length; t++)
            {
                if (!this.tweens[t].IsFinished)
                {
                    allTweensAreFinished = false;
                    break;
                }
            }

            return allTweensAreFinished;
        }
    }
}
