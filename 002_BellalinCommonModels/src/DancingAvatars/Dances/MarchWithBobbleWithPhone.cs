/*
 * Adds a torso rotation sway of 0.03 times cos(totalTime * 10), the same rate as the march, on top
 * of the phone march.
 */
using System;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
	class MarchWithBobbleWithPhone : MarchStandardWithPhone
	{
		const float BobbleAmplitude = 0.03f;

		public MarchWithBobbleWithPhone(EmotionType emotion)
			: base(emotion)
		{
		}

		public override float GetTorsoRotationOffset(float totalTime)
		{
			return BobbleAmplitude * (float)Math.Cos(totalTime * 10);
		}
	}
}
