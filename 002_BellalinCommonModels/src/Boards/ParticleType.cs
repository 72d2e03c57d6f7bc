namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// The kind of a board particle, which picks its view.
    /// </summary>
    public enum ParticleType
    {
        AfterImage,
        Missile,
        Celebration,
        ColorIdentifier,
        Match3,
        Sparkle,
        ShockWaveDust,
        BigLaydownDust
    }
}
