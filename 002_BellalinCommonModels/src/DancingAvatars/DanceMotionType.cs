namespace Bellalin.Common.Models.DancingAvatars
{
    /// <summary>
    /// Only the four Sausage types have a motion of their own in the pool; the rest fall back to
    /// the base motion.
    /// </summary>
    public enum DanceMotionType
    {
        MarchStandard,
        MarchWithBobble,
        SausageMarchStandardHappy,
        SausageMarchWithBobbleHappy,
        SausageMarchStandardUpset,
        SausageMarchWithBobbleUpset,
        Hop,
        BigHop,
        Clap,
        ButterchurnDance,
        RaiseDaRoof,
        SeaQueenSwim,
        HappyDance2,
        HappyDance3,
        LoseSad,
        LoseLose,
    }
}
