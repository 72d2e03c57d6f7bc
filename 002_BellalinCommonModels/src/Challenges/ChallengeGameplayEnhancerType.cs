namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// None is the zero value, so an unset enhancer type reads as None.
    /// </summary>
    public enum ChallengeGameplayEnhancerType
    {
        None,
        CountdownTimer,
        HorizontalMovesCounter,
        BlockFallInSpeedup
    }
}
