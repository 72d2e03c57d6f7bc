/*
 * Holds one editable integer, RowsAddedBetweenNewColors, taken from the constructor's single
 * argument.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Common.Models.Settings
{
    public sealed class BoardPieceFactorySettings
    {
        public BoardPieceFactorySettings(int numberOfBlockSets)
        {
            RowsAddedBetweenNewColors = numberOfBlockSets;
        }

        #region Public Properties

        public int RowsAddedBetweenNewColors { get; set; }

        #endregion
    }
}
