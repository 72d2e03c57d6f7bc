/*
 * A marching dance in which the right hand holds a phone whose hand type follows the emotion,
 * while the hands, feet and torso sway on cosine waves.
 */
using System;

using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
	class MarchStandardWithPhone : DanceMotion
	{
		const float HandAmplitude = 0.04f;
		const float FootAmplitude = 0.05f;
		const float TorsoAmplitude = 0.01f;
		protected const float Speed = 10;

		readonly EmotionType emotion;
		float cosCache;

		public MarchStandardWithPhone(EmotionType emotion)
		{
			this.emotion = emotion;
		}

		public override HandType GetRightHandType(float totalTime)
		{
			switch (this.emotion)
			{
				case EmotionType.Happy:
					return HandType.HappyPhone;
				case EmotionType.Upset:
					return HandType.UnhappyPhone;
				default:
					return base.GetRightHandType(totalTime);
			}
		}

		/// <summary>
		/// Caches cos(totalTime * 10) for the hand and foot getters, which ignore their own
		/// totalTime; it must be called first each frame.
		/// </summary>
		public override void SetLocals(float totalTime)
		{
			this.cosCache = (float)Math.Cos(totalTime * Speed);
		}

		/// <summary>
		/// At totalTime 0 the cosine is 1, giving the left hand 0.04 and the right hand 0.5 - 0.04
		/// = 0.46, so the hands move opposite each other around different heights.
		/// </summary>
		public override Vector2 GetLeftHandPositionOffset(float totalTime) { return new Vector2(0, HandAmplitude * this.cosCache); }
		public override Vector2 GetRightHandPositionOffset(float totalTime) { return new Vector2(0, 0.5f + (-HandAmplitude * this.cosCache)); }

		/// <summary>
		/// Math.Max clamps at 0, so each foot rises only during its half of the cycle: a cosine of
		/// 1 lifts the right foot 0.05 and leaves the left at 0.
		/// </summary>
		public override Vector2 GetLeftFootPositionOffset(float totalTime) { return new Vector2(0, Math.Max(0, -FootAmplitude * this.cosCache)); }
		public override Vector2 GetRightFootPositionOffset(float totalTime) { return new Vector2(0, Math.Max(0, FootAmplitude * this.cosCache)); }

		public override Vector2 GetTorsoPositionOffset(float totalTime)
		{
			// Uses double the speed and its own cosine, so the torso bobs twice per step cycle.
			return new Vector2(0, TorsoAmplitude * (float)Math.Cos(totalTime * Speed * 2));
		}
	}
}
