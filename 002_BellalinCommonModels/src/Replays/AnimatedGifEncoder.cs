namespace Bellalin.Common.Models.Replays
{
    /// <summary>
    /// Encodes the frames of a replay as an animated image.
    /// </summary>
    public sealed class AnimatedGifEncoder
    {
    }
}
