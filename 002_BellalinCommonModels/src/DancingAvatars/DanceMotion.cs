/*
 * Base dance that leaves every body part at rest: zero position and rotation offsets, a hand scale
 * of 1 and the standard hand type. Subclasses override only the parts that move and keep these
 * defaults for the rest.
 */
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars
{
	class DanceMotion
	{
		/// <summary>
		/// Hook for a subclass to compute per-frame values once; the base does nothing. A subclass
		/// whose getters read cached values needs this called with the same totalTime before its
		/// getters.
		/// </summary>
		public virtual void SetLocals(float totalTime)
		{
		}

		public virtual Vector2 GetBasePositionOffset(float totalTime) { return Vector2.Zero; }
		public virtual float GetBaseRotationOffset(float totalTime) { return 0; }

		public virtual Vector2 GetTorsoPositionOffset(float totalTime) { return Vector2.Zero; }
		public virtual float GetTorsoRotationOffset(float totalTime) { return 0; }

		public virtual Vector2 GetHeadPositionOffset(float totalTime) { return Vector2.Zero; }
		public virtual float GetHeadRotationOffset(float totalTime) { return 0; }

		public virtual Vector2 GetLeftFootPositionOffset(float totalTime) { return Vector2.Zero; }
		public virtual float GetLeftFootRotationOffset(float totalTime) { return 0; }

		public virtual Vector2 GetRightFootPositionOffset(float totalTime) { return Vector2.Zero; }
		public virtual float GetRightFootRotationOffset(float totalTime) { return 0; }

		public virtual Vector2 GetLeftHandPositionOffset(float totalTime) { return Vector2.Zero; }
		public virtual float GetLeftHandRotationOffset(float totalTime) { return 0; }
		/// <summary>
		/// Scale multipliers default to 1, not 0, so a hand that is not overridden keeps its size.
		/// </summary>
		public virtual float GetLeftHandScaleMultiplier(float totalTime) { return 1; }

		public virtual Vector2 GetRightHandPositionOffset(float totalTime) { return Vector2.Zero; }
		public virtual float GetRightHandRotationOffset(float totalTime) { return 0; }
		public virtual float GetRightHandScaleMultiplier(float totalTime) { return 1; }

		public virtual HandType GetLeftHandType(float totalTime) { return HandType.Standard; }

		public virtual HandType GetRightHandType(float totalTime) { return HandType.Standard; }
	}
}
