namespace Bellalin.Common.Models.Resources
{
    /// <summary>
    /// None is the zero value, so an unset IconId reads as None.
    /// </summary>
    public enum IconId
    {
        None,
        DrillDown,
        UpsellStory,
        UpsellArcade,
        UpsellModifiers,
        UpsellExtras,
        UpsellCharacters,
        UpsellNoLimit
    }
}
