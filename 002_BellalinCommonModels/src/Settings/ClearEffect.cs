namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Pop1Space is the zero value, so it is the default ClearEffect.
    /// </summary>
    public enum ClearEffect
    {
        Pop1Space,
        PausePreviousAndMovingNext,
        Unhighlightable,
    }
}
