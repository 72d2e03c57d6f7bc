namespace Bellalin.Common.Models.DancingAvatars
{
    /// <summary>
    /// Neutral is the default value 0. The pool passes only Happy and Upset.
    /// </summary>
    public enum EmotionType
    {
        Neutral,
        Happy,
        Upset,
    }
}
