using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars
{
    /// <summary>
    /// Blends from the previous motion to the current one between TransitionStartTime and
    /// TransitionEndTime; the previous motion is dropped once the blend has ended.
    /// </summary>
    class DanceMotionMixer : DanceMotion
    {
        /// <summary>
        /// Runs from 0 (all previous) to 1 (all current). SetLocals sets it, and the Get methods
        /// use the value from the last SetLocals call, not the time they are given.
        /// </summary>
        private float weight;

        public DanceMotionMixer(DanceMotionType danceMotionType)
        {
            // The pool hands out one shared instance per type, so several mixers can hold the same
            // motion object.
            this.CurrentDanceMotion = DanceMotionPool.GetDanceMotion(danceMotionType);
        }

        public DanceMotion CurrentDanceMotion { get; set; }

        public DanceMotion PreviousDanceMotion { get; set; }

        public float TransitionStartTime { get; set; }

        public float TransitionEndTime { get; set; }

        public void Update(float totalTime)
        {
            // The previous motion is dropped only once the end time is reached. Until then,
            // Previous keeps returning it.
            if (this.PreviousDanceMotion != null && totalTime >= this.TransitionEndTime)
            {
                this.PreviousDanceMotion = null;
            }
        }

        public override void SetLocals(float totalTime)
        {
            float duration = this.TransitionEndTime - this.TransitionStartTime;
            // A zero or negative duration gives weight 1, which jumps straight to the current
            // motion and avoids dividing by zero. With start 2 and end 4, time 3 gives 0.5, time 5
            // is clamped to 1 and time 1 to 0.
            this.weight = duration > 0 ? Math.Max(0f, Math.Min(1f, (totalTime - this.TransitionStartTime) / duration)) : 1f;
            // Both motions get their locals set, because the blend reads from both.
            this.CurrentDanceMotion.SetLocals(totalTime);
            if (this.PreviousDanceMotion != null)
            {
                this.PreviousDanceMotion.SetLocals(totalTime);
            }
        }

        /// <summary>
        /// Every part is mixed by the same weight, so the whole body moves through the blend
        /// together.
        /// </summary>
        public override Vector2 GetBasePositionOffset(float totalTime) { return this.Mix(this.Previous.GetBasePositionOffset(totalTime), this.CurrentDanceMotion.GetBasePositionOffset(totalTime)); }
        public override float GetBaseRotationOffset(float totalTime) { return this.Mix(this.Previous.GetBaseRotationOffset(totalTime), this.CurrentDanceMotion.GetBaseRotationOffset(totalTime)); }

        public override Vector2 GetTorsoPositionOffset(float totalTime) { return this.Mix(this.Previous.GetTorsoPositionOffset(totalTime), this.CurrentDanceMotion.GetTorsoPositionOffset(totalTime)); }
        public override float GetTorsoRotationOffset(float totalTime) { return this.Mix(this.Previous.GetTorsoRotationOffset(totalTime), this.CurrentDanceMotion.GetTorsoRotationOffset(totalTime)); }

        public override Vector2 GetHeadPositionOffset(float totalTime) { return this.Mix(this.Previous.GetHeadPositionOffset(totalTime), this.CurrentDanceMotion.GetHeadPositionOffset(totalTime)); }
        public override float GetHeadRotationOffset(float totalTime) { return this.Mix(this.Previous.GetHeadRotationOffset(totalTime), this.CurrentDanceMotion.GetHeadRotationOffset(totalTime)); }

        public override Vector2 GetLeftFootPositionOffset(float totalTime) { return this.Mix(this.Previous.GetLeftFootPositionOffset(totalTime), this.CurrentDanceMotion.GetLeftFootPositionOffset(totalTime)); }
        public override float GetLeftFootRotationOffset(float totalTime) { return this.Mix(this.Previous.GetLeftFootRotationOffset(totalTime), this.CurrentDanceMotion.GetLeftFootRotationOffset(totalTime)); }

        public override Vector2 GetRightFootPositionOffset(float totalTime) { return this.Mix(this.Previous.GetRightFootPositionOffset(totalTime), this.CurrentDanceMotion.GetRightFootPositionOffset(totalTime)); }
        public override float GetRightFootRotationOffset(float totalTime) { return this.Mix(this.Previous.GetRightFootRotationOffset(totalTime), this.CurrentDanceMotion.GetRightFootRotationOffset(totalTime)); }

        public override Vector2 GetLeftHandPositionOffset(float totalTime) { return this.Mix(this.Previous.GetLeftHandPositionOffset(totalTime), this.CurrentDanceMotion.GetLeftHandPositionOffset(totalTime)); }
        public override float GetLeftHandRotationOffset(float totalTime) { return this.Mix(this.Previous.GetLeftHandRotationOffset(totalTime), this.CurrentDanceMotion.GetLeftHandRotationOffset(totalTime)); }
        public override float GetLeftHandScaleMultiplier(float totalTime) { return this.Mix(this.Previous.GetLeftHandScaleMultiplier(totalTime), this.CurrentDanceMotion.GetLeftHandScaleMultiplier(totalTime)); }

        public override Vector2 GetRightHandPositionOffset(float totalTime) { return this.Mix(this.Previous.GetRightHandPositionOffset(totalTime), this.CurrentDanceMotion.GetRightHandPositionOffset(totalTime)); }
        public override float GetRightHandRotationOffset(float totalTime) { return this.Mix(this.Previous.GetRightHandRotationOffset(totalTime), this.CurrentDanceMotion.GetRightHandRotationOffset(totalTime)); }
        public override float GetRightHandScaleMultiplier(float totalTime) { return this.Mix(this.Previous.GetRightHandScaleMultiplier(totalTime), this.CurrentDanceMotion.GetRightHandScaleMultiplier(totalTime)); }

        /// <summary>
        /// A hand switches its drawing halfway through the blend.
        /// </summary>
        public override HandType GetLeftHandType(float totalTime) { return this.weight < 0.5f ? this.Previous.GetLeftHandType(totalTime) : this.CurrentDanceMotion.GetLeftHandType(totalTime); }

        public override HandType GetRightHandType(float totalTime) { return this.weight < 0.5f ? this.Previous.GetRightHandType(totalTime) : this.CurrentDanceMotion.GetRightHandType(totalTime); }

        /// <summary>
        /// Falls back to the current motion, so the blends need no null checks. Mixing the current
        /// motion with itself gives its own values at any weight.
        /// </summary>
        private DanceMotion Previous
        {
            get { return this.PreviousDanceMotion ?? this.CurrentDanceMotion; }
        }

        /// <summary>
        /// Linear blend: from 10 to 20 at weight 0.25 gives 12.5. Rotations are mixed the same way,
        /// as plain numbers.
        /// </summary>
        private float Mix(float from, float to)
        {
            return from + (to - from) * this.weight;
        }

        private Vector2 Mix(Vector2 from, Vector2 to)
        {
            // The same linear blend, applied to each component.
            return from * (1f - this.weight) + to * this.weight;
        }
    }
}
