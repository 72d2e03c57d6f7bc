using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Makes every network message, to send or from received bytes.
    /// </summary>
    public interface INetworkMessageFactory
    {
        /// <summary>
        /// Reads one message, type byte first, as its Serialize wrote it.
        /// </summary>
        NetworkMessage CreateFromReader(PlayerId sender, BinaryReader reader, IPresenceFactory presenceFactory);

        NetworkMessage CreateIntroduction(PlayerId sender, PlayerId player, int character, bool hasSlot, bool isReady, int roundJoined, PlatformServicesType platformServicesType, int slot, int experience, int handicap, int unlockedAvatars, byte[] additionalData);

        NetworkMessage CreateInputWindow(PlayerId sender, PlayerId player, int roundId, uint ackAck, uint ackTick, uint historyTick, HistoryAck[] historyAcks, HistoryWindow[] historyWindows, RowRequest[] rowRequests, MessageQueue messageQueue, uint compressedDataSize, byte[] compressedData, PlayerId gameStatePlayer, byte[] gameState, int[] scores, uint stateAckAck, uint stateAckTick, uint stateHistoryTick);

        NetworkMessage CreateStateWindow(PlayerId sender, uint stateAckAck, uint stateAckTick, uint stateHistoryTick, int roundId, List<NetworkMessage> stateMessages, MessageQueue messageQueue, uint compressedDataSize, byte[] compressedData);

        NetworkMessage CreateVoiceData(PlayerId sender, uint compressedDataSize, byte[] compressedData);

        /// <summary>
        /// Both additional values default to 0.
        /// </summary>
        NetworkMessage CreateMatchAction(PlayerId sender, PlayerId sourcePlayer, PlayerId targetPlayer, int targetSlot, uint tick, MatchActionType matchActionType, byte[] gameState, int[] scores, int roundId, int additionalInfo1 = 0, int additionalInfo2 = 0);

        NetworkMessage CreatePlayerOutOfSync(PlayerId sender, PlayerId player, uint tick, int roundId, bool isLengthProblem, byte position, byte localValue, byte networkValue);

        NetworkMessage CreateRemoveProfile(PlayerId sender, PlayerId player);

        NetworkMessage CreateSlotChange(PlayerId sender, PlayerId[] playerIds, int[] characters, int[] roundJoined);

        NetworkMessage CreateSettingsChange(PlayerId sender, bool[] closedSlots, ModeType modeType, MatchModeLimitSettings matchModeLimitSettings);

        NetworkMessage CreateLobbyState(PlayerId sender, AvatarType? activeAvatar, PlayerId lastWinner, int[] scores, int roundId);

        NetworkMessage CreateGameState(PlayerId sender, AvatarType? activeAvatar, PlayerId lastWinner, byte taunt, PlayerId[] playersInGame, int handicapFloor, List<int> seeds, int[] scores, ModeType modeType, MatchModeLimitSettings matchModeLimitSettings, PuzzleSettings puzzleSettings, RoundSettings roundSettings, int roundId, int gameStartRoundId);

        /// <summary>
        /// Event, session and chat messages take no sender; the factory here gives them an empty
        /// one.
        /// </summary>
        NetworkMessage CreateEventGameStart(ModeType modeType);

        NetworkMessage CreateEventGameStop(PlayerId lastWinner);

        /// <summary>
        /// Create and query have no session to name, unlike join and leave.
        /// </summary>
        NetworkMessage CreateNetworkCreateSession(PlayerId[] playerIds, int[] ranks, NetworkSessionSettings settings);

        NetworkMessage CreateNetworkJoinSession(SessionId sessionId, PlayerId[] playerIds, int[] ranks);

        NetworkMessage CreateNetworkLeaveSession(SessionId sessionId, PlayerId[] playerIds);

        NetworkMessage CreateNetworkQuerySessions(PlayerId[] playerIds, int[] ranks, NetworkSessionSettings settings);

        NetworkMessage CreateNetworkQuerySessionsCancel();

        /// <summary>
        /// Here the data change carries the host.
        /// </summary>
        NetworkMessage CreateNetworkSessionDataChange(PlayerId host, int maxNetworkPlayers, NetworkSessionSettings settings);

        /// <summary>
        /// A host change is built as a player message, not a session message, in the factory here.
        /// </summary>
        NetworkMessage CreateNetworkSessionHostChange(PlayerId host);

        NetworkMessage CreateNetworkSessionMemberChange(int maxNetworkPlayers);

        NetworkMessage CreateNetworkSessionRankChange(PlayerId[] playerIds, int[] ranks);

        NetworkMessage CreateNetworkPresenceChange(PlayerId player, PresenceData presenceData);

        /// <summary>
        /// Chat start lists players and names no single one. The others name one player and carry
        /// no list.
        /// </summary>
        NetworkMessage CreateChatStart(PlayerId[] players);

        NetworkMessage CreateChatAddPlayer(PlayerId player);

        NetworkMessage CreateChatRemovePlayer(PlayerId player);

        /// <summary>
        /// Only a mute carries a chosen muted flag; the other chat messages send false.
        /// </summary>
        NetworkMessage CreateChatMutePlayer(PlayerId player, bool muted);

        /// <summary>
        /// Score queries and scores carry the player as the sender, not an empty one.
        /// </summary>
        NetworkMessage CreateNetworkQueryScores(PlayerId player, ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageOffset, int pageSize);

        NetworkMessage CreateNetworkQueryScoresCancel(PlayerId player, ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageOffset, int pageSize);

        NetworkMessage CreateNetworkScoreAdd(PlayerId player, int character, PlatformServicesType platformType, ScoreboardId scoreboardId, int rank, int score);
    }
}
