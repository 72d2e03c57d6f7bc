/*
 * Carries round, lobby and game state between peers as one message whose binary layout depends on
 * its NetworkMessageType. The reading constructor decodes fields in exactly the order Serialize
 * encodes them. Each block is present only for the message types that write it, so both sides must
 * change together or the reader falls out of step. Fields a type does not carry keep their
 * defaults, and array fields get shared empty arrays instead. The sending constructor swaps null
 * arrays for those same empties, so Serialize can read their lengths. Both directions end with the
 * trailing guard from the base class.
 */
using System;
using System.IO;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Network.Messages
{
    public class RoundStateNetworkMessage : NetworkMessage
    {
        /// <summary>
        /// Shared zero-length arrays stand in for absent data. They have no elements to change, so
        /// every instance can be handed the same one without messages affecting each other.
        /// </summary>
        private static readonly int[] EmptyArray = new int[0];
        private static readonly bool[] EmptyBooleanArray = new bool[0];
        private static readonly PlayerId[] EmptyPlayerIdArray = new PlayerId[0];

        /// <summary>
        /// Null when the sender did not know the active avatar. On the wire the value is shifted up
        /// by one so that 0 can mean unknown.
        /// </summary>
        public readonly AvatarType? ActiveAvatar;

        public readonly int GameStartRoundId;

        public readonly PlayerId LastWinner;

        public readonly byte Taunt;

        public readonly bool[] ClosedSlots;

        public readonly int[] Scores;

        public readonly int HandicapFloor;

        public readonly ModeType ModeType;

        public readonly MatchModeLimitSettings MatchModeLimitSettings;

        public readonly PuzzleSettings PuzzleSettings;

        public readonly RoundSettings RoundSettings;

        public readonly List<int> Seeds;

        public readonly PlayerId[] PlayersInGame;
        public readonly int RoundId;

        /// <summary>
        /// The message type is passed in rather than read, because Serialize writes it as the first
        /// byte and it must already be consumed. Reading therefore starts at GameStartRoundId for
        /// GameState, or at RoundId for every other type.
        /// </summary>
        public RoundStateNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader) : base(messageType, sender)
        {
            if (messageType == NetworkMessageType.GameState)
            {
                // Only GameState carries the starting round id; for other types it stays 0.
                this.GameStartRoundId = reader.ReadInt32();
            }
            this.RoundId = reader.ReadInt32();
            // A presence flag comes before the six limit fields; when it is false,
            // MatchModeLimitSettings stays null.
            bool hasLimits = reader.ReadBoolean();
            if (hasLimits)
            {
                // C# evaluates arguments left to right, so the stream order is: rubber banding,
                // same boards, option index, modifier packet, block bad moves, slow down final
                // shot. The modifier packet is read as an 8-byte unsigned value, so the writer
                // must emit that width.
                this.MatchModeLimitSettings = new MatchModeLimitSettings(
                    reader.ReadBoolean(),
                    reader.ReadBoolean(),
                    reader.ReadInt32(),
                    new ConfigurationModifierSettings(reader.ReadUInt64()),
                    reader.ReadBoolean(),
                    reader.ReadBoolean());
            }

            byte closedSlotCount;
            int index;
            if (messageType == NetworkMessageType.SettingsChange)
            {
                // read closed slots
                closedSlotCount = reader.ReadByte();
                // The count is a single byte, so at most 255 slots round-trip; a count of 0 gives
                // an empty array.
                this.ClosedSlots = new bool[closedSlotCount];
                for (index = 0; index < closedSlotCount; index++)
                {
                    this.ClosedSlots[index] = reader.ReadBoolean();
                }
            }
            else
            {
                // Other types still get a non-null ClosedSlots, so it is never null after reading.
                this.ClosedSlots = EmptyBooleanArray;
            }


            byte playerInGameCount;
            int c;
            if (messageType == NetworkMessageType.GameState)
            {
                // read states of players in the game
                playerInGameCount = reader.ReadByte();
                // Each PlayerId reads its own bytes from the reader, so the count byte must match
                // the number of ids that follow.
                this.PlayersInGame = new PlayerId[playerInGameCount];
                for (c = 0; c < playerInGameCount; c++)
                {
                    this.PlayersInGame[c] = new PlayerId(reader);
                }
            }
            else
            {
                this.PlayersInGame = EmptyPlayerIdArray;
            }

            // The mode byte is present only for these three types; other types leave ModeType at
            // the enum's zero value.
            if (messageType == NetworkMessageType.SettingsChange ||
                messageType == NetworkMessageType.GameState ||
                messageType == NetworkMessageType.NetworkEventGameStart)
            {
                // read the game mode
                this.ModeType = (ModeType)reader.ReadByte();
            }


            byte scoreCount;
            int z;
            bool hasPuzzleSettings;
            bool hasRoundSettings;
            // Puzzle and round settings appear only in GameState, and each starts with its own
            // presence flag.
            if (this.MessageType == NetworkMessageType.GameState)
            {
                hasPuzzleSettings = reader.ReadBoolean();
                if (hasPuzzleSettings == true)
                {
                    // The puzzle format is not sent, so every decoded PuzzleSettings is built as
                    // Multiplayer.
                    this.PuzzleSettings = new PuzzleSettings(
                        reader.ReadInt32(),
                        reader.ReadSingle(),
                        reader.ReadSingle(),
                        Models.Games.Modes.Puzzle.PuzzleFormat.Multiplayer);

                    // Read puzzle assignments
                    var puzzleCount = reader.ReadByte();
                    // PuzzleFloor is sent only when at least one puzzle id follows. With a count
                    // of 0, it keeps whatever the PuzzleSettings constructor set.
                    if (puzzleCount > 0)
                    {
                        this.PuzzleSettings.PuzzleFloor = reader.ReadInt32();
                        for (byte puzzleIndex = 0; puzzleIndex < puzzleCount; ++puzzleIndex)
                        {
                            this.PuzzleSettings.AllPuzzleIds.Add(reader.ReadInt32());
                        }
                    }
                }

                hasRoundSettings = reader.ReadBoolean();
                if (hasRoundSettings == true)
                {
                    // Only ElapsedTime travels; other RoundSettings members keep their constructor
                    // defaults.
                    this.RoundSettings = new RoundSettings();
                    this.RoundSettings.ElapsedTime = reader.ReadSingle();
                }
            }

            switch (messageType)
            {
                case NetworkMessageType.LobbyState:
                case NetworkMessageType.GameState:
                case NetworkMessageType.NetworkEventGameStop:
                    {
                        // Avatar values are stored plus one. A value of 0 leaves ActiveAvatar
                        // null; for example, 4 decodes to avatar value 3.
                        ushort activeAvatarTypeValue = reader.ReadUInt16();
                        if (activeAvatarTypeValue != 0)
                        {
                            this.ActiveAvatar = (AvatarType)(activeAvatarTypeValue - 1);
                        }
                        this.LastWinner = new PlayerId(reader);
                        this.Taunt = reader.ReadByte();
                        // A byte count is followed by that many 4-byte scores.
                        scoreCount = reader.ReadByte();
                        this.Scores = new int[scoreCount];

                        for (z = 0; z < scoreCount; z++)
                        {
                            this.Scores[z] = reader.ReadInt32();
                        }

                        if (messageType == NetworkMessageType.GameState)
                        {
                            // HandicapFloor travels as one byte, so only 0 to 255 survive a round
                            // trip; for example, 300 is written as 44.
                            this.HandicapFloor = reader.ReadByte();

                            // scoreCount is reused here as the seed count. A sender with null
                            // Seeds writes 0, so the receiver gets an empty list rather than null.
                            // For message types without this block, Seeds stays null.
                            scoreCount = reader.ReadByte();
                            this.Seeds = new List<int>(scoreCount);
                            for (z = 0; z < scoreCount; z++)
                            {
                                this.Seeds.Add(reader.ReadInt32());
                            }
                        }
                    }
                    break;
                default:
                    // Types without the shared state block still get a non-null Scores array.
                    this.Scores = EmptyArray;
                    break;
            }

            // verify read
            VerifyTrailingGuard(reader);
        }
        /// <summary>
        /// Builds a message for sending. Null closedSlots, playersInGame and scores become the
        /// shared empty arrays. Seeds, the settings objects and ActiveAvatar are kept exactly as
        /// given, null included.
        /// </summary>
        public RoundStateNetworkMessage(
            NetworkMessageType messageType,
            PlayerId sender,
            AvatarType? activeAvatar,
            PlayerId lastWinner,
            byte taunt,
            bool[] closedSlots,
            PlayerId[] playersInGame,
            int handicapFloor,
            List<int> seeds,
            int[] scores,
            ModeType modeType,
            MatchModeLimitSettings matchModeLimitSettings,
            PuzzleSettings puzzleSettings,
            RoundSettings roundSettings,
            int roundId,
            int gameStartRoundId) : base(messageType, sender)
        {
            this.ActiveAvatar = activeAvatar;
            this.ClosedSlots = (closedSlots == null) ? EmptyBooleanArray : closedSlots;
            this.PlayersInGame = (playersInGame == null) ? EmptyPlayerIdArray : playersInGame;
            this.GameStartRoundId = gameStartRoundId;
            this.HandicapFloor = handicapFloor;
            this.LastWinner = lastWinner;
            this.Taunt = taunt;
            this.ModeType = modeType;
            this.MatchModeLimitSettings = matchModeLimitSettings;
            this.PuzzleSettings = puzzleSettings;
            this.RoundSettings = roundSettings;
            this.RoundId = roundId;
            this.Seeds = seeds;
            this.Scores = (scores == null) ? EmptyArray : scores;
        }

        /// <summary>
        /// Writes the type byte, then the same blocks the reading constructor expects, in the same
        /// order and under the same type conditions. serializationSettings is not consulted here.
        /// </summary>
        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);

            if (MessageType == NetworkMessageType.GameState)
            {
                writer.Write(this.GameStartRoundId);
            }

            writer.Write(this.RoundId);

            // The presence flag goes first, so the reader knows whether the six limit fields
            // follow.
            writer.Write(this.MatchModeLimitSettings != null);
            if (this.MatchModeLimitSettings != null)
            {
                writer.Write(this.MatchModeLimitSettings.IsRubberBandingEnabled);
                writer.Write(this.MatchModeLimitSettings.UseSameBoards);
                writer.Write(this.MatchModeLimitSettings.SelectedOptionIndex);
                writer.Write(this.MatchModeLimitSettings.ConfigurationModifierSettings.GetPacket());
                writer.Write(this.MatchModeLimitSettings.BlockBadMoves);
                writer.Write(this.MatchModeLimitSettings.SlowDownFinalShot);
            }

            if (MessageType == NetworkMessageType.SettingsChange)
            {
                // Every array written with a byte count must hold at most 255 entries, since the
                // reader relies on this count to know how many values follow.
                writer.Write((byte)this.ClosedSlots.Length);
                foreach (bool closedSlot in this.ClosedSlots)
                {
                    writer.Write(closedSlot);
                }
            }

            if (MessageType == NetworkMessageType.GameState)
            {
                writer.Write((byte)this.PlayersInGame.Length);
                foreach (PlayerId player in this.PlayersInGame)
                {
                    player.Serialize(writer);
                }
            }

            if (MessageType == NetworkMessageType.SettingsChange ||
                MessageType == NetworkMessageType.GameState ||
                MessageType == NetworkMessageType.NetworkEventGameStart)
            {
                writer.Write((byte)this.ModeType);
            }

            byte puzzleCount;
            byte input;
            if (MessageType == NetworkMessageType.GameState)
            {
                writer.Write(this.PuzzleSettings != null);
                if (this.PuzzleSettings != null)
                {
                    writer.Write(this.PuzzleSettings.PuzzleId);
                    writer.Write(this.PuzzleSettings.MinimumPuzzleDifficulty);
                    writer.Write(this.PuzzleSettings.MaximumPuzzleDifficulty);

                    // Write puzzle assignments
                    puzzleCount = (byte)this.PuzzleSettings.AllPuzzleIds.Count;
                    writer.Write(puzzleCount);
                    // PuzzleFloor is written only with a non-empty id list, matching the reader's
                    // check.
                    if (puzzleCount > 0)
                    {
                        writer.Write(this.PuzzleSettings.PuzzleFloor);
                        for (input = 0; input < puzzleCount; ++input)
                        {
                            writer.Write(this.PuzzleSettings.AllPuzzleIds[input]);
                        }
                    }
                }

                writer.Write(this.RoundSettings != null);
                if (this.RoundSettings != null)
                {
                    writer.Write(this.RoundSettings.ElapsedTime);
                }
            }

            if (MessageType == NetworkMessageType.LobbyState ||
                MessageType == NetworkMessageType.GameState ||
                MessageType == NetworkMessageType.NetworkEventGameStop)
            {
                // all the game state messages share the avatar information
                ushort activeAvatarTypeValue = 0;
                if (this.ActiveAvatar != null)
                {
                    activeAvatarTypeValue = (ushort)(((int)this.ActiveAvatar) + 1); // ActiveAvatarTypeValue of 0 means we don't know the active avatar
                }
                // Written as two bytes, to match ReadUInt16 on the reading side.
                writer.Write(activeAvatarTypeValue);
                this.LastWinner.Serialize(writer);
                writer.Write(this.Taunt);
                writer.Write((byte)this.Scores.Length);
                foreach (int score in this.Scores)
                {
                    writer.Write(score);
                }

                if (MessageType == NetworkMessageType.GameState)
                {
                    writer.Write((byte)this.HandicapFloor);
                    // Null Seeds is sent as a zero count, so the receiver sees an empty list
                    // instead of null.
                    if (this.Seeds != null)
                    {
                        writer.Write((byte)this.Seeds.Count);
                        foreach (int seed in this.Seeds)
                        {
                            writer.Write(seed);
                        }
                    }
                    else
                    {
                        writer.Write((byte)0);
                    }
                }
            }

            // always add the guard
            AddTrailingGuard(writer);
        }
    }
}
