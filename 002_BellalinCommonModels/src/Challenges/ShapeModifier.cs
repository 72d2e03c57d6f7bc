using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// The wildcard modifier under the name an infinipuzzle challenge uses.
    /// </summary>
    public static class ShapeModifier
    {
        public const ConfigurationModifier ModifierWildcards = ConfigurationModifier.Wildcards;
    }
}
