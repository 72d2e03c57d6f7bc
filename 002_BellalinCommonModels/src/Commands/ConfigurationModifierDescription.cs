using System.Collections.Generic;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// Names the modifiers that are on: one by its own string, two or three joined by the union
    /// strings; more than three nest the rest into the third place.
    /// </summary>
    public class ConfigurationModifierDescription : IStringDescription
    {
        public static readonly ConfigurationModifier[] ModifiersToUse =
        {
            ConfigurationModifier.ShotBlockers,
            ConfigurationModifier.FloatingBlockers,
            ConfigurationModifier.Wildcards,
            ConfigurationModifier.RepeatedColorLock,
            ConfigurationModifier.Sprouts,
            ConfigurationModifier.StaggeredBlockLock,
            ConfigurationModifier.RowShift,
            ConfigurationModifier.DoubleShot,
            ConfigurationModifier.ColumnFlip,
            ConfigurationModifier.SecondShotPassThrough,
            ConfigurationModifier.NoRepeatedColumns3
        };

        public ConfigurationModifierDescription(ConfigurationModifierSettings configurationModifierSettings)
            : this(GetEnabledModifiers(configurationModifierSettings))
        {
        }

        private ConfigurationModifierDescription(List<ConfigurationModifier> modifiers)
        {
            switch (modifiers.Count)
            {
                case 0:
                    this.StringId = StringId.Empty;
                    this.Arguments = new object[0];
                    break;
                case 1:
                    this.StringId = GetDisplayString(modifiers[0]);
                    this.Arguments = new object[0];
                    break;
                case 2:
                    this.StringId = StringId.ConfigurationModifier2Union;
                    this.Arguments = new object[] { GetDisplayString(modifiers[0]), GetDisplayString(modifiers[1]) };
                    break;
                case 3:
                    this.StringId = StringId.ConfigurationModifier3Union;
                    this.Arguments = new object[] { GetDisplayString(modifiers[0]), GetDisplayString(modifiers[1]), GetDisplayString(modifiers[2]) };
                    break;
                default:
                    this.StringId = StringId.ConfigurationModifier3Union;
                    this.Arguments = new object[] { GetDisplayString(modifiers[0]), GetDisplayString(modifiers[1]), new ConfigurationModifierDescription(modifiers.GetRange(2, modifiers.Count - 2)) };
                    break;
            }
        }

        public StringId StringId { get; private set; }

        public object[] Arguments { get; private set; }

        /// <summary>
        /// Set when the modifiers changed, so whoever shows the text knows to refresh it.
        /// </summary>
        public bool IsDirty { get; set; }

        public static StringId GetDisplayString(ConfigurationModifier modifier)
        {
            switch (modifier)
            {
                case ConfigurationModifier.ColumnFlip: return StringId.ConfigurationModifierColumnFlip;
                case ConfigurationModifier.DoubleShot: return StringId.ConfigurationModifierDoubleShot;
                case ConfigurationModifier.FloatingBlockers: return StringId.ConfigurationModifierTogglingBlockers;
                case ConfigurationModifier.NoRepeatedColumns3: return StringId.ConfigurationModifierNoRepeatedColumns3;
                case ConfigurationModifier.RepeatedColorLock: return StringId.ConfigurationModifierRepeatedColorLock;
                case ConfigurationModifier.RowShift: return StringId.ConfigurationModifierRowShift;
                case ConfigurationModifier.SecondShotPassThrough: return StringId.ConfigurationModifierSecondShotPassThrough;
                case ConfigurationModifier.ShotBlockers: return StringId.ConfigurationModifierShotBlockers;
                case ConfigurationModifier.Sprouts: return StringId.ConfigurationModifierSprouts;
                case ConfigurationModifier.StaggeredBlockLock: return StringId.ConfigurationModifierStaggeredBlockLock;
                case ConfigurationModifier.Wildcards: return StringId.ConfigurationModifierWildcards;
                default: return StringId.Null;
            }
        }

        private static List<ConfigurationModifier> GetEnabledModifiers(ConfigurationModifierSettings configurationModifierSettings)
        {
            List<ConfigurationModifier> modifiers = new List<ConfigurationModifier>();
            for (int i = 0; i < ModifiersToUse.Length; i++)
            {
                if (configurationModifierSettings.HasModifierEnabled(ModifiersToUse[i]))
                {
                    modifiers.Add(ModifiersToUse[i]);
                }
            }

            return modifiers;
        }
    }
}
