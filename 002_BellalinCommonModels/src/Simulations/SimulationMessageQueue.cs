/*
 * Places simulation messages on free board rows, at most four at a time, with the rest waiting in
 * a list. Show puts a message on the first free row, skipping rows with blocks or other messages.
 * Update keeps shown messages above the blocks and drops finished messages and those at row 12. It
 * then fills free slots from the waiting list and drives each message's opacity.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using System.Collections.Generic;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Simulations
{
    public class SimulationMessageQueue
    {
        /// <summary>
        /// Limit on shown messages; further messages wait in queuedMessages.
        /// </summary>
        private const int MaxNumberOfMessages = 4;
        private List<ISimulationMessage> messages = new List<ISimulationMessage>();
        private List<ISimulationMessage> queuedMessages = new List<ISimulationMessage>();
        private float lowestRow;
        private string simulationId;
        private IBoard board;

        public List<ISimulationMessage> Messages { get { return messages; } }

        /// <summary>
        /// True when any shown message sits at row 12 or beyond.
        /// </summary>
        public bool IsLastRowOccupied
        {
            get
            {
                for (int i = 0; i < messages.Count; ++i)
                    if (messages[i].Y >= LowestRowToAddBlocks)
                        return true;
                return false;
            }
        }

        public SimulationMessageQueue(int characterIndex, IBoard board)
        {
            simulationId = characterIndex.ToString();
            this.board = board;
        }

        private float LowestRowToAddBlocks { get { return 12f; } }

        /// <summary>
        /// Only the first matching shown message is marked; waiting messages are not touched.
        /// </summary>
        public void MarkAsFinished(SimulationMessageType messageType)
        {
            for (int i = 0; i < messages.Count; ++i)
            {
                if (messages[i] != null && messages[i].Name == messageType)
                {
                    messages[i].IsFinished = true;
                    break;
                }
            }
        }

        public bool Contains(SimulationMessageType messageType)
        {
            for (int i = 0; i < messages.Count; ++i)
            {
                if (messages[i] != null && messages[i].Name == messageType)
                {
                    return true;
                }
            }
            for (int i = 0; i < queuedMessages.Count; ++i)
            {
                if (queuedMessages[i].Name == messageType)
                {
                    return true;
                }
            }
            return false;
        }

        public bool Show(ISimulationMessage message)
        {
            // A full queue returns false and keeps the message waiting.
            if (messages.Count == MaxNumberOfMessages)
            {
                queuedMessages.Add(message);
                return false;
            }
            // The length of the row array sets how many rows are tried, starting at row 0.
            var occupiedRows = GetOccupiedRows();
            var added = false;
            for (var row = 0; row < occupiedRows.Length; ++row)
            {
                if (occupiedRows[row]) continue;
                messages.Add(message);
                StartMessage(message, row);
                added = true;
                break;
            }
            // No free row also leaves the message waiting, appended at the end.
            if (!added)
                queuedMessages.Add(message);
            return added;
        }

        public void Update(float elapsedTime)
        {
            // Messages are kept above this row. For example, with lowestRow 5 and messages at Y 3
            // and 4, the largest gap, 2, shifts every message to rows 5 and 6, keeping their
            // spacing.
            lowestRow = board.LowestRowWithBlockers + 1;
            var shouldOffset = false;
            float minRow = 0;
            for (int i = 0; i < messages.Count; ++i)
            {
                var message = messages[i];
                if (message.Y <= lowestRow)
                {
                    shouldOffset = true;
                    minRow = System.Math.Max(lowestRow - message.Y, minRow);
                }
            }
            for (int i = 0; i < messages.Count && shouldOffset != false; ++i)
            {
                var message = messages[i];
                message.Y += minRow;
            }
            // Stepping i back after RemoveAt keeps the next message from being skipped.
            for (int i = 0; i < messages.Count; ++i)
            {
                var message = messages[i];
                // A message reaching row 12 unfinished is marked finished before removal, so its
                // IsFinished reads true afterwards.
                if (message.Y >= LowestRowToAddBlocks && !message.IsFinished)
                {
                    message.IsFinished = true;
                    messages.RemoveAt(i);
                    i--;
                }
                else if (message.IsFinished)
                {
                    messages.RemoveAt(i);
                    i--;
                }
            }
            //Add new from queued messages
            while (messages.Count < MaxNumberOfMessages && queuedMessages.Count > 0)
            {
                var message = queuedMessages[0];
                queuedMessages.RemoveAt(0);
                // A message that still finds no free row goes to the end of the waiting list, and
                // the loop stops so it is not retried this frame.
                if (!Show(message))
                    break;
            }
            for (int i = 0; i < messages.Count; ++i)
            {
                var message = messages[i];
                // From row 11 up the target becomes 0, with the old target kept as the start.
                if (message.Y >= LowestRowToAddBlocks - 1)
                {
                    message.StartOpacity = message.TargetOpacity;
                    message.TargetOpacity = 0;
                }
                if (message.Opacity < message.TargetOpacity)
                {
                    // Fades by the whole start-to-target change per second, for example 0 to 1
                    // over one second, clamped at the target.
                    var totalDelta = message.TargetOpacity - message.StartOpacity;
                    var newOpacity = (message.Opacity + elapsedTime * totalDelta);
                    if (totalDelta > 0)
                        newOpacity = System.Math.Min(newOpacity, message.TargetOpacity);
                    else
                        newOpacity = System.Math.Max(newOpacity, message.TargetOpacity);
                    message.Opacity = newOpacity;
                }
                else
                {
                    // Otherwise opacity equals the distance left to row 12, for example Y 11.25
                    // gives 0.75; lower messages get values above 1.
                    var delta = LowestRowToAddBlocks - message.Y;
                    message.Opacity = delta;
                }
            }
        }

        public void Reset()
        {
            // Shown messages are marked finished and dropped; waiting messages stay.
            while (messages.Count > 0)
            {
                messages[0].IsFinished = true;
                messages.RemoveAt(0);
            }
        }

        private void StartMessage(ISimulationMessage message, float row)
        {
            message.Y = row;
            message.Opacity = message.StartOpacity;
            message.IsFinished = false;
            message.Start();
        }

        private bool[] GetOccupiedRows()
        {
            var occupiedRows = board.GetOccupiedRows();
            for (int i = 0; i < messages.Count; i++)
            {
                var message = messages[i];
                // Y is truncated to a row index, so a message at 3.7 claims row 3; a block already
                // there is only logged.
                if (occupiedRows[(int)message.Y])
                    Trace.Log(TraceLevel.Warning, TraceComponent.Simulation, "A block currently occupies the same space as a message: {0}, {1}", message.Name, message.Argument);
                occupiedRows[(int)message.Y] = true;
            }
            return occupiedRows;
        }
    }
}
