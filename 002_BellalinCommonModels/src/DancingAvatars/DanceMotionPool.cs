using System.Collections.Generic;
using Bellalin.Common.Models.DancingAvatars.Dances;

namespace Bellalin.Common.Models.DancingAvatars
{
    /// <summary>
    /// One shared motion per dance type, made on first use. Types without a motion of their own
    /// keep the neutral pose of the base motion.
    /// </summary>
    static class DanceMotionPool
    {
        /// <summary>
        /// Entries are never removed. A motion is built on the first request for its type and
        /// reused afterwards.
        /// </summary>
        private static readonly Dictionary<DanceMotionType, DanceMotion> motions = new Dictionary<DanceMotionType, DanceMotion>();

        public static DanceMotion GetDanceMotion(DanceMotionType danceMotionType)
        {
            DanceMotion motion;
            if (!motions.TryGetValue(danceMotionType, out motion))
            {
                motion = CreateDanceMotion(danceMotionType);
                motions[danceMotionType] = motion;
            }

            return motion;
        }

        private static DanceMotion CreateDanceMotion(DanceMotionType danceMotionType)
        {
            switch (danceMotionType)
            {
                case DanceMotionType.SausageMarchStandardHappy:
                    return new MarchStandardWithPhone(EmotionType.Happy);
                case DanceMotionType.SausageMarchStandardUpset:
                    return new MarchStandardWithPhone(EmotionType.Upset);
                case DanceMotionType.SausageMarchWithBobbleHappy:
                    return new MarchWithBobbleWithPhone(EmotionType.Happy);
                case DanceMotionType.SausageMarchWithBobbleUpset:
                    return new MarchWithBobbleWithPhone(EmotionType.Upset);
                // Every other type, such as MarchStandard or Hop, gets a plain DanceMotion with
                // the neutral pose. That instance is cached like the others.
                default:
                    return new DanceMotion();
            }
        }
    }
}
