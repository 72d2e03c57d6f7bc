/*
 * Holds a configuration's props and modifiers as three parallel bit sets, plus min/max counts that
 * bound a random roll. The three sets are the bits active right now, the bits eligible for random
 * selection, and the bits explicitly enabled. Callers mark each bit through SetModifier.
 * UpdateToRandom then rebuilds the active set from the enabled bits plus randomly drawn eligible
 * ones, retrying until IsImpossibleCombination finds no conflict and the active count lies in the
 * total range. GetPacket and the ulong constructor round-trip all three sets.
 * GetPacketForPersistance and the int constructor carry only the enabled and random sets, so the
 * random choice is drawn again after loading.
 */
using System;

using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Settings
{
    public class ConfigurationModifierSettings
    {
        /// <summary>
        /// Used as the loop bound in UpdateTo, which covers bit indexes 0 through 11, and as a base
        /// value in the rubber-banding counts. The packed forms keep only 11 bits per set.
        /// </summary>
        private const int ConfigurationModifierCount = 12;

        /// <summary>
        /// Every bit set is packed as an 11-bit field; 2047 is 2^11 − 1, the mask that extracts one
        /// field.
        /// </summary>
        private const int BitsPerSubPacket = 11;
        private const int SubPacketMask = 2047;
        /// <summary>
        /// The minimum and maximum total counts are packed in two bits each, with 3 as the matching
        /// mask. So only values 0–3 survive a pack and unpack.
        /// </summary>
        private const int BitsPerPropAndModifierCounts = 2;
        private const int PropAndModifierMask = 3;

        /// <summary>
        /// Bits 0–2 are props and bits 3–10 are modifiers. IsProp, GetNumberWithStatus and
        /// UpdateToRandom all split the bit range at this index.
        /// </summary>
        private const int NumberOfProps = 3;

        /// <summary>
        /// These four bound how many props and modifiers a random roll may leave active. Neither
        /// packed form stores them, so they come only from the constructors, SetMinMaxRanges or
        /// UpdateTo.
        /// </summary>
        public byte MinimumPropCount { get; private set; }
        public byte MaximumPropCount { get; private set; }
        public byte MinimumModifierCount { get; private set; }
        public byte MaximumModifierCount { get; private set; }
        /// <summary>
        /// Inclusive bounds on the number of active bits, props and modifiers together, after a
        /// random roll. DoRandomBitCountsFallWithinTotalAllowedRange checks them, and both packed
        /// forms store them in two bits each.
        /// </summary>
        public byte MinimumTotalPropAndModifierCount { get; private set; }
        public byte MaximumTotalPropAndModifierCount { get; private set; }
        /// <summary>
        /// Not included in Equals, GetHashCode, UpdateTo or either packed form.
        /// </summary>
        public bool IsDailyModifierEnabled { get; set; }

        /// <summary>
        /// The active bits: the enabled bits plus any that UpdateToRandom has turned on.
        /// HasModifierEnabled, the conflict checks and the total-count check all read this set.
        /// </summary>
        private uint enabledOrDisabledCurrentPacket;
        /// <summary>
        /// Bits eligible for random selection. SetModifier removes a bit from this set whenever it
        /// enables it, and removes it from the enabled set whenever it makes it random.
        /// </summary>
        private uint isRandomPacket;
        // For the purposes of this value, a bit that is set means the modifier is possible.
        private uint enabledOrDisabledPossiblePacket;

        /// <summary>
        /// Starts with every set empty and allows up to one prop, up to one modifier and up to
        /// three active bits in total.
        /// </summary>
        public ConfigurationModifierSettings()
        {
            this.TurnOffAllModifiersAndProps();

            this.MinimumPropCount = 0;
            this.MaximumPropCount = (byte)1;
            this.MinimumModifierCount = 0;
            this.MaximumModifierCount = (byte)1;
            this.MinimumTotalPropAndModifierCount = 0;
            this.MaximumTotalPropAndModifierCount = (byte)ConfigurationModifierSettings.NumberOfProps;
        }

        /// <summary>
        /// Chains to the default constructor so all sets start empty, then replaces every range
        /// with the given values.
        /// </summary>
        public ConfigurationModifierSettings(byte minimumPropCount, byte maximumPropCount, byte minimumModifierCount, byte maximumModifierCount, byte minimumTotalPropAndModifierCount, byte maximumTotalPropAndModifierCount) : this()
        {
            this.SetMinMaxRanges(minimumPropCount, maximumPropCount, minimumModifierCount, maximumModifierCount, minimumTotalPropAndModifierCount, maximumTotalPropAndModifierCount);
        }

        /// <summary>
        /// Each of these chained constructors enables one more modifier on top of the default
        /// ranges, so the four-argument form enables A, B, C and D in that order.
        /// </summary>
        public ConfigurationModifierSettings(ConfigurationModifier modifier) : this()
        {
            this.SetModifier(modifier, ConfigurationModifierAvailability.Enabled);
        }

        public ConfigurationModifierSettings(ConfigurationModifier modifierA, ConfigurationModifier modifierB)
            : this(modifierA)
        {
            this.SetModifier(modifierB, ConfigurationModifierAvailability.Enabled);
        }

        public ConfigurationModifierSettings(ConfigurationModifier modifierA, ConfigurationModifier modifierB, ConfigurationModifier modifierC)
            : this(modifierA, modifierB)
        {
            this.SetModifier(modifierC, ConfigurationModifierAvailability.Enabled);
        }

        public ConfigurationModifierSettings(ConfigurationModifier modifierA, ConfigurationModifier modifierB, ConfigurationModifier modifierC, ConfigurationModifier modifierD)
            : this(modifierA, modifierB, modifierC)
        {
            this.SetModifier(modifierD, ConfigurationModifierAvailability.Enabled);
        }

        /// <summary>
        /// Reads GetPacket's layout: bits 0–10 active, 11–21 random, 22–32 enabled, 33–34 minimum
        /// total and 35–36 maximum total. It doesn't chain to the default constructor, so the prop
        /// and modifier ranges stay at 0. In that state a random roll turns on no bits, because
        /// every range check returns zero.
        /// </summary>
        public ConfigurationModifierSettings(ulong packet)
        {
            this.enabledOrDisabledCurrentPacket = (uint)(packet & ConfigurationModifierSettings.SubPacketMask);
            this.isRandomPacket = (uint)((packet >> ConfigurationModifierSettings.BitsPerSubPacket) & ConfigurationModifierSettings.SubPacketMask);
            this.enabledOrDisabledPossiblePacket = (uint)((packet >> (ConfigurationModifierSettings.BitsPerSubPacket * 2)) & ConfigurationModifierSettings.SubPacketMask);
            this.MinimumTotalPropAndModifierCount = (byte)((packet >> (ConfigurationModifierSettings.BitsPerSubPacket * 3)) & ConfigurationModifierSettings.PropAndModifierMask);
            this.MaximumTotalPropAndModifierCount = (byte)((packet >> ((ConfigurationModifierSettings.BitsPerSubPacket * 3) + ConfigurationModifierSettings.BitsPerPropAndModifierCounts)) & ConfigurationModifierSettings.PropAndModifierMask);
        }

        /// <summary>
        /// Reads GetPacketForPersistance's layout: bits 0–10 enabled, 11–21 random, 22–23 minimum
        /// total and 24–25 maximum total. The enabled set also becomes the active set, so no random
        /// bit is active until UpdateToRandom runs. The prop and modifier ranges keep the default
        /// constructor's 0–1 values.
        /// </summary>
        public ConfigurationModifierSettings(int packet, bool fromPersistance) : this()
        {
            this.enabledOrDisabledCurrentPacket = (uint)(packet & ConfigurationModifierSettings.SubPacketMask);
            this.isRandomPacket = (uint)((packet >> ConfigurationModifierSettings.BitsPerSubPacket) & ConfigurationModifierSettings.SubPacketMask);
            this.enabledOrDisabledPossiblePacket = this.enabledOrDisabledCurrentPacket;
            this.MinimumTotalPropAndModifierCount = (byte)((packet >> (ConfigurationModifierSettings.BitsPerSubPacket * 2)) & ConfigurationModifierSettings.PropAndModifierMask);
            this.MaximumTotalPropAndModifierCount = (byte)((packet >> ((ConfigurationModifierSettings.BitsPerSubPacket * 2) + ConfigurationModifierSettings.BitsPerPropAndModifierCounts)) & ConfigurationModifierSettings.PropAndModifierMask);
        }

        /// <summary>
        /// A prop is any non-None value with no bit at index 3 or above. For example, 4 (bit 2) is
        /// a prop and 8 (bit 3) is not. The shift uses NumberOfProps as a bit count.
        /// </summary>
        public static bool IsProp(ConfigurationModifier configurationModifier)
        {
            if (configurationModifier == ConfigurationModifier.None)
            {
                return false;
            }

            return ((int)configurationModifier >> ConfigurationModifierSettings.NumberOfProps) == 0;
        }

        /// <summary>
        /// True when every bit of the mask is active, so a zero mask always passes. A bit that is
        /// only random-eligible and not yet rolled on doesn't count.
        /// </summary>
        public bool ContainsAllRequiredBits(ushort requiredModifierBits)
        {
            return (this.enabledOrDisabledCurrentPacket & requiredModifierBits) == requiredModifierBits;
        }

        /// <summary>
        /// Checks the active set alone, with no candidate and with random-eligible bits ignored.
        /// </summary>
        public bool IsImpossibleCombination()
        {
            ConfigurationModifier modifierA;
            ConfigurationModifier modifierB;
            return this.IsImpossibleCombination(ConfigurationModifier.None, out modifierA, out modifierB);
        }

        /// <summary>
        /// The candidate is treated as if it were also active; random-eligible bits are ignored.
        /// </summary>
        public bool IsImpossibleCombination(ConfigurationModifier alternate)
        {
            ConfigurationModifier modifierA;
            ConfigurationModifier modifierB;
            return this.IsImpossibleCombination(alternate, false, out modifierA, out modifierB);
        }

        public bool IsImpossibleCombination(ConfigurationModifier alternate, out ConfigurationModifier conflictingModifierA, out ConfigurationModifier conflictingModifierB)
        {
            return this.IsImpossibleCombination(alternate, false, out conflictingModifierA, out conflictingModifierB);
        }

        public bool IsImpossibleCombination(ConfigurationModifier alternate, bool checkRandomValueAlso)
        {
            ConfigurationModifier modifierA;
            ConfigurationModifier modifierB;
            return this.IsImpossibleCombination(alternate, checkRandomValueAlso, out modifierA, out modifierB);
        }

        /// <summary>
        /// Treats alternate as one more active modifier and walks a fixed list of conflict rules,
        /// returning at the first match. The rules are: RowShift with Sprouts or ColumnFlip;
        /// StaggeredBlockLock with DoubleShot, FloatingBlockers or NoRepeatedColumns3;
        /// NoRepeatedColumns3 with DoubleShot or Sprouts; and StaggeredBlockLock, Sprouts and
        /// SecondShotPassThrough all together. With checkRandomValueAlso, each block's leading
        /// modifier also counts when it is only random-eligible. Partners count only when active,
        /// except in the three-way rule. Most pairs appear in two blocks, so the earlier block
        /// reports them.
        /// </summary>
        public bool IsImpossibleCombination(ConfigurationModifier alternate, bool checkRandomValueAlso, out ConfigurationModifier conflictingModifierA, out ConfigurationModifier conflictingModifierB)
        {
            // Only the three-way rule sets B; every other match leaves it None.
            conflictingModifierB = ConfigurationModifier.None;

            // RowShift
            if (this.HasModifierEnabled(ConfigurationModifier.RowShift, checkRandomValueAlso) || (alternate == ConfigurationModifier.RowShift))
            {
                if (this.HasModifierEnabled(ConfigurationModifier.Sprouts) || (alternate == ConfigurationModifier.Sprouts) ||
                    this.HasModifierEnabled(ConfigurationModifier.ColumnFlip) || (alternate == ConfigurationModifier.ColumnFlip))
                {
                    // When the candidate is this block's own modifier, A names the active partner,
                    // tested in the listed order. Otherwise A names this block's modifier.
                    if (alternate == ConfigurationModifier.RowShift)
                    {
                        if (this.HasModifierEnabled(ConfigurationModifier.Sprouts))
                        {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                        }
                        else
                        {
                            conflictingModifierA = ConfigurationModifier.ColumnFlip;
                        }
                    }
                    else
                    {
                        conflictingModifierA = ConfigurationModifier.RowShift;
                    }

                    return true;
                }
            }

            // StaggeredBlockLock
            if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock, checkRandomValueAlso) || (alternate == ConfigurationModifier.StaggeredBlockLock))
            {
                if (this.HasModifierEnabled(ConfigurationModifier.Sprouts, checkRandomValueAlso) || (alternate == ConfigurationModifier.Sprouts))
                {
                    if (this.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough, checkRandomValueAlso) || (alternate == ConfigurationModifier.SecondShotPassThrough))
                    {
                        // A and B name the two members that aren't the candidate. With no
                        // candidate involved, they name Sprouts and SecondShotPassThrough.
                        if (alternate == ConfigurationModifier.SecondShotPassThrough)
                        {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        }
                        else if (alternate == ConfigurationModifier.Sprouts)
                        {
                            conflictingModifierA = ConfigurationModifier.SecondShotPassThrough;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        }
                        else
                        {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.SecondShotPassThrough;
                        }

                        return true;
                    }
                }

                // Unlike the three-way check above, these partners count only when they are
                // active, even if checkRandomValueAlso is set.
                if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot) || (alternate == ConfigurationModifier.DoubleShot) || 
                    this.HasModifierEnabled(ConfigurationModifier.FloatingBlockers) || (alternate == ConfigurationModifier.FloatingBlockers) ||
                    this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) || (alternate == ConfigurationModifier.NoRepeatedColumns3))
                {
                    if (alternate == ConfigurationModifier.StaggeredBlockLock)
                    {
                        if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                        {
                            conflictingModifierA = ConfigurationModifier.DoubleShot;
                        }
                        else if (this.HasModifierEnabled(ConfigurationModifier.FloatingBlockers))
                        {
                            conflictingModifierA = ConfigurationModifier.FloatingBlockers;
                        }
                        else
                        {
                            conflictingModifierA = ConfigurationModifier.NoRepeatedColumns3;
                        }
                    }
                    else
                    {
                        conflictingModifierA = ConfigurationModifier.StaggeredBlockLock;
                    }

                    return true;
                }
            }

            // NoRepeatedColumns3
            if (this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3, checkRandomValueAlso) || (alternate == ConfigurationModifier.NoRepeatedColumns3))
            {
                if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot) || (alternate == ConfigurationModifier.DoubleShot) ||
                    this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) || (alternate == ConfigurationModifier.StaggeredBlockLock) ||
                    this.HasModifierEnabled(ConfigurationModifier.Sprouts) || (alternate == ConfigurationModifier.Sprouts))
                {
                    if (alternate == ConfigurationModifier.NoRepeatedColumns3)
                    {
                        if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                        {
                            conflictingModifierA = ConfigurationModifier.DoubleShot;
                        }
                        else if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                        {
                            conflictingModifierA = ConfigurationModifier.StaggeredBlockLock;
                        }
                        else
                        {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                        }
                    }
                    else
                    {
                        conflictingModifierA = ConfigurationModifier.NoRepeatedColumns3;
                    }

                    return true;
                }
            }

            // Sprouts
            if (this.HasModifierEnabled(ConfigurationModifier.Sprouts, checkRandomValueAlso) || (alternate == ConfigurationModifier.Sprouts))
            {
                if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock, checkRandomValueAlso) || (alternate == ConfigurationModifier.StaggeredBlockLock))
                {
                    // SecondShotPassThrough, StaggeredBlockLock
                    if (this.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough, checkRandomValueAlso) || (alternate == ConfigurationModifier.SecondShotPassThrough))
                    {
                        if (alternate == ConfigurationModifier.SecondShotPassThrough)
                        {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        }
                        else if (alternate == ConfigurationModifier.Sprouts)
                        {
                            conflictingModifierA = ConfigurationModifier.SecondShotPassThrough;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        }
                        else
                        {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.SecondShotPassThrough;
                        }

                        return true;
                    }
                }

                // Sprouts paired with RowShift or NoRepeatedColumns3. With NoRepeatedColumns3 as
                // the candidate, the earlier NoRepeatedColumns3 block matches first.
                if (this.HasModifierEnabled(ConfigurationModifier.RowShift) || (alternate == ConfigurationModifier.RowShift) ||
                    this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) || (alternate == ConfigurationModifier.NoRepeatedColumns3))
                {
                    if (alternate == ConfigurationModifier.NoRepeatedColumns3)
                    {
                        if (this.HasModifierEnabled(ConfigurationModifier.RowShift))
                        {
                            conflictingModifierA = ConfigurationModifier.RowShift;
                        }
                        else
                        {
                            conflictingModifierA = ConfigurationModifier.NoRepeatedColumns3;
                        }
                    }
                    else
                    {
                        conflictingModifierA = ConfigurationModifier.Sprouts;
                    }

                    return true;
                }
            }

            // ColumnFlip
            if (this.HasModifierEnabled(ConfigurationModifier.ColumnFlip, checkRandomValueAlso) || (alternate == ConfigurationModifier.ColumnFlip))
            {
                if (this.HasModifierEnabled(ConfigurationModifier.RowShift) || (alternate == ConfigurationModifier.RowShift))
                {
                    if (alternate == ConfigurationModifier.ColumnFlip)
                    {
                        conflictingModifierA = ConfigurationModifier.RowShift;
                    }
                    else
                    {
                        conflictingModifierA = ConfigurationModifier.ColumnFlip;
                    }

                    return true;
                }
            }

            // DoubleShot
            if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot, checkRandomValueAlso) || (alternate == ConfigurationModifier.DoubleShot))
            {
                if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) || (alternate == ConfigurationModifier.StaggeredBlockLock) ||
                    this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) || (alternate == ConfigurationModifier.NoRepeatedColumns3))
                {
                    if (alternate == ConfigurationModifier.StaggeredBlockLock)
                    {
                        if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                        {
                            conflictingModifierA = ConfigurationModifier.StaggeredBlockLock;
                        }
                        else
                        {
                            conflictingModifierA = ConfigurationModifier.NoRepeatedColumns3;
                        }
                    }
                    else
                    {
                        conflictingModifierA = ConfigurationModifier.DoubleShot;
                    }

                    return true;
                }
            }

            // FloatingBlockers
            if (this.HasModifierEnabled(ConfigurationModifier.FloatingBlockers, checkRandomValueAlso) || (alternate == ConfigurationModifier.FloatingBlockers))
            {
                if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) || (alternate == ConfigurationModifier.StaggeredBlockLock))
                {
                    if (alternate == ConfigurationModifier.FloatingBlockers)
                    {
                        conflictingModifierA = ConfigurationModifier.StaggeredBlockLock;
                    }
                    else
                    {
                        conflictingModifierA = ConfigurationModifier.FloatingBlockers;
                    }

                    return true;
                }
            }

            // SecondShotPassThrough
            if (this.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough, checkRandomValueAlso) || (alternate == ConfigurationModifier.SecondShotPassThrough))
            {
                if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock, checkRandomValueAlso) || (alternate == ConfigurationModifier.StaggeredBlockLock))
                {
                    if (this.HasModifierEnabled(ConfigurationModifier.Sprouts, checkRandomValueAlso) || (alternate == ConfigurationModifier.Sprouts))
                    {
                        if (alternate == ConfigurationModifier.SecondShotPassThrough)
                        {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        }
                        else if (alternate == ConfigurationModifier.Sprouts)
                        {
                            conflictingModifierA = ConfigurationModifier.SecondShotPassThrough;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        }
                        else
                        {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.SecondShotPassThrough;
                        }

                        return true;
                    }
                }
            }

            // No rule matched, so both outputs are None.
            conflictingModifierA = ConfigurationModifier.None;
            return false;
        }

        /// <summary>
        /// Clears all three sets but leaves every count range as it was.
        /// </summary>
        public void TurnOffAllModifiersAndProps()
        {
            this.enabledOrDisabledCurrentPacket = 0;
            this.isRandomPacket = 0;
            this.enabledOrDisabledPossiblePacket = 0;
        }

        /// <summary>
        /// Values are stored as given, with no ordering check. Total counts above 3 don't survive
        /// either packed form.
        /// </summary>
        public void SetMinMaxRanges(byte minimumPropCount, byte maximumPropCount, byte minimumModifierCount, byte maximumModifierCount, byte minimumTotalPropAndModifierCount, byte maximumTotalPropAndModifierCount)
        {
            this.MinimumPropCount = minimumPropCount;
            this.MaximumPropCount = maximumPropCount;
            this.MinimumModifierCount = minimumModifierCount;
            this.MaximumModifierCount = maximumModifierCount;
            this.MinimumTotalPropAndModifierCount = minimumTotalPropAndModifierCount;
            this.MaximumTotalPropAndModifierCount = maximumTotalPropAndModifierCount;
        }

        /// <summary>
        /// Enabled puts the bits in the active and enabled sets and removes them from the random
        /// set. Disabled clears them from all three. Any other availability makes them
        /// random-eligible only, removing them from the active and enabled sets. A value with
        /// several bits updates each of them.
        /// </summary>
        public void SetModifier(ConfigurationModifier modifier, ConfigurationModifierAvailability availability)
        {
            uint modifierAsUint = (uint)modifier;

            if (availability == ConfigurationModifierAvailability.Enabled)
            {
                this.enabledOrDisabledCurrentPacket |= modifierAsUint;
                this.isRandomPacket &= ~modifierAsUint;
                this.enabledOrDisabledPossiblePacket |= modifierAsUint;
            }
            else if (availability == ConfigurationModifierAvailability.Disabled)
            {
                this.enabledOrDisabledCurrentPacket &= ~modifierAsUint;
                this.isRandomPacket &= ~modifierAsUint;
                this.enabledOrDisabledPossiblePacket &= ~modifierAsUint;
            }
            else
            {
                this.enabledOrDisabledCurrentPacket &= ~modifierAsUint;
                this.isRandomPacket |= modifierAsUint;
                this.enabledOrDisabledPossiblePacket &= ~modifierAsUint;
            }
        }

        /// <summary>
        /// Answers from the enabled and random sets, not the active one, so a bit that a random
        /// roll turned on still reads as Random.
        /// </summary>
        public ConfigurationModifierAvailability GetModifierAvailability(ConfigurationModifier modifier)
        {
            if (modifier == ConfigurationModifier.None)
            {
                // None reads as Enabled only when nothing is enabled or random-eligible, meaning
                // the settings hold no props or modifiers.
                if ((this.enabledOrDisabledPossiblePacket != 0) || (this.isRandomPacket != 0))
                {
                    return ConfigurationModifierAvailability.Disabled;
                }

                return ConfigurationModifierAvailability.Enabled;
            }

            uint modifierAsUint = (uint)modifier;

            // Enabled is tested before Random; SetModifier never leaves a bit in both sets.
            if ((this.enabledOrDisabledPossiblePacket & modifierAsUint) == modifierAsUint)
            {
                return ConfigurationModifierAvailability.Enabled;
            }
            else if ((this.isRandomPacket & modifierAsUint) == modifierAsUint)
            {
                return ConfigurationModifierAvailability.Random;
            }
            else
            {
                return ConfigurationModifierAvailability.Disabled;
            }
        }

        public bool HasModifierEnabled(ConfigurationModifier modifier)
        {
            return this.HasModifierEnabled(modifier, false);
        }

        /// <summary>
        /// None is true only when nothing is active. For any other value, every one of its bits
        /// must be active, or, with checkRandomValueAlso, random-eligible.
        /// </summary>
        public bool HasModifierEnabled(ConfigurationModifier modifier, bool checkRandomValueAlso)
        {
            if (modifier == ConfigurationModifier.None)
            {
                return this.enabledOrDisabledCurrentPacket == 0;
            }

            uint modifierAsUint = (uint)modifier;

            if ((this.enabledOrDisabledCurrentPacket & modifierAsUint) == modifierAsUint)
            {
                return true;
            }

            if (checkRandomValueAlso && (this.isRandomPacket & modifierAsUint) == modifierAsUint)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Props count here as well as modifiers.
        /// </summary>
        public bool HasAnyModifierEnabled()
        {
            return this.enabledOrDisabledCurrentPacket != 0;
        }

        /// <summary>
        /// Stores the enabled set in bits 0–10 in place of the active set, so a random roll is not
        /// kept. Random bits go in 11–21, the minimum total in 22–23 and the maximum total in
        /// 24–25. Example: enabled 5, random 8, minimum 1 and maximum 3 give 5 + 16384 + 4194304 +
        /// 50331648 = 54542341.
        /// </summary>
        public int GetPacketForPersistance()
        {
            int packet = (int)this.enabledOrDisabledPossiblePacket;
            packet |= ((int)this.isRandomPacket) << ConfigurationModifierSettings.BitsPerSubPacket;
            packet |= this.MinimumTotalPropAndModifierCount << (ConfigurationModifierSettings.BitsPerSubPacket * 2);
            packet |= this.MaximumTotalPropAndModifierCount << ((ConfigurationModifierSettings.BitsPerSubPacket * 2) + ConfigurationModifierSettings.BitsPerPropAndModifierCounts);
            return packet;
        }
        /// <summary>
        /// Packs 37 bits. Each value is cast to ulong before shifting, so shifts past bit 31 keep
        /// their bits. Example: active 5, random 8, enabled 5, minimum 1 and maximum 3 give 5 +
        /// 8·2^11 + 5·2^22 + 1·2^33 + 3·2^35 = 111690137605. The prop and modifier ranges aren't
        /// included.
        /// </summary>
        public ulong GetPacket()
        {
            ulong packet = this.enabledOrDisabledCurrentPacket;
            packet |= ((ulong)this.isRandomPacket) << ConfigurationModifierSettings.BitsPerSubPacket;
            packet |= ((ulong)this.enabledOrDisabledPossiblePacket) << (ConfigurationModifierSettings.BitsPerSubPacket * 2);
            packet |= ((ulong)this.MinimumTotalPropAndModifierCount) << (ConfigurationModifierSettings.BitsPerSubPacket * 3);
            packet |= ((ulong)this.MaximumTotalPropAndModifierCount) << ((ConfigurationModifierSettings.BitsPerSubPacket * 3) + ConfigurationModifierSettings.BitsPerPropAndModifierCounts);
            return packet;
        }

        /// <summary>
        /// ANDs every set with the mask, so any bit outside unlockedModifiers becomes Disabled. The
        /// count ranges are kept.
        /// </summary>
        public void DisableLockedModifiers(uint unlockedModifiers)
        {
            this.enabledOrDisabledCurrentPacket = (unlockedModifiers & this.enabledOrDisabledCurrentPacket);
            this.enabledOrDisabledPossiblePacket = (unlockedModifiers & this.enabledOrDisabledPossiblePacket);
            this.isRandomPacket = (unlockedModifiers & this.isRandomPacket);
        }

        /// <summary>
        /// Sets the active and enabled sets to the value from Constants.ModifierOfTheDay and clears
        /// random eligibility. A later UpdateToRandom then reproduces that same set.
        /// IsDailyModifierEnabled is not changed here.
        /// </summary>
        public void UpdateToDailyModifier()
        {
            this.enabledOrDisabledCurrentPacket = (uint)Constants.ModifierOfTheDay();
            this.enabledOrDisabledPossiblePacket = this.enabledOrDisabledCurrentPacket;
            this.isRandomPacket = 0;
        }
        /// <summary>
        /// Each attempt starts again from the enabled set, then turns on a drawn number of
        /// random-eligible props, then modifiers. It repeats until the result has no conflict and
        /// its active count lies in the total range. Random-eligible bits are never checked as
        /// conflicts here, only the bits actually turned on.
        /// </summary>
        public void UpdateToRandom(IRandomHelper random)
        {
            uint originalPossible = this.enabledOrDisabledPossiblePacket;
            // The counter drops before each roll, so at most 299 rolls happen. On the 300th pass
            // the method returns with the active set equal to the enabled set, whether or not that
            // passes the checks.
            int maxAttempts = 300;

            do
            {
                this.enabledOrDisabledCurrentPacket = originalPossible;

                if (--maxAttempts <= 0)
                {
                    return;
                }

                // With nothing random-eligible, every attempt gives just the enabled set. If that
                // set fails the checks, the loop repeats it until the counter runs out.
                if (this.isRandomPacket != 0)
                {
                    // Turn on X props.
                    int maxProps = this.GetNumberOfRandomPropsToAllow(random);
                    // Each toggle turns on one more eligible prop that isn't active yet and does
                    // nothing once none remain. A drawn count larger than the number of eligible
                    // bits is therefore harmless.
                    for (int i = 0; i < maxProps; ++i)
                    {
                        this.ToggleRandomBit(random, 0, ConfigurationModifierSettings.NumberOfProps);
                    }

                    // Turn on X modifiers.
                    int maxModifiers = this.GetNumberOfRandomModifiersToAllow(random);
                    // Same for modifiers, bits 3–10. These counts are drawn after the props were
                    // turned on, but they only count bits within the modifier range.
                    for (int i = 0; i < maxModifiers; ++i)
                    {
                        this.ToggleRandomBit(random, ConfigurationModifierSettings.NumberOfProps, ConfigurationModifierSettings.BitsPerSubPacket);
                    }
                }
            } while (this.IsImpossibleCombination() || !this.DoRandomBitCountsFallWithinTotalAllowedRange());
        }

        /// <summary>
        /// Same as the overload below with no change reporting.
        /// </summary>
        public void UpdateTo(ConfigurationModifierSettings other)
        {
            this.UpdateTo(other, null);
        }

        /// <summary>
        /// Copies all three sets and all six ranges from other; IsDailyModifierEnabled is not
        /// copied. Changes are reported before the copy, while this instance still holds its old
        /// state.
        /// </summary>
        public void UpdateTo(ConfigurationModifierSettings other, Action<StringId, object> changedCallback)
        {
            if (changedCallback != null)
            {
                // Walks bit indexes 0–11 and reports each bit whose random or enabled membership
                // differs between the two. It passes that bit's display string and its
                // availability in other, with Random taking precedence over Enabled.
                for (int modifierIndex = 0; modifierIndex < ConfigurationModifierSettings.ConfigurationModifierCount; ++modifierIndex)
                {
                    int bit = 1 << modifierIndex;
                    bool wasRandom = (this.isRandomPacket & bit) == bit;
                    bool isRandom = (other.isRandomPacket & bit) == bit;
                    bool wasEnabled = (this.enabledOrDisabledPossiblePacket & bit) == bit;
                    bool isEnabled = (other.enabledOrDisabledPossiblePacket & bit) == bit;
                    if (wasRandom != isRandom || wasEnabled != isEnabled)
                    {
                        StringId description = ConfigurationModifierDescription.GetDisplayString((ConfigurationModifier)bit);
                        ConfigurationModifierAvailability availability = isRandom ? ConfigurationModifierAvailability.Random : (isEnabled ? ConfigurationModifierAvailability.Enabled : ConfigurationModifierAvailability.Disabled);
                        changedCallback(description, availability);
                    }
                }
            }

            this.enabledOrDisabledCurrentPacket = other.enabledOrDisabledCurrentPacket;
            this.enabledOrDisabledPossiblePacket = other.enabledOrDisabledPossiblePacket;
            this.isRandomPacket = other.isRandomPacket;
            this.MinimumPropCount = other.MinimumPropCount;
            this.MaximumPropCount = other.MaximumPropCount;
            this.MinimumModifierCount = other.MinimumModifierCount;
            this.MaximumModifierCount = other.MaximumModifierCount;
            this.MinimumTotalPropAndModifierCount = other.MinimumTotalPropAndModifierCount;
            this.MaximumTotalPropAndModifierCount = other.MaximumTotalPropAndModifierCount;
        }

        /// <summary>
        /// The counts are built from the class constants. With DoubleShot active they are 18, 12
        /// and 6; with NoRepeatedColumns3 active, 15, 12, 9, 6 and 3; otherwise 21, 12, 9, 6 and 3.
        /// Any type not listed gives 0. DoubleShot is tested first, so it decides when both are
        /// active.
        /// </summary>
        public int GetNumberOfBlocksToRemoveForRubberBanding(RubberBandingType rubberBandingType)
        {
            if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot))
            {
                switch (rubberBandingType)
                {
                    case RubberBandingType.None: return ConfigurationModifierSettings.ConfigurationModifierCount + 6;
                    case RubberBandingType.ExtraBlocksFactor1: return ConfigurationModifierSettings.ConfigurationModifierCount;
                    // 2 × 3 = 6; NumberOfProps isn't involved.
                    case RubberBandingType.ExtraBlocksFactor2: return ConfigurationModifierSettings.BitsPerPropAndModifierCounts * 3;
                    default: return 0;
                }
            }

            if (this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
            {
                switch (rubberBandingType)
                {
                    case RubberBandingType.None: return ConfigurationModifierSettings.ConfigurationModifierCount + 3;
                    case RubberBandingType.ExtraBlocksFactor1: return ConfigurationModifierSettings.ConfigurationModifierCount;
                    case RubberBandingType.ExtraBlocksFactor2: return ConfigurationModifierSettings.ConfigurationModifierCount - 3;
                    case RubberBandingType.ExtraBlocksFactor3: return ConfigurationModifierSettings.ConfigurationModifierCount - 6;
                    case RubberBandingType.ExtraBlocksFactor4: return 3;
                    default: return 0;
                }
            }

            switch (rubberBandingType)
            {
                case RubberBandingType.None: return 21;
                case RubberBandingType.ExtraBlocksFactor1: return ConfigurationModifierSettings.ConfigurationModifierCount;
                case RubberBandingType.ExtraBlocksFactor2: return ConfigurationModifierSettings.ConfigurationModifierCount - 3;
                case RubberBandingType.ExtraBlocksFactor3: return ConfigurationModifierSettings.ConfigurationModifierCount - 6;
                case RubberBandingType.ExtraBlocksFactor4: return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// props starts the range at bit 0 and modifiers extends it to bit 10. So props alone
        /// covers bits 0–2, modifiers alone bits 3–10 and both bits 0–10, while neither gives an
        /// empty range and a result of 0. Each bit's status comes from GetModifierAvailability, so
        /// this counts enabled or random-eligible state, not the active set.
        /// </summary>
        public int GetNumberWithStatus(bool props, bool modifiers, ConfigurationModifierAvailability status, ConfigurationModifier modifierToExclude)
        {
            int beginningBit = props ? 0 : ConfigurationModifierSettings.NumberOfProps;
            int endingBit = modifiers ? ConfigurationModifierSettings.BitsPerSubPacket : ConfigurationModifierSettings.NumberOfProps;
            int count = 0;
            for (int bitIndex = beginningBit; bitIndex < endingBit; ++bitIndex)
            {
                int bit = 1 << bitIndex;
                ConfigurationModifier modifier = (ConfigurationModifier)bit;
                if (modifier != modifierToExclude)
                {
                    ConfigurationModifierAvailability modifierStatus = this.GetModifierAvailability(modifier);
                    if (status == modifierStatus)
                    {
                        ++count;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Compares the three sets and all six ranges and ignores IsDailyModifierEnabled. A null
        /// value or an object of another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ConfigurationModifierSettings))
            {
                return false;
            }

            ConfigurationModifierSettings other = (ConfigurationModifierSettings)obj;
            return other.enabledOrDisabledCurrentPacket == this.enabledOrDisabledCurrentPacket &&
                other.enabledOrDisabledPossiblePacket == this.enabledOrDisabledPossiblePacket &&
                other.isRandomPacket == this.isRandomPacket &&
                other.MinimumPropCount == this.MinimumPropCount &&
                other.MaximumPropCount == this.MaximumPropCount &&
                other.MinimumModifierCount == this.MinimumModifierCount &&
                other.MaximumModifierCount == this.MaximumModifierCount &&
                other.MinimumTotalPropAndModifierCount == this.MinimumTotalPropAndModifierCount &&
                other.MaximumTotalPropAndModifierCount == this.MaximumTotalPropAndModifierCount;
        }

        /// <summary>
        /// Hashes the packed form, which covers the three sets and the total ranges. Equal
        /// instances produce equal packets, so the hash stays consistent with Equals even though
        /// the prop and modifier ranges are left out.
        /// </summary>
        public override int GetHashCode()
        {
            ulong packet = this.GetPacket();
            return packet.GetHashCode();
        }

        /// <summary>
        /// Picks how many more bits within [minIndexInclusive, maxIndexExclusive) a roll should
        /// turn on, so that the active count lands within [minimumCount, maximumCount]. It first
        /// counts the active bits and the random-eligible bits in the range. The result isn't
        /// capped at the number of eligible bits; ToggleRandomBit simply stops once candidates run
        /// out.
        /// </summary>
        private int GetRandomNumberOfNonEnabledBitsInRange(IRandomHelper random, int minIndexInclusive, int maxIndexExclusive, int minimumCount, int maximumCount)
        {
            int currentCount = 0;
            int randomCount = 0;
            for (int i = minIndexInclusive; i < maxIndexExclusive; ++i)
            {
                int bit = 1 << i;
                if ((this.enabledOrDisabledCurrentPacket & bit) == bit)
                {
                    ++currentCount;
                }

                if ((this.isRandomPacket & bit) == bit)
                {
                    ++randomCount;
                }
            }

            int maximumRandomCount = maximumCount - currentCount;
            int minimumRandomCount = Math.Max(0, minimumCount - currentCount);
            // When the span is empty or inverted, only the required minimum is returned. Example:
            // one active prop with a prop range of 0–1 gives a maximum of 0 and a minimum of 0, so
            // the result is 0.
            if (maximumRandomCount <= minimumRandomCount)
            {
                return minimumRandomCount;
            }

            int randomBitCount = 0;
            // With nothing active and nothing required, a zero from Next(randomCount + 1) skips
            // the range entirely. With two eligible props, that is one draw value out of three.
            if (currentCount == 0 && minimumRandomCount == 0 && random.Next(randomCount + 1) == 0)
            {
                // 1 out of all of the random packets get nothing at all.
            }
            else
            {
                // Once something is active or required, the extra count comes from Next(span + 1)
                // and may be zero. Otherwise the zero case was already handled above, so it starts
                // at 1. Example: no active props, range 0–1, two eligible props and a nonzero
                // first draw give 1 + Next(1), which is one prop.
                if (currentCount != 0 || minimumRandomCount != 0)
                {
                    randomBitCount = random.Next(maximumRandomCount - minimumRandomCount + 1);
                }
                else
                {
                    randomBitCount = 1 + random.Next(maximumRandomCount);
                }
            }

            // The required minimum is added back, so the result is the number of bits to turn on
            // now, not the final total.
            int totalCount = randomBitCount + minimumRandomCount;
            return totalCount;
        }

        /// <summary>
        /// Counts the active bits 0–10, props and modifiers together, against the inclusive total
        /// range. For example, three active bits pass with a range of 0–3 and fail with 0–2.
        /// </summary>
        private bool DoRandomBitCountsFallWithinTotalAllowedRange()
        {
            int currentCount = 0;
            for (int i = 0; i < ConfigurationModifierSettings.BitsPerSubPacket; ++i)
            {
                int bit = 1 << i;
                if ((this.enabledOrDisabledCurrentPacket & bit) == bit)
                {
                    ++currentCount;
                }
            }

            if (currentCount < this.MinimumTotalPropAndModifierCount || currentCount > this.MaximumTotalPropAndModifierCount)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Props occupy bits 0–2 and use the prop range.
        /// </summary>
        private int GetNumberOfRandomPropsToAllow(IRandomHelper random)
        {
            int numRandomProps = this.GetRandomNumberOfNonEnabledBitsInRange(random, 0, ConfigurationModifierSettings.NumberOfProps, this.MinimumPropCount, this.MaximumPropCount);
            return numRandomProps;
        }

        /// <summary>
        /// Modifiers occupy bits 3–10 and use the modifier range.
        /// </summary>
        private int GetNumberOfRandomModifiersToAllow(IRandomHelper random)
        {
            int numRandomModifiers = this.GetRandomNumberOfNonEnabledBitsInRange(random, ConfigurationModifierSettings.NumberOfProps, ConfigurationModifierSettings.BitsPerSubPacket, this.MinimumModifierCount, this.MaximumModifierCount);
            return numRandomModifiers;
        }

        /// <summary>
        /// Turns on one bit, chosen by index among the bits in the range that are random-eligible
        /// but not yet active; it never clears a bit. The first pass counts the candidates and the
        /// second walks them again to the drawn index. With no candidate, nothing changes.
        /// </summary>
        private void ToggleRandomBit(IRandomHelper random, int minIndexInclusive, int maxIndexExclusive)
        {
            int currentCount = 0;
            int i, bit;
            for (i = minIndexInclusive; i < maxIndexExclusive; ++i)
            {
                bit = 1 << i;
                if ((this.enabledOrDisabledCurrentPacket & bit) != bit && (this.isRandomPacket & bit) == bit)
                {
                    ++currentCount;
                }
            }

            if (currentCount == 0)
            {
                return;
            }

            int indexBit = random.Next(currentCount);
            currentCount = 0;
            for (i = minIndexInclusive; i < maxIndexExclusive; ++i)
            {
                bit = 1 << i;
                if ((this.enabledOrDisabledCurrentPacket & bit) != bit && (this.isRandomPacket & bit) == bit)
                {
                    if (currentCount == indexBit)
                    {
                        this.enabledOrDisabledCurrentPacket |= (uint)bit;
                        return;
                    }

                    ++currentCount;
                }
            }
        }
    }
}
