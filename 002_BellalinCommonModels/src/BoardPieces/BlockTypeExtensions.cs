/*
 * Classifies block types as floating blockers, blockers, the six standard colours or smashable
 * types. It maps colours and the wildcard to StringIds, and maps a removed block's position in a
 * shot sequence to a StringId. BoardPiecesById sorts pieces in ascending Id order. Both
 * conversions throw ArgumentException for any input they do not map.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.BoardPieces
{
    public static class BlockTypeExtensions
    {
        public static bool IsFloatingBlocker(this BlockType blockType)
        {
            return blockType == BlockType.FloatingBlockerEven ||
                   blockType == BlockType.FloatingBlockerOdd ||
                   blockType == BlockType.FloatingBlockerCountdown;
        }

        public static bool IsBlocker(this BlockType blockType)
        {
            // A blocker is a shot blocker or any of the three floating-blocker types.
            return blockType == BlockType.ShotBlocker || blockType.IsFloatingBlocker();
        }

        public static bool IsStandardColor(this BlockType blockType)
        {
            switch (blockType)
            {
                case BlockType.Red:
                case BlockType.Yellow:
                case BlockType.Blue:
                case BlockType.Green:
                case BlockType.Purple:
                case BlockType.Gray:
                    return true;
            }

            return false;
        }

        public static bool IsSmashable(this BlockType blockType)
        {
            // Unlike IsStandardColor, this also accepts the wildcard.
            return blockType.IsStandardColor() || blockType == BlockType.Wildcard;
        }

        public static StringId ToStringId(this BlockType blockType)
        {
            switch (blockType)
            {
                case BlockType.Red:
                    return StringId.Red;
                case BlockType.Yellow:
                    return StringId.Yellow;
                case BlockType.Blue:
                    return StringId.Blue;
                case BlockType.Green:
                    return StringId.Green;
                case BlockType.Purple:
                    return StringId.Purple;
                case BlockType.Gray:
                    return StringId.Gray;
                case BlockType.Wildcard:
                    return StringId.Wildcard;
                default:
                    {
                        // Any type that is not a colour or the wildcard, for example ShotBlocker,
                        // reaches this branch.
                        throw new ArgumentException("BlockType not convertable to StringId: " + blockType);
                    }
            }
        }

        public static StringId ToSequenceStringId(this IBlock block)
        {
            // Only positions 1 to 3 are mapped; a count of 0 or of 4 or more throws.
            int sequenceCount = block.RemovalInformation.NumberOfBlocksShotInSequenceWhenRemoved;
            switch(sequenceCount)
            {
                case 1:
                    return StringId.FirstBlockInSequence;
                case 2:
                    return StringId.SecondBlockInSequence;
                case 3:
                    return StringId.ThirdBlockInSequence;
                default:
                    throw new ArgumentException(string.Format("Unexpected sequence count: {0}", sequenceCount));
            }
        }
    }

    public class BoardPiecesById : IComparer<IBoardPiece>
    {
        public int Compare(IBoardPiece x, IBoardPiece y)
        {
            // Ids come from BoardPiece's counter, which starts at 1, so subtracting one positive
            // Id from another cannot overflow. A null argument throws.
            return x.Id - y.Id;
        }
    }
}
