/*
 * Fades a value from fadeFrom to fadeTo over runTime seconds, starting after delayTime. A single
 * tween hands each value to the caller's opacityUpdate callback.
 */
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;
using System;

namespace Bellalin.Common.Models.Simulations.Animations
{
    public class MessageFading : TweenBasedState
    {
        private Action<float> opacityUpdate;

        private float fadeFrom;
        private float fadeTo;
        private float delayTime;
        private float runTime;

        public MessageFading(float fadeFrom, float fadeTo, Action<float> opacityUpdate, float delayTime, float runTime)
        {
            this.fadeFrom = fadeFrom;
            this.fadeTo = fadeTo;
            this.opacityUpdate = opacityUpdate;
            this.delayTime = delayTime;
            this.runTime = runTime;
        }

        /// <summary>
        /// Releases the callback after the base flush so the state stops referencing whatever the
        /// callback captured.
        /// </summary>
        public override void GCFlush()
        {
            base.GCFlush();

            opacityUpdate = null;
        }

        protected override Tween[] CreateTween()
        {
            Tween tween = TweenFactory.Tween(fadeFrom, fadeTo, runTime);
            tween.PreDelay = delayTime;
            // The handler reads the opacityUpdate field on every call instead of capturing the
            // delegate once.
            tween.UpdateHandler = (value) => opacityUpdate(value);

            return new[] { tween };
        }
    }
}
