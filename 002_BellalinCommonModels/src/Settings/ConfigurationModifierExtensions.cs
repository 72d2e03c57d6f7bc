namespace Bellalin.Common.Models.Settings
{
    public static class ConfigurationModifierExtensions
    {
        /// <summary>
        /// Lets callers write modifier.IsProp(); the rule itself lives in
        /// ConfigurationModifierSettings.
        /// </summary>
        public static bool IsProp(this ConfigurationModifier configurationModifier)
        {
            return ConfigurationModifierSettings.IsProp(configurationModifier);
        }
    }
}
