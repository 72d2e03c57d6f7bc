/*
 * Keeps one player's round as a compact byte log in a fixed 4096-byte buffer. Most records are a
 * single byte whose high nibble gives the kind and whose low nibble gives a column, count or flag;
 * some records carry extra little-endian payload bytes. The Record methods append locally, often
 * overwriting or merging with the last byte, and set IsDirty and LastResetPosition.
 * ApplyRemoteData lays incoming bytes over the same buffer and yields a HistoryAction for each
 * record that differs. Changing RoundId or calling ClearHistory resets the log and all of its
 * flags.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Players.History
{
    public sealed class PlayerHistory : IPlayerHistory
    {
        /// <summary>
        /// HistoryData is allocated once at this size and never replaced. ApplyRemoteData clamps
        /// incoming ranges to it.
        /// </summary>
        private static readonly int TransferBlockSize = 4096;
        /// <summary>
        /// Defeat records store the score divided by this value, so any decoded defeat score is a
        /// multiple of 5.
        /// </summary>
        private static readonly int PlayerDefeatedScoreScale = 5;

        /// <summary>
        /// Backing value for RoundId. The setter compares against it to decide whether to clear.
        /// </summary>
        private int roundId;

        //  These properties are only meaningful at the start of a round, and can be a bit wrong
        //  as the network gets messed up.  We record if the first input was a playing action so we
        //  don't get it confused with the starting positions.
        private bool inputSeen;
        /// <summary>
        /// Set once ApplyRemoteData has marked a HistoryAction as the first playing input, so later
        /// actions are never marked. Only ClearHistory resets it.
        /// </summary>
        private bool playingActionSeen;

        public PlayerHistory()
        {
            this.roundId = 0;

            this.HistoryData = new byte[PlayerHistory.TransferBlockSize];
            this.HistoryData[0] = 0;

            this.ResetPuzzleResetsBoard = true;
        }

        public byte[] HistoryData { get; private set; }
        /// <summary>
        /// Count of meaningful bytes, which is also where the next record is written.
        /// </summary>
        public uint HistoryDataUsed { get; private set; }
        public uint HistoryTick { get; set; }
        /// <summary>
        /// Start of the most recent defeat, checkpoint or board-resetting ResetPuzzle record.
        /// </summary>
        public uint LastResetPosition { get; private set; }
        public bool IsDirty { get; set; }

        //  There's an initial fight over whose game the history refers to so don't clear before we start the round.
        public int RoundId
        {
            get
            {
                return this.roundId;
            }

            set
            {
                // Only a different id clears the history, so setting the same id again keeps the
                // recorded data.
                if (this.roundId != value)
                {
                    this.ClearHistory();
                    this.roundId = value;
                }
            }
        }

        public bool IsOutOfSync { get; set; }
        public bool ResetPuzzleResetsBoard { get; set; }

        /// <summary>
        /// Only the first byte is zeroed; older bytes stay in the buffer. ApplyRemoteData treats
        /// anything past HistoryDataUsed as zero, so those stale bytes are not compared against.
        /// </summary>
        public void ClearHistory()
        {
            this.IsDirty = false;
            this.IsOutOfSync = false;
            this.HistoryDataUsed = 0;
            this.HistoryData[0] = 0;
            this.HistoryTick = 0;
            this.LastResetPosition = 0;
            this.inputSeen = false;
            this.playingActionSeen = false;
            this.ResetPuzzleResetsBoard = true;
        }

        //  Duplicates movement actions in the network, but local() is used for debugging/diffs.
        public void RecordAction(ActionType action)
        {
            //  History stores an extra null type byte on the end of the data just to make things
            //  easier for itself (e.g. checking the last type when recording rows / segements)
            //  and clears on fixed blocks.  The blocks are set to fit into 4k (inc any packet headers)

            HistoryType recordedAction = HistoryType.None;

            // The checks run from the most specific fire variant down to plain Fire, and the first
            // match wins. An action with none of these becomes a plain Move.
            HistoryType baseAction =
                action.Matches(ActionType.FireAndMiss)
                    ? HistoryType.MoveAndMiss
                    : action.Matches(ActionType.FireAndWhiff)
                        ? HistoryType.MoveAndWhiff
                        : action.Matches(ActionType.Fire) ? HistoryType.MoveAndFire : HistoryType.Move;

            // Keeps only the column and reset flags, so exactly one of them must be set to hit a
            // case. For example, Fire with ActOnColumn3 records MoveAndFire + 2. No flag, or
            // several, leaves None and nothing is written.
            switch (action & (ActionType.ActOnColumn1 | ActionType.ActOnColumn2 | ActionType.ActOnColumn3 |
                              ActionType.ActOnColumn4 | ActionType.ActOnColumn5 | ActionType.ActOnColumn6 |
                              ActionType.ActOnColumn7 | ActionType.ResetPuzzle))
            {
                case ActionType.ActOnColumn1:
                    recordedAction = (HistoryType)((byte)baseAction);
                    break;
                case ActionType.ActOnColumn2:
                    recordedAction = (HistoryType)((byte)baseAction + 1);
                    break;
                case ActionType.ActOnColumn3:
                    recordedAction = (HistoryType)((byte)baseAction + 2);
                    break;
                case ActionType.ActOnColumn4:
                    recordedAction = (HistoryType)((byte)baseAction + 3);
                    break;
                case ActionType.ActOnColumn5:
                    recordedAction = (HistoryType)((byte)baseAction + 4);
                    break;
                case ActionType.ActOnColumn6:
                    recordedAction = (HistoryType)((byte)baseAction + 5);
                    break;
                case ActionType.ActOnColumn7:
                    recordedAction = (HistoryType)((byte)baseAction + 6);
                    break;
                case ActionType.ResetPuzzle:
                    recordedAction = HistoryType.ResetPuzzle;
                    break;
            }

            //  Record every decision that is a key press.
            if (recordedAction != HistoryType.None)
            {
                uint pos = this.HistoryDataUsed;
                if (pos > 0)
                {
                    // A preceding plain Move or zero byte is overwritten rather than kept. For
                    // example, a buffer ending in Move+1 followed by a fire on column 3 ends up
                    // holding only MoveAndFire+2 in that slot.
                    HistoryType lastAction = (HistoryType)(this.HistoryData[pos - 1]);
                    HistoryType lastBaseAction = (HistoryType)(((byte)lastAction) & 240);

                    if (lastBaseAction == HistoryType.Move || (byte)lastAction == 0)
                    {
                        pos--;
                    }
                }

                // A reset that does not reset the board leaves LastResetPosition where it was.
                if (recordedAction == HistoryType.ResetPuzzle && this.ResetPuzzleResetsBoard)
                {
                    this.LastResetPosition = pos;
                }

                this.HistoryData[pos] = (byte)recordedAction;
                this.HistoryDataUsed = pos + 1;

                this.IsDirty = true;
            }
        }

        public void RecordCheckpoint(int playerPosition, CheckpointInfo info)
        {
            //  We don't actuall need to record the tick for checkpoints as the network information is sufficient to sync them.
            uint recordPosition = this.HistoryDataUsed;
            // The reset position marks the first byte of this checkpoint record.
            this.LastResetPosition = recordPosition;

            // A plain Checkpoint writes only the final position byte. Other types write a header,
            // two slot bytes and a 4-byte seed first. A non-virtual bonus with slots 2 and 5 gives
            // BonusCheckpoint, 2, 5, four seed bytes, then Move plus the position: eight bytes in
            // all.
            if (info.CheckpointType != CheckpointType.Checkpoint)
            {
                //  Checkpoint details
                this.HistoryData[recordPosition++] =
                    (byte)(HistoryType.BonusCheckpoint + (byte)(info.IsPatternVirtual ? 1 : 0));
                this.HistoryData[recordPosition++] = info.FirstPatternSlot;
                this.HistoryData[recordPosition++] = info.SecondPatternSlot;

                // EncodeInt appends at HistoryDataUsed, so the count must cover the three bytes
                // just written before the seed is encoded.
                this.HistoryDataUsed = recordPosition;

                this.EncodeInt(info.RandomSeed, 4);

                recordPosition = this.HistoryDataUsed;
            }

            //  Finally the movement data.
            this.HistoryData[recordPosition] = (byte)(HistoryType.Move + (byte)playerPosition);
            this.HistoryDataUsed = recordPosition + 1;

            this.IsDirty = true;
        }

        public void RecordDefeat(int scoreGreaterThanLowestScore)
        {
            uint recordPosition = this.HistoryDataUsed;
            this.LastResetPosition = recordPosition;

            // Negative scores become 0 and the result is capped at 15. For example, 37 gives 37 /
            // 5 = 7 and the byte PlayerDefeated + 7, which decodes back to 35. Any score of 75 or
            // more gives 15.
            byte scoreCount =
                (byte)Math.Min(Math.Max(0, scoreGreaterThanLowestScore) / PlayerHistory.PlayerDefeatedScoreScale, 15);
            this.HistoryData[recordPosition] = (byte)(HistoryType.PlayerDefeated + scoreCount);
            this.HistoryDataUsed = recordPosition + 1;

            this.IsDirty = true;
        }

        public void RecordEmpty()
        {
            //  This is inefficient but misses should be an unusual event.
            uint recordPosition = this.HistoryDataUsed;
            // An empty buffer always gets the zero byte. Otherwise a second zero is not added
            // after an existing one.
            if (recordPosition == 0 || this.HistoryData[recordPosition - 1] != 0)
            {
                this.HistoryData[recordPosition] = 0;
                this.HistoryDataUsed = recordPosition + 1;

                this.IsDirty = true;
            }
        }

        public void RecordAddPuzzleSegment(int segmentPosition, PuzzleSettings puzzleSettings)
        {
            uint recordPosition = this.HistoryDataUsed;
            if (recordPosition > 0)
            {
                HistoryType lastAction = (HistoryType)(this.HistoryData[recordPosition - 1]);

                // A trailing None byte is dropped so the segment header takes its place.
                if (lastAction == HistoryType.None)
                {
                    recordPosition--;
                }
            }

            this.HistoryData[recordPosition] = (byte)(HistoryType.AddPuzzleSegment);
            this.HistoryDataUsed = recordPosition + 1;
            recordPosition++;

            // Three bytes hold the segment position and four hold the puzzle id, looked up by
            // offset from PuzzleFloor. With a floor of 10 and position 12, the id comes from
            // AllPuzzleIds[2]. With the trailing zero, the record is nine bytes.
            this.EncodeInt(segmentPosition, 3);
            this.EncodeInt(puzzleSettings.AllPuzzleIds[segmentPosition - puzzleSettings.PuzzleFloor], 4);

            // A trailing zero byte closes the record. A following action, row or segment record
            // overwrites it.
            this.HistoryData[this.HistoryDataUsed] = 0;
            this.HistoryDataUsed += 1;

            this.IsDirty = true;
        }

        public void RecordAddRows(uint rows)
        {
            uint recordStartPosition = this.HistoryDataUsed;
            int rowCount = (int)rows;

            if (recordStartPosition > 0)
            {
                HistoryType lastAction = (HistoryType)(this.HistoryData[recordStartPosition - 1]);
                HistoryType lastBaseAction = (HistoryType)(((byte)lastAction) & 240);

                // New rows merge into a preceding AddRows byte, or replace a zero byte, whose low
                // nibble is 0. For example, AddRows+10 followed by 20 rows gives 30, which is
                // rewritten as AddRows+15 and AddRows+15.
                if (lastBaseAction == HistoryType.AddRows || (byte)lastAction == 0)
                {
                    recordStartPosition--;
                    rowCount += this.HistoryData[recordStartPosition] & 15;
                }
            }

            // Each byte holds at most 15 rows. A total of zero writes nothing and leaves any
            // merged byte's slot as it was.
            while (rowCount > 0)
            {
                this.HistoryData[recordStartPosition] = (byte)(HistoryType.AddRows + (byte)Math.Min(rowCount, 15));
                this.HistoryDataUsed = recordStartPosition + 1;

                recordStartPosition++;
                rowCount -= 15;

                this.IsDirty = true;
            }
        }

        /// <summary>
        /// This is an iterator, so no bytes are copied and HistoryDataUsed does not change until
        /// the caller enumerates it. The caller must read it to the end for the final bookkeeping
        /// to run.
        /// </summary>
        public IEnumerable<HistoryAction> ApplyRemoteData(byte[] historyData, uint historyPositionStart,
            uint historyDataLength)
        {
            //  We overwrite our own history with the local history so we have to remove information in a diff

            uint bufferLength = (uint)this.HistoryData.Length;
            // A start outside the buffer copies nothing. Otherwise the length is cut to the space
            // left in the buffer, then to the size of the incoming array, with null counting as
            // empty.
            if (historyPositionStart >= bufferLength)
            {
                historyDataLength = 0;
            }
            else
            {
                historyDataLength = Math.Min(historyDataLength, bufferLength - historyPositionStart);
            }

            historyDataLength = Math.Min(historyDataLength, historyData == null ? 0u : (uint)historyData.Length);

            for (int position = 0; position < historyDataLength; position++)
            {
                HistoryType localRecord = (HistoryType)(historyData[position]);
                // Bytes at or past HistoryDataUsed compare as zero, whatever stale data the buffer
                // still holds there.
                HistoryType remoteRecord =
                    (HistoryType)(position + historyPositionStart < this.HistoryDataUsed
                        ? this.HistoryData[position + historyPositionStart]
                        : (byte)0);

                this.HistoryData[position + historyPositionStart] = (byte)localRecord;

                // Only bytes that differ produce actions, so replaying data that is already
                // present yields nothing from this loop.
                if (localRecord != remoteRecord)
                {
                    // True only for the very first byte written into an empty history.
                    bool hadZeroByte = (position == 0 && this.HistoryDataUsed == 0);
                    ActionType actionType = ActionType.None;
                    int score = 0;
                    bool physicsOnly = false;
                    bool movementOnly = false;
                    bool isCheckpoint = false;
                    int addedPuzzleSegment = 0;
                    int addedPuzzleId = 0;
                    int recordStartPosition = position;

                    if (localRecord == HistoryType.ResetPuzzle)
                    {
                        actionType = ActionType.ResetPuzzle;
                    }
                    else
                    {
                        HistoryType actionTypeFromType = (HistoryType)(((byte)localRecord) & 240);
                        byte actionTypeRawData = (byte)(((byte)localRecord) & 15);

                        switch (actionTypeFromType)
                        {
                            case HistoryType.AddRows:
                                // Score is the change in row count. For example, an existing
                                // AddRows+4 replaced by AddRows+9 gives 5.
                                score = actionTypeRawData - (((byte)remoteRecord) & 15);
                                break;
                            case HistoryType.BonusCheckpoint:
                                // DecodeInt advances position past the payload and copies those
                                // bytes, so the loop resumes at the next record without comparing
                                // the payload bytes. The low nibble becomes bits 16 and up of the
                                // segment value.
                                addedPuzzleSegment = this.DecodeInt(ref position, historyData, historyPositionStart,
                                    historyDataLength, 2);
                                addedPuzzleSegment += actionTypeRawData << 16;

                                addedPuzzleId = this.DecodeInt(ref position, historyData, historyPositionStart,
                                    historyDataLength, 4);
                                isCheckpoint = true;
                                break;
                            case HistoryType.AddPuzzleSegment:
                                addedPuzzleSegment = this.DecodeInt(ref position, historyData, historyPositionStart,
                                    historyDataLength, 3);
                                addedPuzzleId = this.DecodeInt(ref position, historyData, historyPositionStart,
                                    historyDataLength, 4);
                                break;
                            case HistoryType.Move:
                                // The low nibble selects one bit counting up from bit 16. For
                                // example, 2 gives 65536 << 2, which is bit 18.
                                actionType = (ActionType)(65536 << actionTypeRawData);
                                break;
                            case HistoryType.MoveAndFire:
                                actionType = (ActionType)((65536 << actionTypeRawData) | 1);
                                break;
                            case HistoryType.MoveAndMiss:
                                actionType = (ActionType)((65536 << actionTypeRawData) | 1 | 0x02000000);
                                break;
                            case HistoryType.MoveAndWhiff:
                                actionType = (ActionType)((long)(65536 << actionTypeRawData) | 1L | 0x2000000000L);
                                break;
                            case HistoryType.PlayerDefeated:
                                physicsOnly = true;
                                score = actionTypeRawData * PlayerHistory.PlayerDefeatedScoreScale;
                                break;
                        }
                    }

                    this.inputSeen = true;

                    if (physicsOnly ||
                        (localRecord == HistoryType.ResetPuzzle && this.ResetPuzzleResetsBoard) ||
                        isCheckpoint)
                    {
                        // The reset position is stored as an absolute buffer index, so the start
                        // offset of this remote block is added.
                        this.LastResetPosition = (uint)recordStartPosition + historyPositionStart;
                        // On the first record into an empty history, the reset still moves
                        // LastResetPosition, but the yielded action carries no action, score or
                        // physics flag.
                        if (hadZeroByte)
                        {
                            //  Don't testing the reset position on first round start, we get mixed up so need this magic bool!
                            //  This is a bit of a bodge for puzzle whiff unfortunately, but there's only so much time.
                            actionType = ActionType.None;
                            score = 0;
                            physicsOnly = false;
                        }
                    }

                    bool isFirstPlayingInput = false;
                    // The first action that fires, is a checkpoint, adds a segment or has a
                    // positive non-physics score is marked once. Later actions are not marked
                    // until ClearHistory runs.
                    if (!this.playingActionSeen)
                    {
                        if (actionType.Matches(ActionType.Fire) ||
                            isCheckpoint ||
                            addedPuzzleSegment > 0 ||
                            (score > 0 && !physicsOnly))
                        {
                            isFirstPlayingInput = true;
                            this.playingActionSeen = true;
                        }
                    }

                    yield return new HistoryAction(
                        actionType,
                        score,
                        physicsOnly,
                        hadZeroByte,
                        isFirstPlayingInput,
                        isCheckpoint,
                        addedPuzzleSegment,
                        addedPuzzleId);
                }
            }

            if (historyPositionStart < bufferLength)
            {
                // HistoryDataUsed only grows here, to cover the end of the copied range.
                this.HistoryDataUsed = Math.Max(this.HistoryDataUsed, historyPositionStart + historyDataLength);
            }

            //  We always store a first action of ActionType.None at the start of recording.
            //  We don't get recieve it off the network because it's needed for sync purposes.
            //  So we'll just add artificially always from here.
            if (!this.inputSeen)
            {
                this.inputSeen = true;
                yield return new HistoryAction(ActionType.None, 0, false, true, false, false, 0, 0);
            }
        }

        /// <summary>
        /// Reads up to numberOfBytes bytes after position, little-endian, copying each into the
        /// local buffer. It stops early at the end of the clamped range, giving a partial value,
        /// and leaves position on the last byte it read. For example, 0x34 then 0x12 gives 0x1234.
        /// </summary>
        private int DecodeInt(ref int position, byte[] historyData, uint historyPositionStart, uint historyDataLength,
            int numberOfBytes)
        {
            int result = 0;

            for (int byteRead = 0; byteRead < numberOfBytes && position + 1 < historyDataLength; byteRead++)
            {
                position++;
                byte decodeByte = historyData[position];

                this.HistoryData[position + historyPositionStart] = decodeByte;
                result += (decodeByte) << (8 * byteRead);
            }

            return result;
        }

        /// <summary>
        /// Appends the low bytes first and advances HistoryDataUsed each time. For example, 0x1234
        /// with three bytes writes 0x34, 0x12 and 0x00.
        /// </summary>
        private void EncodeInt(int valueToEncode, int numberOfBytes)
        {
            while (numberOfBytes-- > 0)
            {
                this.HistoryData[this.HistoryDataUsed] = (byte)(valueToEncode & 255);
                this.HistoryDataUsed += 1;
                valueToEncode = valueToEncode >> 8;
            }
        }
    }
}
