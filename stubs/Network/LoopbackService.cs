// Stand-in: the platform's online lobby service (create, find, join and leave sessions, host and
// settings changes, routing of direct messages) and score server (adding scores, querying a
// scoreboard), which can't be had here. It serves the LoopbackTransports of one process; nothing
// is canned, every answer comes from the requests; a scoreboard keeps each player's best, ranked.
using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Stats;

namespace LoopbackNetwork
{
    /// <summary>
    /// The lobbies of all machines attached to it.
    /// </summary>
    public class LoopbackService
    {
        private readonly List<LoopbackTransport> machines = new List<LoopbackTransport>();
        private readonly List<Lobby> lobbies = new List<Lobby>();
        private readonly List<NetworkScoreNetworkMessage> scores = new List<NetworkScoreNetworkMessage>();
        private ulong nextMachineId = 1;
        private ulong nextSessionId = 1;

        internal ulong Attach(LoopbackTransport machine)
        {
            this.machines.Add(machine);
            return this.nextMachineId++;
        }

        internal void Detach(LoopbackTransport machine)
        {
            Lobby lobby = this.FindLobby(machine);
            if (lobby != null)
            {
                this.Leave(lobby, lobby.PlayersOn(machine));
            }

            this.machines.Remove(machine);
        }

        internal void SendDirect(PlayerId sender, PlayerId receiver, byte[] data)
        {
            foreach (Lobby lobby in this.lobbies)
            {
                LoopbackTransport machine = lobby.MachineOf(receiver);
                if (machine != null)
                {
                    machine.Deliver(sender, data);
                    return;
                }
            }
        }

        internal void HandleServiceMessage(LoopbackTransport from, NetworkMessage message)
        {
            var sessionMessage = message as NetworkSessionNetworkMessage;
            Lobby lobby = this.FindLobby(from);
            switch (message.MessageType)
            {
                case NetworkMessageType.NetworkCreateSession:
                    lobby = new Lobby(new SessionId(this.nextSessionId++), sessionMessage.Settings, sessionMessage.Players[0]);
                    this.lobbies.Add(lobby);
                    this.Join(lobby, from, sessionMessage.Players);
                    break;

                case NetworkMessageType.NetworkJoinSession:
                    lobby = this.lobbies.Find(l => l.Id == sessionMessage.SessionId);
                    if (lobby == null)
                    {
                        from.Deliver(CreateSessionMessage(NetworkMessageType.NetworkSessionDisconnected, null, SessionState.ErrorDoesNotExist));
                    }
                    else if (lobby.Players.Count + sessionMessage.Players.Length > lobby.MaxNetworkPlayers)
                    {
                        from.Deliver(CreateSessionMessage(NetworkMessageType.NetworkSessionDisconnected, null, SessionState.ErrorFull));
                    }
                    else
                    {
                        this.Join(lobby, from, sessionMessage.Players);
                    }

                    break;

                case NetworkMessageType.NetworkLeaveSession:
                    if (lobby != null)
                    {
                        this.Leave(lobby, sessionMessage.Players);
                    }

                    break;

                case NetworkMessageType.NetworkQuerySessions:
                    from.Deliver(new NetworkSessionListNetworkMessage(PlayerId.Empty, this.FindSessions(sessionMessage.Settings)));
                    break;

                case NetworkMessageType.NetworkSessionDataChange:
                    if (lobby != null)
                    {
                        lobby.Settings = sessionMessage.Settings;
                        lobby.MaxNetworkPlayers = sessionMessage.MaxNetworkPlayers;
                        this.Broadcast(lobby, CreateSessionMessage(NetworkMessageType.NetworkSessionDataChange, lobby, SessionState.InLobby));
                    }

                    break;

                case NetworkMessageType.NetworkSessionMemberChange:
                    if (lobby != null)
                    {
                        lobby.MaxNetworkPlayers = sessionMessage.MaxNetworkPlayers;
                        this.Broadcast(lobby, CreateSessionMessage(NetworkMessageType.NetworkSessionDataChange, lobby, SessionState.InLobby));
                    }

                    break;

                case NetworkMessageType.NetworkSessionHostChange:
                    if (lobby != null)
                    {
                        lobby.Host = ((NetworkPlayerNetworkMessage)message).Host;
                        this.Broadcast(lobby, new NetworkPlayerNetworkMessage(NetworkMessageType.NetworkSessionHostChange, lobby.Host, 0, lobby.Host, null, 0, 0, null));
                    }

                    break;

                case NetworkMessageType.NetworkScoreAdd:
                    var added = (NetworkScoreNetworkMessage)message;
                    var best = this.scores.Find(s => s.ScoreboardId == added.ScoreboardId && s.Player == added.Player);
                    if (best == null || added.Score > best.Score)
                    {
                        this.scores.Remove(best);
                        this.scores.Add(added);
                    }

                    from.Deliver(CreateScoreList(added.ScoreboardId, ScoreboardType.PersonalBest, this.Ranked(added.ScoreboardId).FindAll(s => s.Player == added.Player)));
                    break;

                case NetworkMessageType.NetworkQueryScores:
                    var query = (NetworkScoreListNetworkMessage)message;
                    from.Deliver(CreateScoreList(query.ScoreboardId, query.ScoreboardType, this.Ranked(query.ScoreboardId)));
                    break;
            }
        }

        /// <summary>
        /// A scoreboard's table: each player's best, highest first, ranked from 1.
        /// </summary>
        private List<NetworkScoreNetworkMessage> Ranked(ScoreboardId scoreboardId)
        {
            List<NetworkScoreNetworkMessage> table = this.scores.FindAll(s => s.ScoreboardId == scoreboardId);
            table.Sort((a, b) => b.Score.CompareTo(a.Score));
            return table.ConvertAll(s => new NetworkScoreNetworkMessage(s.MessageType, s.Sender, s.Player, s.ScoreboardId, s.Character, s.PlatformType, table.IndexOf(s) + 1, s.Score));
        }

        private void Join(Lobby lobby, LoopbackTransport machine, PlayerId[] players)
        {
            foreach (PlayerId player in players)
            {
                foreach (LoopbackTransport other in lobby.Machines)
                {
                    if (other != machine)
                    {
                        other.Deliver(new NetworkPlayerNetworkMessage(NetworkMessageType.NetworkPlayerConnected, player, machine.MachineId, lobby.Host, null, 0, 0, null));
                    }
                }

                lobby.Add(player, machine);
            }

            machine.Deliver(CreateSessionMessage(NetworkMessageType.NetworkSessionConnected, lobby, SessionState.InLobby));
        }

        private void Leave(Lobby lobby, IEnumerable<PlayerId> players)
        {
            foreach (PlayerId player in new List<PlayerId>(players))
            {
                lobby.Remove(player);
                if (lobby.Players.Count == 0)
                {
                    this.lobbies.Remove(lobby);
                    return;
                }

                if (lobby.Host == player)
                {
                    lobby.Host = lobby.Players[0];
                }

                this.Broadcast(lobby, new NetworkPlayerNetworkMessage(NetworkMessageType.NetworkPlayerDisconnected, player, 0, lobby.Host, null, 0, 0, null));
            }
        }

        private ISessionList FindSessions(NetworkSessionSettings wanted)
        {
            var found = new List<SessionId>();
            foreach (Lobby lobby in this.lobbies)
            {
                if (lobby.Settings.SessionPrivacy == SessionPrivacy.Public &&
                    lobby.Settings.ModeType == wanted.ModeType &&
                    lobby.Settings.Version == wanted.Version &&
                    lobby.Players.Count < lobby.MaxNetworkPlayers)
                {
                    found.Add(lobby.Id);
                }
            }

            using (var stream = new MemoryStream())
            {
                var writer = new BinaryWriter(stream);
                writer.Write((ushort)found.Count);
                foreach (SessionId id in found)
                {
                    writer.Write(id.NetworkId);
                }

                stream.Position = 0;
                return new SessionList(new BinaryReader(stream));
            }
        }

        private void Broadcast(Lobby lobby, NetworkMessage message)
        {
            foreach (LoopbackTransport machine in lobby.Machines)
            {
                machine.Deliver(message);
            }
        }

        private Lobby FindLobby(LoopbackTransport machine)
        {
            return this.lobbies.Find(l => l.PlayerMachines.Contains(machine));
        }

        private static NetworkMessage CreateSessionMessage(NetworkMessageType messageType, Lobby lobby, SessionState state)
        {
            if (lobby == null)
            {
                return new NetworkSessionNetworkMessage(messageType, PlayerId.Empty, SessionId.Empty, null, null, null, null, 0, PlayerId.Empty, state, 0);
            }

            var machineIds = new ulong[lobby.Players.Count];
            for (int i = 0; i < machineIds.Length; i++)
            {
                machineIds[i] = lobby.PlayerMachines[i].MachineId;
            }

            return new NetworkSessionNetworkMessage(messageType, PlayerId.Empty, lobby.Id, lobby.Settings, lobby.Players.ToArray(), machineIds, null,
                lobby.MaxNetworkPlayers, lobby.Host, state, 0);
        }

        private static NetworkMessage CreateScoreList(ScoreboardId scoreboardId, ScoreboardType scoreboardType, List<NetworkScoreNetworkMessage> list)
        {
            return new NetworkScoreListNetworkMessage(NetworkMessageType.NetworkScoreList, PlayerId.Empty, scoreboardId, scoreboardType, ScoreboardResultState.Success, 0, list.Count, list);
        }

        private class Lobby
        {
            public readonly SessionId Id;
            public readonly List<PlayerId> Players = new List<PlayerId>();
            public readonly List<LoopbackTransport> PlayerMachines = new List<LoopbackTransport>();
            public NetworkSessionSettings Settings;
            public int MaxNetworkPlayers;
            public PlayerId Host;

            public Lobby(SessionId id, NetworkSessionSettings settings, PlayerId host)
            {
                this.Id = id;
                this.Settings = settings;
                this.MaxNetworkPlayers = settings.MaxTotalPlayers;
                this.Host = host;
            }

            public IEnumerable<LoopbackTransport> Machines
            {
                get { return new HashSet<LoopbackTransport>(this.PlayerMachines); }
            }

            public void Add(PlayerId player, LoopbackTransport machine)
            {
                this.Players.Add(player);
                this.PlayerMachines.Add(machine);
            }

            public void Remove(PlayerId player)
            {
                int index = this.Players.IndexOf(player);
                if (index >= 0)
                {
                    this.Players.RemoveAt(index);
                    this.PlayerMachines.RemoveAt(index);
                }
            }

            public List<PlayerId> PlayersOn(LoopbackTransport machine)
            {
                return this.Players.FindAll(p => this.MachineOf(p) == machine);
            }

            public LoopbackTransport MachineOf(PlayerId player)
            {
                int index = this.Players.IndexOf(player);
                if (index < 0 && player.HasParent)
                {
                    index = this.Players.IndexOf(player.ParentPlayer);
                }

                return index >= 0 ? this.PlayerMachines[index] : null;
            }
        }
    }
}
