/*
 * Delays the board's stalemate test. Each queue request restarts a countdown of the configured
 * StalemateDetectionWaitTime. When Update runs the countdown down, IsUnableToMove becomes true if
 * the board cannot remove any single block, given the most recently destroyed block type. The
 * result holds until Clear or the next completed check.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Simulations
{
    public sealed class SimulationStalemate
    {
        private readonly IBoard board;
        private readonly ISettings settings;

        private BlockType? mostRecentlyDestroyedBlockType;
        private float timeUntilStalemateConditionCheck;

        public SimulationStalemate(IBoard board, ISettings settings)
        {
            this.board = board;
            this.settings = settings;

            Clear();
        }

        public bool IsUnableToMove
        {
            get;
            private set;
        }

        public void Clear()
        {
            IsUnableToMove = false;
            mostRecentlyDestroyedBlockType = null;
            timeUntilStalemateConditionCheck = 0;
        }

        /// <summary>
        /// Recording a block also restarts the wait, so a burst of destroyed blocks produces one
        /// check after the last one.
        /// </summary>
        public void SetActiveBlock(BlockType? blockType)
        {
            mostRecentlyDestroyedBlockType = blockType;

            QueueStalemateCheck();
        }

        public void QueueStalemateCheck()
        {
            timeUntilStalemateConditionCheck = settings.MatchSettings.StalemateDetectionWaitTime;
        }

        public void Update(float elapsedTime)
        {
            // Zero means no check is pending, so a configured wait of zero or less never triggers
            // a check.
            if (timeUntilStalemateConditionCheck > 0)
            {
                timeUntilStalemateConditionCheck -= elapsedTime;
                if (timeUntilStalemateConditionCheck <= 0)
                {
                    // Set to zero so the check runs once per queue request.
                    timeUntilStalemateConditionCheck = 0;

                    IsUnableToMove = !board.CanRemoveAnySingleBlock(mostRecentlyDestroyedBlockType);
                }
            }
        }
    }
}
