/*
 * Tracks a ship guide's visibility, opacity, color masks and a pulsing scale, all advanced by a
 * caller-driven Update. FadeIn shows the guide and starts a tween from 0 to 1 over the fade time
 * whose handler writes Opacity; Update advances that tween and drops it once finished, while
 * CancelFadeIn hides the guide and detaches it early. Separately, Update grows Scale while
 * ShouldPulse is set and shrinks it otherwise, clamped between 1 and 1.5.
 */
using System;
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.BoardPieces
{
    class ShipGuide : IShipGuide
    {
        private readonly float fadeInTime;
        private Tween alphaTween;

        public ShipGuide(float fadeInTime)
        {
            this.fadeInTime = fadeInTime;
            this.Opacity = 1f;
            this.Scale = 1f;
        }

        public bool ShowGuide { get; set; }

        public byte GuideColorMask { get; set; }

        public byte DoubleShotSecondaryGuideColorMask { get; set; }

        public float Opacity { get; set; }

        public bool ShouldPulse { get; set; }

        public float Scale { get; private set; }

        public void FadeIn()
        {
            this.ShowGuide = true;
            // Opacity is zeroed here so the guide starts invisible before the first Update drives
            // the tween.
            this.Opacity = 0;
            this.alphaTween = TweenFactory.Tween(0, 1, this.fadeInTime);
            this.alphaTween.UpdateHandler = value =>
                {
                    this.Opacity = value;
                };
            
            this.GuideColorMask = 255;
            this.DoubleShotSecondaryGuideColorMask = 255;
        }

        public void CancelFadeIn()
        {
            this.ShowGuide = false;
            this.Opacity = 0;
            if (this.alphaTween != null)
            {
                // Detaching the handler keeps a tween that something else still references from
                // writing Opacity after the cancel.
                this.alphaTween.UpdateHandler = null;
                this.alphaTween = null;
            }

            this.GuideColorMask = 255;
            this.DoubleShotSecondaryGuideColorMask = 255;
        }

        public void Update(float elapsedTime)
        {
            if (this.alphaTween != null)
            {
                this.alphaTween.Update(elapsedTime);
                if (this.alphaTween.IsFinished)
                {
                    this.alphaTween.UpdateHandler = null;
                    this.alphaTween = null;
                }
            }

            // Scale moves 8 units per second; at elapsedTime 0.02 a pulse adds 0.16 per frame,
            // giving 1.16, 1.32, 1.48, then 1.64 clamped to 1.5.
            float scaleAmount = this.ShouldPulse ? elapsedTime : -elapsedTime;
            scaleAmount *= 8f;

            this.Scale = Math.Min(1.5f, Math.Max(1f, this.Scale + scaleAmount));
            // Clearing ShouldPulse at the cap turns the pulse into a single rise and fall unless a
            // caller sets it again.
            if (this.Scale >= 1.5f)
            {
                this.ShouldPulse = false;
            }
        }
    }
}
