using System;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Picks the colour of the next block of a row.
    /// </summary>
    public interface IBlockTypeGenerator
    {
        Bellalin.Common.Models.BoardPieces.BlockType GetNextBlockType(ISettings settings, Random random, int rowsAdded, RubberBandingType rubberBanding);
    }
}
