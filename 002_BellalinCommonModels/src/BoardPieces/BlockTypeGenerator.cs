/*
 * Picks the type for each new block at random from a palette that widens as a match goes on. A
 * count starts at 3. In Elimination mode it gains one when rubber banding is any ExtraBlocksFactor
 * value. It gains one more for every started run of RowsAddedBetweenNewColors rows once the
 * starting rows plus the added rows pass RowsAddedBeforeFirstNewColor. The count is then capped
 * and used as an exclusive bound into allBlockTypes, so only the front of that array can be drawn.
 */
using System;
using System.Linq;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.BoardPieces
{
    internal class BlockTypeGenerator : IBlockTypeGenerator
    {
        /// <summary>
        /// Order matters here: GetNextBlockType only draws from the front of this array, so a
        /// type's position decides how soon it can appear.
        /// </summary>
        private BlockType[] allBlockTypes = new BlockType[]
        {
            BlockType.Red,
            BlockType.Yellow,
            BlockType.Blue,
            BlockType.Green,
            BlockType.Purple,
            BlockType.Gray,
            BlockType.Wildcard,
            BlockType.ShotBlocker,
            BlockType.FloatingBlockerEven,
            BlockType.FloatingBlockerOdd,
            BlockType.FloatingBlockerCountdown
        };

        public Bellalin.Common.Models.BoardPieces.BlockType GetNextBlockType(ISettings settings, Random random, int rowsAdded, RubberBandingType rubberBanding)
        {
            int numberOfLifetimeGames = 3; // start with 3 types

            // if playing elimination, add another color based on the rubber banding
            if (settings.MatchModeSettings.ModeType == ModeType.Elimination)
            {
                switch (rubberBanding)
                {
                    case RubberBandingType.ExtraBlocksFactor1:
                    case RubberBandingType.ExtraBlocksFactor2:                    
                    case RubberBandingType.ExtraBlocksFactor3:
                    case RubberBandingType.ExtraBlocksFactor4:
                    case RubberBandingType.ExtraBlocksFactor5:
                    {
                        numberOfLifetimeGames++;
                        break;
                    }

                    default: break;
                }
            }

            // calculate based on the max colors so far
            int rowsSinceFirstColorChange = rowsAdded + settings.MatchModeSettings.StartingNumberOfRows - settings.MatchModeSettings.RowsAddedBeforeFirstNewColor;
            // Example: StartingNumberOfRows 5, RowsAddedBeforeFirstNewColor 8 and rowsAdded 10
            // give 7 here. With RowsAddedBetweenNewColors 4 that adds ceil(7/4) = 2, so the count
            // becomes 5 (Red to Purple). A result of zero or below adds nothing.
            if (rowsSinceFirstColorChange > 0)
            {
                numberOfLifetimeGames += (int)Math.Ceiling((float)rowsSinceFirstColorChange / (float)settings.BoardPieceFactorySettings.RowsAddedBetweenNewColors);
            }

            // limit by the total number of block colors available right now
            numberOfLifetimeGames = Math.Min(numberOfLifetimeGames, allBlockTypes.Length - 1);
            // MaximumColorToAdd acts as the highest allowed index. For example, a value of 4 lets
            // indices 0 to 4 be drawn.
            numberOfLifetimeGames = Math.Min(numberOfLifetimeGames, (int)(settings.MatchModeSettings.MaximumColorToAdd + (int)1)); // + 1 to convert between zero based index and count

            // pick a random block using it
            return allBlockTypes[random.Next(numberOfLifetimeGames)];
        }
    }
}
