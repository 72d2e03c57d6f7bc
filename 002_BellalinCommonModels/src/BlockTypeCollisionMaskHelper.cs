/*
 * Converts block types into byte masks in which each type sets the bit at its enum value, and
 * tests, counts and lists the colours set in such masks. A wildcard maps to 127, which sets bits 0
 * to 6. A standard colour maps to its single bit, and any other type maps to 0.
 * GetActiveStandardBlockTypesInMask returns shared cached arrays, so each call overwrites the
 * result of any earlier call that had the same colour count.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models
{
    public static class BlockTypeCollisionMaskHelper
    {
        public const byte NullMask = 0xff;

        /// <summary>
        /// The bits of the six standard colours.
        /// </summary>
        public const byte ALL_COLORS_COLLISION_MASK = 63;

        /// <summary>
        /// One reusable array for each colour count from 0 to 6, which is the full range
        /// GetNumberOfColorsInMask can return. Callers must copy an entry if they need it after the
        /// next call with the same count.
        /// </summary>
        private static BlockType[][] activeBlockTypesInMaskCache =
        {
            new BlockType[0], new BlockType[1], new BlockType[2], new BlockType[3], new BlockType[4], new BlockType[5], new BlockType[6],
        };

        /// <summary>
        /// Used for shot blockers, garage gates, etc.
        /// </summary>
        public static byte GetCollisionMaskIncludingGenericWildcards (BlockType blockType)
        {
            if (blockType == BlockType.Wildcard)
            {
                // 127 sets the seven low bits, so the wildcard collides with every colour bit and
                // with bit 6 as well.
                return 127;
            }

            if (blockType.IsStandardColor())
            {
                return GetCollisionMask(blockType);
            }

            return 0;
        }

        public static bool IsGenericWildcard (byte value)
        {
            // Only bits 0 to 5 are checked, so 63, 127 and NullMask (0xff) all count as generic
            // wildcards.
            return (value & ALL_COLORS_COLLISION_MASK) == ALL_COLORS_COLLISION_MASK;
        }

        public static bool CollidesWith (this byte value, IBlock block)
        {
            // True when the block's mask and this mask share at least one bit.
            return (block.BlockTypeCollisionMask & value) != 0;
        }

        public static bool CollidesWith (this byte value, BlockType blockType)
        {
            if (blockType == BlockType.Wildcard)
            {
                //always collides
                return true;
            }

            int index = (int)blockType;
            // Only bits 0 to 6 can be tested, so types whose value is above 6 never collide.
            if (index > 6)
            {
                return false;
            }

            byte mask = (byte)(1 << index);
            // For example, a mask of 5 (bits 0 and 2) and a type with value 2 give a test bit of
            // 4, so the result is true.
            return ((value & mask) == mask);
        }

        public static byte GetCollisionMask (this BlockType blockType)
        {
            int index = (int)blockType;
            // There is no range check here: a type with a value from 8 to 31 shifts past the byte,
            // and the cast truncates the result to 0.
            byte mask = (byte)(1 << index);

            return mask;
        }

        public static bool CollidesWithExactlyOneColor (byte value)
        {
            // True only when exactly one of bits 0 to 5 is set and no other bit is set, so 64 and
            // 3 both give false.
            return value == 1 ||
                   value == 2 ||
                   value == 4 ||
                   value == 8 ||
                   value == 16 ||
                   value == 32;
        }

        /// <summary>
        /// Counts only bits 0 to 5. For example, 0x07 gives 3 and 127 gives 6.
        /// </summary>
        public static int GetNumberOfColorsInMask (this byte value)
        {
            int numberOfColorsInMask = 0;

            if ((value & 1) == 1)
            {
                numberOfColorsInMask++;
            }

            if ((value & 2) == 2)
            {
                numberOfColorsInMask++;
            }

            if ((value & 4) == 4)
            {
                numberOfColorsInMask++;
            }

            if ((value & 8) == 8)
            {
                numberOfColorsInMask++;
            }

            if ((value & 16) == 16)
            {
                numberOfColorsInMask++;
            }

            if ((value & 32) == 32)
            {
                numberOfColorsInMask++;
            }

            return numberOfColorsInMask;
        }

        /// <summary>
        /// uses a cache array for the return type
        /// so that GC doesn't create tons of useless arrays 
        /// for each shot blocker block to be matched on
        /// </summary>
        public static BlockType[] GetActiveStandardBlockTypesInMask (byte value)
        {
            // The set-bit count chooses which cache slot to use, so the array length equals the
            // number of colours the loop is expected to write.
            BlockType[] result = activeBlockTypesInMaskCache[GetNumberOfColorsInMask(value)];

            if (result.Length > 0)
            {
                int index = 0;
                // Writes matching colours in the order of PatternMatch.Colors; index tracks the
                // next free slot.
                foreach (BlockType color in PatternMatch.Colors)
                {
                    if (CollidesWith(value, color))
                    {
                        result[index] = color;
                        index++;
                    }
                }
            }

            return result;
        }
    }
}
