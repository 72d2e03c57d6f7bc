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
        /// <summary>
        /// This order fixes the order of the description: the first two enabled modifiers fill the
        /// first two places. A modifier missing here is never described, even when enabled.
        /// </summary>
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

        private readonly ConfigurationModifierSettings configurationModifierSettings;
        private readonly List<ConfigurationModifier> modifiers;

        /// <summary>
        /// Describes the modifiers that are on in the settings at the time it is read.
        /// </summary>
        public ConfigurationModifierDescription(ConfigurationModifierSettings configurationModifierSettings)
        {
            this.configurationModifierSettings = configurationModifierSettings;
        }

        /// <summary>
        /// Used only for the nested description of the third and later modifiers. With no settings,
        /// GetModifiers returns this list as given.
        /// </summary>
        private ConfigurationModifierDescription(List<ConfigurationModifier> modifiers)
        {
            this.modifiers = modifiers;
        }

        public StringId StringId
        {
            get
            {
                List<ConfigurationModifier> enabled = this.GetModifiers();
                // Three or more modifiers all use the three-place union. With four or more, the
                // third argument is itself a description, so the tail expands recursively.
                switch (enabled.Count)
                {
                    case 0:
                        return StringId.Empty;
                    case 1:
                        // A single modifier needs no union string, and Arguments gives an empty
                        // array for it.
                        return GetDisplayString(enabled[0]);
                    case 2:
                        return StringId.ConfigurationModifier2Union;
                    default:
                        return StringId.ConfigurationModifier3Union;
                }
            }
        }

        public object[] Arguments
        {
            get
            {
                List<ConfigurationModifier> enabled = this.GetModifiers();
                switch (enabled.Count)
                {
                    case 0:
                    case 1:
                        return new object[0];
                    case 2:
                        return new object[] { GetDisplayString(enabled[0]), GetDisplayString(enabled[1]) };
                    case 3:
                        return new object[] { GetDisplayString(enabled[0]), GetDisplayString(enabled[1]), GetDisplayString(enabled[2]) };
                    default:
                        // GetRange copies the tail, so the nested description holds its own fixed
                        // list. Five enabled, A to E: A, B, then a nested C, D and a further
                        // nested E.
                        return new object[] { GetDisplayString(enabled[0]), GetDisplayString(enabled[1]), new ConfigurationModifierDescription(enabled.GetRange(2, enabled.Count - 2)) };
                }
            }
        }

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
                // A modifier not listed gives StringId.Null.
                default: return StringId.Null;
            }
        }

        /// <summary>
        /// The settings are read anew on every call, so StringId and Arguments follow later changes
        /// to them. Each call builds a new list.
        /// </summary>
        private List<ConfigurationModifier> GetModifiers()
        {
            // A description built from a list has no settings, so nested descriptions always take
            // this branch.
            if (this.configurationModifierSettings == null)
            {
                return this.modifiers;
            }

            List<ConfigurationModifier> enabled = new List<ConfigurationModifier>();
            for (int i = 0; i < ModifiersToUse.Length; i++)
            {
                if (this.configurationModifierSettings.HasModifierEnabled(ModifiersToUse[i]))
                {
                    enabled.Add(ModifiersToUse[i]);
                }
            }

            return enabled;
        }
    }
}
