using System;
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
    /// Makes every network message. Messages meant for the online service carry an empty sender;
    /// the transport knows whose they are.
    /// </summary>
    public class NetworkMessageFactory : INetworkMessageFactory
    {
        public NetworkMessage CreateFromReader(PlayerId sender, BinaryReader reader, IPresenceFactory presenceFactory)
        {
            // The type byte comes first. Each constructor below reads the rest of the message from
            // the reader.
            NetworkMessageType messageType = (NetworkMessageType)reader.ReadByte();
            // Several types share one class and get the type passed on, so each instance keeps
            // which one it was.
            switch (messageType)
            {
                case NetworkMessageType.Introduction:
                case NetworkMessageType.IntroductionWithData:
                    return new IntroductionNetworkMessage(messageType, sender, reader);

                case NetworkMessageType.InputWindow:
                case NetworkMessageType.InputWindowWithGameState:
                case NetworkMessageType.InputWindowWithStats:
                case NetworkMessageType.InputWindowWithVoiceData:
                case NetworkMessageType.InputWindowWithVoiceDataAndGameState:
                    // These reading constructors also take this factory and the presence factory.
                    return new InputWindowNetworkMessage(messageType, sender, reader, this, presenceFactory);

                case NetworkMessageType.StateWindow:
                case NetworkMessageType.StateWindowWithVoiceData:
                    return new StateWindowNetworkMessage(messageType, sender, reader, this, presenceFactory);

                case NetworkMessageType.VoiceData:
                    return new VoiceDataNetworkMessage(sender, reader);

                case NetworkMessageType.MatchAction:
                    return new MatchActionNetworkMessage(sender, reader);

                case NetworkMessageType.PlayerOutOfSync:
                    return new PlayerOutOfSyncNetworkMessage(sender, reader);

                case NetworkMessageType.RemoveProfile:
                    return new RemoveProfileNetworkMessage(sender, reader);

                case NetworkMessageType.SlotChange:
                    return new SlotChangeNetworkMessage(sender, reader);

                case NetworkMessageType.SettingsChange:
                case NetworkMessageType.LobbyState:
                case NetworkMessageType.GameState:
                case NetworkMessageType.NetworkEventGameStart:
                case NetworkMessageType.NetworkEventGameStop:
                    return new RoundStateNetworkMessage(messageType, sender, reader);

                case NetworkMessageType.NetworkSessionList:
                    return new NetworkSessionListNetworkMessage(sender, reader);

                case NetworkMessageType.NetworkPlayerConnected:
                case NetworkMessageType.NetworkPlayerDisconnected:
                case NetworkMessageType.NetworkPlayerDataChange:
                case NetworkMessageType.NetworkSessionHostChange:
                    return new NetworkPlayerNetworkMessage(messageType, sender, reader);

                case NetworkMessageType.NetworkPresenceChange:
                    return new NetworkPresenceNetworkMessage(sender, reader);

                case NetworkMessageType.NetworkChatStart:
                case NetworkMessageType.NetworkChatAddPlayer:
                case NetworkMessageType.NetworkChatRemovePlayer:
                case NetworkMessageType.NetworkChatMutePlayer:
                case NetworkMessageType.NetworkChatPlayerIsTalking:
                case NetworkMessageType.NetworkChatPlayerIsQuiet:
                case NetworkMessageType.NetworkChatPlayerIsMuted:
                    // Talking, quiet and muted states are only read here; this factory has no
                    // method that makes them.
                    return new ChatNetworkMessage(messageType, sender, reader);

                case NetworkMessageType.NetworkScoreAdd:
                    return new NetworkScoreNetworkMessage(messageType, sender, reader);

                case NetworkMessageType.NetworkQueryScores:
                case NetworkMessageType.NetworkQueryScoresCancel:
                case NetworkMessageType.NetworkScoreList:
                    return new NetworkScoreListNetworkMessage(messageType, sender, reader);

                case NetworkMessageType.NetworkCreateSession:
                case NetworkMessageType.NetworkJoinSession:
                case NetworkMessageType.NetworkLeaveSession:
                case NetworkMessageType.NetworkQuerySessions:
                case NetworkMessageType.NetworkQuerySessionsCancel:
                case NetworkMessageType.NetworkSessionConnected:
                case NetworkMessageType.NetworkSessionDisconnected:
                case NetworkMessageType.NetworkSessionDataChange:
                case NetworkMessageType.NetworkSessionMemberChange:
                case NetworkMessageType.NetworkSessionRankChange:
                    return new NetworkSessionNetworkMessage(messageType, sender, reader);

                default:
                    // An unknown type byte throws InvalidDataException, leaving the rest of the
                    // stream unread.
                    throw new InvalidDataException(string.Format("Unknown message type: {0}", messageType));
            }
        }

        /// <summary>
        /// Sending-side wrappers: arguments go through in the same order, unchanged.
        /// </summary>
        public NetworkMessage CreateIntroduction(PlayerId sender, PlayerId player, int character, bool hasSlot, bool isReady, int roundJoined, PlatformServicesType platformServicesType, int slot, int experience, int handicap, int unlockedAvatars, byte[] additionalData)
        {
            return new IntroductionNetworkMessage(sender, player, character, hasSlot, isReady, roundJoined, platformServicesType, slot, experience, handicap, unlockedAvatars, additionalData);
        }

        public NetworkMessage CreateInputWindow(PlayerId sender, PlayerId player, int roundId, uint ackAck, uint ackTick, uint historyTick, HistoryAck[] historyAcks, HistoryWindow[] historyWindows, RowRequest[] rowRequests, MessageQueue messageQueue, uint compressedDataSize, byte[] compressedData, PlayerId gameStatePlayer, byte[] gameState, int[] scores, uint stateAckAck, uint stateAckTick, uint stateHistoryTick)
        {
            return new InputWindowNetworkMessage(sender, player, roundId, ackAck, ackTick, historyTick, historyAcks, historyWindows, rowRequests, messageQueue, compressedDataSize, compressedData, gameStatePlayer, gameState, scores, stateAckAck, stateAckTick, stateHistoryTick);
        }

        public NetworkMessage CreateStateWindow(PlayerId sender, uint stateAckAck, uint stateAckTick, uint stateHistoryTick, int roundId, List<NetworkMessage> stateMessages, MessageQueue messageQueue, uint compressedDataSize, byte[] compressedData)
        {
            return new StateWindowNetworkMessage(sender, stateAckAck, stateAckTick, stateHistoryTick, roundId, stateMessages, messageQueue, compressedDataSize, compressedData);
        }

        public NetworkMessage CreateVoiceData(PlayerId sender, uint compressedDataSize, byte[] compressedData)
        {
            return new VoiceDataNetworkMessage(sender, compressedDataSize, compressedData);
        }

        public NetworkMessage CreateMatchAction(PlayerId sender, PlayerId sourcePlayer, PlayerId targetPlayer, int targetSlot, uint tick, MatchActionType matchActionType, byte[] gameState, int[] scores, int roundId, int additionalInfo1 = 0, int additionalInfo2 = 0)
        {
            return new MatchActionNetworkMessage(sender, sourcePlayer, targetPlayer, targetSlot, tick, matchActionType, gameState, scores, roundId, additionalInfo1, additionalInfo2);
        }

        public NetworkMessage CreatePlayerOutOfSync(PlayerId sender, PlayerId player, uint tick, int roundId, bool isLengthProblem, byte position, byte localValue, byte networkValue)
        {
            return new PlayerOutOfSyncNetworkMessage(sender, player, tick, roundId, isLengthProblem, position, localValue, networkValue);
        }

        public NetworkMessage CreateRemoveProfile(PlayerId sender, PlayerId player)
        {
            return new RemoveProfileNetworkMessage(sender, player);
        }

        public NetworkMessage CreateSlotChange(PlayerId sender, PlayerId[] playerIds, int[] characters, int[] roundJoined)
        {
            return new SlotChangeNetworkMessage(sender, playerIds, characters, roundJoined);
        }

        public NetworkMessage CreateSettingsChange(PlayerId sender, bool[] closedSlots, ModeType modeType, MatchModeLimitSettings matchModeLimitSettings)
        {
            // Settings change, lobby and game state, and the game events share one class. Each
            // method fills only its own fields and passes null, 0 or the default for the rest.
            // Settings change sends the closed slots, mode and limits.
            return new RoundStateNetworkMessage(NetworkMessageType.SettingsChange, sender, null, PlayerId.Empty, 0, closedSlots, null, 0, null, null, modeType, matchModeLimitSettings, null, null, 0, 0);
        }

        public NetworkMessage CreateLobbyState(PlayerId sender, AvatarType? activeAvatar, PlayerId lastWinner, int[] scores, int roundId)
        {
            // Lobby state carries the avatar, last winner, scores and round id.
            return new RoundStateNetworkMessage(NetworkMessageType.LobbyState, sender, activeAvatar, lastWinner, 0, null, null, 0, null, scores, default(ModeType), null, null, null, roundId, 0);
        }

        public NetworkMessage CreateGameState(PlayerId sender, AvatarType? activeAvatar, PlayerId lastWinner, byte taunt, PlayerId[] playersInGame, int handicapFloor, List<int> seeds, int[] scores, ModeType modeType, MatchModeLimitSettings matchModeLimitSettings, PuzzleSettings puzzleSettings, RoundSettings roundSettings, int roundId, int gameStartRoundId)
        {
            // Game state fills everything except the closed slots.
            return new RoundStateNetworkMessage(NetworkMessageType.GameState, sender, activeAvatar, lastWinner, taunt, null, playersInGame, handicapFloor, seeds, scores, modeType, matchModeLimitSettings, puzzleSettings, roundSettings, roundId, gameStartRoundId);
        }

        public NetworkMessage CreateEventGameStart(ModeType modeType)
        {
            // Events go to the online service, so the sender is empty.
            return new RoundStateNetworkMessage(NetworkMessageType.NetworkEventGameStart, PlayerId.Empty, null, PlayerId.Empty, 0, null, null, 0, null, null, modeType, null, null, null, 0, 0);
        }

        public NetworkMessage CreateEventGameStop(PlayerId lastWinner)
        {
            return new RoundStateNetworkMessage(NetworkMessageType.NetworkEventGameStop, PlayerId.Empty, null, lastWinner, 0, null, null, 0, null, null, default(ModeType), null, null, null, 0, 0);
        }

        public NetworkMessage CreateNetworkCreateSession(PlayerId[] playerIds, int[] ranks, NetworkSessionSettings settings)
        {
            // Creating and querying have no session yet, so SessionId.Empty.
            return CreateSessionMessage(NetworkMessageType.NetworkCreateSession, SessionId.Empty, settings, playerIds, ranks, 0, PlayerId.Empty);
        }

        public NetworkMessage CreateNetworkJoinSession(SessionId sessionId, PlayerId[] playerIds, int[] ranks)
        {
            return CreateSessionMessage(NetworkMessageType.NetworkJoinSession, sessionId, null, playerIds, ranks, 0, PlayerId.Empty);
        }

        public NetworkMessage CreateNetworkLeaveSession(SessionId sessionId, PlayerId[] playerIds)
        {
            // Leaving sends no ranks.
            return CreateSessionMessage(NetworkMessageType.NetworkLeaveSession, sessionId, null, playerIds, null, 0, PlayerId.Empty);
        }

        public NetworkMessage CreateNetworkQuerySessions(PlayerId[] playerIds, int[] ranks, NetworkSessionSettings settings)
        {
            return CreateSessionMessage(NetworkMessageType.NetworkQuerySessions, SessionId.Empty, settings, playerIds, ranks, 0, PlayerId.Empty);
        }

        public NetworkMessage CreateNetworkQuerySessionsCancel()
        {
            // Carries nothing beyond the type.
            return CreateSessionMessage(NetworkMessageType.NetworkQuerySessionsCancel, SessionId.Empty, null, null, null, 0, PlayerId.Empty);
        }

        public NetworkMessage CreateNetworkSessionDataChange(PlayerId host, int maxNetworkPlayers, NetworkSessionSettings settings)
        {
            // The only session message built here that names a host.
            return CreateSessionMessage(NetworkMessageType.NetworkSessionDataChange, SessionId.Empty, settings, null, null, maxNetworkPlayers, host);
        }

        public NetworkMessage CreateNetworkSessionHostChange(PlayerId host)
        {
            // Built as NetworkPlayerNetworkMessage, matching how CreateFromReader reads
            // NetworkSessionHostChange. Building it as a session message would not read back the
            // same way.
            return new NetworkPlayerNetworkMessage(NetworkMessageType.NetworkSessionHostChange, PlayerId.Empty, 0, host, null, 0, 0, null);
        }

        public NetworkMessage CreateNetworkSessionMemberChange(int maxNetworkPlayers)
        {
            return CreateSessionMessage(NetworkMessageType.NetworkSessionMemberChange, SessionId.Empty, null, null, null, maxNetworkPlayers, PlayerId.Empty);
        }

        public NetworkMessage CreateNetworkSessionRankChange(PlayerId[] playerIds, int[] ranks)
        {
            return CreateSessionMessage(NetworkMessageType.NetworkSessionRankChange, SessionId.Empty, null, playerIds, ranks, 0, PlayerId.Empty);
        }

        public NetworkMessage CreateNetworkPresenceChange(PlayerId player, PresenceData presenceData)
        {
            return new NetworkPresenceNetworkMessage(player, presenceData);
        }

        public NetworkMessage CreateChatStart(PlayerId[] players)
        {
            // Player is left empty. The other chat methods pass a null list, which the constructor
            // turns into an empty array.
            return new ChatNetworkMessage(NetworkMessageType.NetworkChatStart, PlayerId.Empty, PlayerId.Empty, players, false);
        }

        public NetworkMessage CreateChatAddPlayer(PlayerId player)
        {
            return new ChatNetworkMessage(NetworkMessageType.NetworkChatAddPlayer, PlayerId.Empty, player, null, false);
        }

        public NetworkMessage CreateChatRemovePlayer(PlayerId player)
        {
            return new ChatNetworkMessage(NetworkMessageType.NetworkChatRemovePlayer, PlayerId.Empty, player, null, false);
        }

        public NetworkMessage CreateChatMutePlayer(PlayerId player, bool muted)
        {
            return new ChatNetworkMessage(NetworkMessageType.NetworkChatMutePlayer, PlayerId.Empty, player, null, muted);
        }

        public NetworkMessage CreateNetworkQueryScores(PlayerId player, ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageOffset, int pageSize)
        {
            // A query starts Pending with no results, and the querying player is the sender.
            return new NetworkScoreListNetworkMessage(NetworkMessageType.NetworkQueryScores, player, scoreboardId, scoreboardType, ScoreboardResultState.Pending, pageOffset, pageSize, null);
        }

        public NetworkMessage CreateNetworkQueryScoresCancel(PlayerId player, ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageOffset, int pageSize)
        {
            return new NetworkScoreListNetworkMessage(NetworkMessageType.NetworkQueryScoresCancel, player, scoreboardId, scoreboardType, ScoreboardResultState.Pending, pageOffset, pageSize, null);
        }

        public NetworkMessage CreateNetworkScoreAdd(PlayerId player, int character, PlatformServicesType platformType, ScoreboardId scoreboardId, int rank, int score)
        {
            // The player is passed twice, as sender and as the scored player.
            return new NetworkScoreNetworkMessage(NetworkMessageType.NetworkScoreAdd, player, player, scoreboardId, character, platformType, rank, score);
        }

        private static NetworkMessage CreateSessionMessage(NetworkMessageType messageType, SessionId sessionId, NetworkSessionSettings settings, PlayerId[] players, int[] ranks, int maxNetworkPlayers, PlayerId host)
        {
            // Every session message gets an empty sender and the Uninitialized state. The sixth
            // argument is always null and the last always 0.
            return new NetworkSessionNetworkMessage(messageType, PlayerId.Empty, sessionId, settings, players, null, ranks, maxNetworkPlayers, host, SessionState.Uninitialized, 0);
        }
    }
}
