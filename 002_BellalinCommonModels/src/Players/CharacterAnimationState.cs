namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// Idle is 0, so a default value of this type is Idle.
    /// </summary>
    public enum CharacterAnimationState
    {
        Idle,
        Active,
        JustShot
    }
}
