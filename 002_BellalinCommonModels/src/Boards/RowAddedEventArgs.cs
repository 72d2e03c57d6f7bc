using System;

namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// Row added event arguments.
    /// </summary>
    public sealed class RowAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor; true when the board's last row was already occupied at the
        /// time the row was added.
        /// </summary>
        public readonly bool IsLastRowOccupied;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isLastRowOccupied">Is the last row of the board occupied.</param>
        public RowAddedEventArgs(bool isLastRowOccupied)
        {
            IsLastRowOccupied = isLastRowOccupied;
        }
    }
}
