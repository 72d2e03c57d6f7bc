/*
 * Reacts to events from the network layer for an online session: host changes, a connect
 * succeeding or failing, session data updates, voice chat state, and players connecting, updating
 * or disconnecting. The handlers share the profiles list, HostProfile and HostProfileDesired, the
 * pending local and swapping player lists, SessionState, and the localStateTick counters. A
 * session data update first applies settings and the player cap, then passes the reported host to
 * OnNetworkHostUpdated. If that host has no profile yet, its id waits in HostProfileDesired until
 * OnNetworkPlayerConnected adds the profile and finishes the switch. Connects go through
 * AddProfile and disconnects through RemoveProfile. Both then rebuild players from profiles, and a
 * disconnect can also move the host role, take over the session or leave it in error.
 */
using System.Collections.Generic;

using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Sessions
{
    public partial class NetworkSession : ISession, System.IDisposable
    {
        #region Private Methods

        /// <summary>
        /// Applies a host reported by the network. Nothing happens when the id matches the current
        /// host, so the same host repeated in each data update does not re-run the lobby work
        /// below.
        /// </summary>
        private void OnNetworkHostUpdated(PlayerId playerId)
        {
            if (playerId != HostProfile.PlayerId)
            {
                var networkProfile = GetProfile(playerId) as INetworkProfile;
                if (networkProfile == null)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} NEW unknown HOST: {1}", (ulong)SessionId, playerId);
                    // Deferred: OnNetworkPlayerConnected compares each new player against this id
                    // and calls back here once that profile exists.
                    HostProfileDesired = playerId;
                    return;
                }

                // We need to detect the case where we just became the host after being in
                // a state where we were fully connected to a session. We don't want to
                // treat ourselves joining/starting the session as the host changing.
                bool wasHostMigration = !IsLocalPlayerHost;

                // Cleared before the switch so a later connect for the same id does not trigger
                // the host change a second time.
                HostProfileDesired = PlayerId.Empty;
                HostProfile = networkProfile;
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} NEW HOST {1}", (ulong)SessionId, playerId.ToString());
                // hostPlayer can become null when the new host's profile has no player yet. The
                // notification and the disconnect path both check for this.
                hostPlayer = GetPlayer(HostProfile);
                // Set only after HostProfile is replaced, the same order
                // OnNetworkPlayerDisconnected uses.
                networkSimulationTargeter.IsLocalPlayerHost = IsLocalPlayerHost;
                UpdateHostReadiness();

                // wasHostMigration was taken before HostProfile changed. The notice appears only
                // when the local player was not host beforehand, for example a client seeing one
                // remote host replace another, or a client being promoted.
                if (wasHostMigration && hostPlayer != null)
                {
                    Notification notification = notificationFactory.CreateHostChangedNotification(hostPlayer);
                    notificationManager.AddNotification(notification);
                }

                // Swap requests queued in pendingSwappingPlayers are resolved in the lobby. A new
                // local host applies each one itself and then empties the list; a client forwards
                // each entry to the new host.
                if (SessionState == SessionState.InLobby)
                {
                    if (IsLocalPlayerHost)
                    {
                        // Turns off any modifier the host profile has not unlocked, so the lobby
                        // settings stay legal for the new host.
                        Settings.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);

                        foreach (Tuple<PlayerId, bool> tuple in pendingSwappingPlayers)
                        {
                            // Entries whose player no longer exists are skipped, but they are
                            // still dropped by the Clear below.
                            IPlayer player = GetPlayer(tuple.One);
                            if (player != null)
                            {
                                MoveSimulation(player, tuple.Two);
                            }
                        }

                        pendingSwappingPlayers.Clear();
                    }
                    else
                    {
                        foreach (Tuple<PlayerId, bool> tuple in pendingSwappingPlayers)
                        {
                            // tuple.Two selects the action: true sends SwapNetworkStandby and
                            // false sends SwapNetworkLocal. The host branch passes the same flag
                            // to MoveSimulation.
                            NetworkMessage message = networkMessageFactory.CreateMatchAction(
                                LocalProfile.PlayerId, tuple.One, PlayerId.Empty, 0, 0, tuple.Two ? MatchActionType.SwapNetworkStandby : MatchActionType.SwapNetworkLocal, null, null, roundId, 0, 0);
                            SendMessageReliable(message, HostProfile);
                        }
                    }
                }
                else
                {
                    // Outside the lobby, a host change while the session is not connected is
                    // treated as unrecoverable. The desired state and round are reset and the
                    // network session is left.
                    if (!IsSessionConnected)
                    {
                        Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} NORECOVER-HOST", (ulong)SessionId);
                        desiredGameSessionState = SessionState.Error;
                        desiredRoundId = null;
                        SessionState = SessionState.Error;
                        LeaveNetworkSesssion();
                    }
                }
            }
        }

        /// <summary>
        /// Completes a connect: records that the connected message arrived, adopts its session id,
        /// clears the in-progress flag, then applies the message contents.
        /// </summary>
        private void OnNetworkSessionConnected(NetworkSessionNetworkMessage message)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} CONNECTED start", (ulong)message.SessionId);

            hasSessionConnectedMessage = true;

            Trace.Log(TraceLevel.Info, TraceComponent.Network, "  NetworkSession.OnNetworkSessionConnected: SETTING SESSIONID TO {0}", message.SessionId);

            // Assigned before UpdateFromNetwork runs, so any code reached from there reads the new
            // id.
            SessionId = message.SessionId;
            connectSessionInProgress = false;

            UpdateFromNetwork(message);

            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} CONNECTED end", (ulong)message.SessionId);
        }

        /// <summary>
        /// Records a failed connect or session. The error states listed are kept as given; any
        /// other value is folded into the generic Error, so an unexpected value like InLobby
        /// becomes Error.
        /// </summary>
        private void OnNetworkSessionFailed(SessionState error, int errorCode)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} failed {1} {2}", (ulong)SessionId, error, errorCode);

            switch (error)
            {
                case SessionState.ErrorNoNetworkConnectivity:
                case SessionState.ErrorWrongVersion:
                case SessionState.ErrorNotAllowed:
                case SessionState.ErrorBanned:
                case SessionState.ErrorFull:
                case SessionState.ErrorDoesNotExist:
                case SessionState.ErrorSuspended:
                case SessionState.ErrorForcedOutOfSessionToJoinInvite:
                    break;

                default:
                    error = SessionState.Error;
                    break;
            }

            // The raw code is stored even when the state was folded to Error, so it keeps the
            // detail the state loses.
            ErrorCode = errorCode;
            SessionState = error;

            Trace.Log(TraceLevel.Info, TraceComponent.Network, "  NetworkSession.OnNetworkSessionFailed: SETTING SESSIONID TO EMPTY");

            // Resets the id and both connect flags, undoing what OnNetworkSessionConnected set, so
            // the next connect starts from a clean state.
            SessionId = Sessions.SessionId.Empty;
            connectSessionInProgress = false;
            hasSessionConnectedMessage = false;
        }

        private void OnNetworkSessionDataUpdated(NetworkSessionNetworkMessage message)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data updated", (ulong)SessionId);

            // Runs first because, for a client, it can replace MaxPlayers, and the clamp below
            // reads MaxPlayers.
            UpdateLocalSettingsFromNetwork(message.Settings, true);

            int maxPlayers = message.MaxNetworkPlayers;
            // The reported cap is clamped to the local limit. For example, a reported 8 with
            // MaxPlayers 4 gives MaxNetworkPlayers = 4.
            if (maxPlayers != MaxNetworkPlayers)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} player limit: {1}/{2}", (ulong)SessionId, maxPlayers, MaxPlayers);
                MaxNetworkPlayers = System.Math.Min(maxPlayers, MaxPlayers);
            }

            // The host is applied during the first join (state still Invalid) or while connected;
            // in other states this update leaves the host alone.
            if ((SessionState == SessionState.Invalid) || IsSessionConnected)
            {
                OnNetworkHostUpdated(message.Host);
            }
        }

        /// <summary>
        /// Maps a voice chat message onto the sender's profile. A message from an unknown player is
        /// ignored, while an unexpected message type for a known player throws.
        /// </summary>
        private void OnNetworkChatVoiceState(ChatNetworkMessage message)
        {
            // OnNetworkChatVoiceState should only be passed chat messages for talking, muted, and quiet. These are the only 3 chat types.
            var networkProfile = GetProfile(message.Player) as INetworkProfile;
            if (networkProfile != null)
            {
                VoiceState voiceState;
                switch (message.MessageType)
                {
                    case NetworkMessageType.NetworkChatPlayerIsMuted:
                        voiceState = VoiceState.Muted;
                        break;

                    case NetworkMessageType.NetworkChatPlayerIsQuiet:
                        voiceState = VoiceState.Quiet;
                        break;

                    case NetworkMessageType.NetworkChatPlayerIsTalking:
                        voiceState = VoiceState.Talking;
                        break;

                    default:
                        throw new System.ArgumentException("Unexpected VoiceState message type");
                }

                // The local and network voice states are kept equal here.
                networkProfile.VoiceState = voiceState;
                networkProfile.NetworkVoiceState = voiceState;
            }
        }

        private void OnNetworkPlayerConnected(PlayerId playerId, ulong machineId)
        {
            // AddProfile returns the existing profile when the player is already known, or null
            // when the host has no free slot for a pending local player.
            INetworkProfile networkProfile = AddProfile(playerId, machineId, false);

            // Normally the client discovers the host from the session data update, but if
            // the host just migrated from us and we were waiting to find it, we may
            // discover the host from the subsequent connection message...
            if (HostProfileDesired == playerId)
            {
                HostProfileDesired = PlayerId.Empty;
                // The profile now exists, so OnNetworkHostUpdated takes its non-deferred path and
                // completes the host switch.
                OnNetworkHostUpdated(playerId);
            }

            // Players are rebuilt before any queued unsolicited messages are replayed, so those
            // messages see the new player.
            UpdatePlayersFromProfiles(false);

            if (networkProfile != null)
            {
                RunUnsolicitedMessagesForPlayer(networkProfile.PlayerId);
            }
        }

        /// <summary>
        /// Applies a player's name and picture update. A null or empty name leaves names unchanged,
        /// and a non-robot child of the sender takes the sender's name. A missing Rgba buffer
        /// leaves the picture unchanged.
        /// </summary>
        private void OnNetworkProfileUpdated(NetworkPlayerNetworkMessage message)
        {
            var networkProfile = GetProfile(message.Sender) as INetworkProfile;
            if (networkProfile != null)
            {
                if (!string.IsNullOrEmpty(message.PlayerName))
                {
                    networkProfile.UpdateName(message.PlayerName);

                    foreach (var childProfile in profiles)
                    {
                        if (childProfile.PlayerId.IsChildOf(message.Sender) && !childProfile.PlayerId.PlayerType.IsRobot())
                        {
                            childProfile.UpdateName(message.PlayerName);
                        }
                    }
                }

                if (message.Rgba != null)
                {
                    networkProfile.Picture = pictureFactory.CreatePicture(message.Width, message.Height, message.Rgba);
                }
            }
        }

        /// <summary>
        /// The user is disconnected and the profile removed first, so the lookups below see the
        /// roster without the departed player.
        /// </summary>
        private void OnNetworkPlayerDisconnected(PlayerId playerId, PlayerId host)
        {
            connectionManager.DisconnectUser(playerId);
            RemoveProfile(playerId);

            // Check if the host disconnected. If it is, switch to the new one.
            if (playerId == HostProfile.PlayerId)
            {
                // host carries the new host id chosen by the network when the old host left.
                PlayerId newHostPlayerId = host;
                var networkProfile = GetProfile(newHostPlayerId) as INetworkProfile;
                if (networkProfile == null)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} new unknown host: {1}", (ulong)SessionId, newHostPlayerId);
                    // Handled the same way as the unknown host in OnNetworkHostUpdated:
                    // OnNetworkPlayerConnected completes the switch later.
                    HostProfileDesired = newHostPlayerId;
                }
                else
                {
                    HostProfileDesired = PlayerId.Empty;
                    HostProfile = networkProfile;
                    networkSimulationTargeter.IsLocalPlayerHost = IsLocalPlayerHost;
                    var newHostPlayer = GetPlayer(HostProfile);

                    // Unlike OnNetworkHostUpdated, the previous hostPlayer is kept when the new
                    // host has no player yet.
                    if (newHostPlayer != null)
                    {
                        hostPlayer = newHostPlayer;
                    }

                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} new host: {1} \"{2}\"", (ulong)SessionId, newHostPlayerId.ToString(), HostProfile.Name);
                    UpdateHostReadiness();

                    // The local profile lacks the InSession flag, so it is rejoining after a
                    // temporary drop. As new host it claims a free slot, sets its first round to
                    // the current one and de-duplicates its character, then reintroduces itself
                    // through a new tick.
                    if ((LocalProfile.MultiplayerProfileState & MultiplayerProfileState.InSession) != MultiplayerProfileState.InSession)
                    {
                        // We were temporarily disconnected, are coming back, and we're the new host.
                        if (IsLocalPlayerHost)
                        {
                            localPlayerSeen = true;
                            LocalProfile.Slot = FindEmptySlot(true);
                            LocalProfile.FirstPlayedRoundId = roundId;
                            LocalProfile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
                            EnsureUniqueCharacters(LocalProfile, -1, false);
                        }
                        // For example, a tick of 41 becomes 42, and localStateOnlyTick and
                        // IntroductionTick are both set to 42.
                        localStateTick++;
                        localStateOnlyTick = localStateTick;
                        LocalProfile.IntroductionTick = localStateTick;
                    }

                    UpdateNetworkMaxPlayersFromLocal(true, true);

                    // A new local host without a connected session recovers only when it is the
                    // last profile left. Otherwise it errors out, leaves, and returns before the
                    // player rebuild at the end.
                    if (IsLocalPlayerHost && !IsSessionConnected)
                    {
                        if (profiles.Count == 1)
                        {
                            // TAKEOVER-HOST. Allow this client to automatically
                            // restart this session with itself as the new host if it is
                            // the only client left in the session. It'll retain all of its
                            // settings and session ID. You can add network or local players again.
                            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} TAKEOVER-HOST", (ulong)SessionId);
                            // Takeover resets the local player to slot 0 and round 1 and sets the
                            // desired state to InLobby, keeping the session id and settings.
                            LocalProfile.Slot = 0;
                            LocalProfile.FirstPlayedRoundId = 1;
                            LocalProfile.MultiplayerProfileState |= MultiplayerProfileState.Slot;

                            desiredGameSessionState = SessionState.InLobby;
                            desiredRoundId = null;
                            roundId = 1;

                            Settings.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);

                            // Ensure online match settings are in valid range (for Versus)
                            Settings.MatchModeSettings.MatchLimitSetting.EnsureLegalOnlineSettings();
                        }
                        else
                        {
                            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} NORECOVER-HOST", (ulong)SessionId);
                            desiredGameSessionState = SessionState.Error;
                            desiredRoundId = null;
                            SessionState = SessionState.Error;
                            LeaveNetworkSesssion();
                            return;
                        }
                    }
                    else if (IsLocalPlayerHost && InLobby)
                    {
                        // We're the new host and we're in the lobby. We'll ensure that all potential
                        // network settings (which will have been available to us as a client) are
                        // set back to a legal value/state. e.g.: We can host with speed modifiers
                        // unlocked, but as a client we could potentially have those unlocked.

                        Settings.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);

                        // We need to re-broadcast the settings since we're the new host.
                        localStateTick++;
                        // Bumping the tick and setting localSettingsTick to the same value marks
                        // the settings as new for the re-broadcast. Raising
                        // newInputSinceLastNetworkMessage flags it as pending.
                        localStateOnlyTick = localStateTick;
                        localSettingsTick = localStateTick;
                        newInputSinceLastNetworkMessage = true;
                    }
                }
            }

            // Reached on every path except the unrecoverable-host return above.
            UpdatePlayersFromProfiles(false);
            ReturnToLobbyIfOnlyPlayer();
        }

        /// <summary>
        /// Returns the profile for playerId and creates it if needed. A known profile only gets its
        /// machine id and machine parent refreshed. A new one reuses the profile of a matching
        /// pending local player, or a freshly created and cleared profile. Null is returned when
        /// the host cannot seat a pending local player.
        /// </summary>
        private INetworkProfile AddProfile(PlayerId playerId, ulong machineId, bool treatLocalAsGuest)
        {
            var networkProfile = GetProfile(playerId) as INetworkProfile;
            if (networkProfile != null)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} already added Player ({1} on {2})", (ulong)SessionId, playerId.ToString(), machineId);
                networkProfile.MachineId = machineId;
            }
            else
            {
                bool addGuestName = false;

                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} adding Player ({1} on {2})", (ulong)SessionId, playerId.ToString(), machineId);

                // In each pending tuple, Two holds the id to match, Three the network profile to
                // reuse, and One the controller that is joining.
                foreach (var t in pendingLocalPlayers)
                {
                    if (t.Two.PlayerId == playerId)
                    {
                        networkProfile = t.Three;
                        break;
                    }
                }

                if (networkProfile == null)
                {
                    networkProfile = profileFactory.CreateNetworkProfile(playerId);
                    // Only freshly created profiles are cleared; a reused pending profile keeps
                    // its prepared values.
                    EnsureProfilePropertiesAreCleared(networkProfile);
                }
                else
                {
                    if (IsLocalPlayerHost)
                    {
                        // Tentatively add the player. If they don't have the correct ruleset for the session,
                        // it will be dropped soon enough.

                        int slot = FindEmptySlot(true);
                        // FindEmptySlot returns -1 when no slot is free.
                        if (slot == -1)
                        {
                            // This shouldn't happen. We have a check before adding a local player that
                            // stops them trying to add a player to a game that is already full.
                            Trace.Log(TraceLevel.Info, TraceComponent.Session, "Lobby {0} need to remove Player {1}", (ulong)SessionId, playerId.ToString());
                            // The rejected player is removed from the network session, the user is
                            // notified, and the pending entry is dropped with its controller no
                            // longer marked joining. Returning null skips both the profiles list
                            // and UpdateMachineParentId.
                            NetworkMessage leaveMessage = networkMessageFactory.CreateNetworkLeaveSession(SessionId, new PlayerId[] { playerId });
                            networkTransport.SendServiceMessage(leaveMessage);

                            Notification notification = notificationFactory.CreatePlayerRejectedNotification();
                            notificationManager.AddNotification(notification);

                            Tuple<IController, IPlayerProfile, INetworkProfile> match = null;
                            for (int i = 0; i < pendingLocalPlayers.Count; i++)
                            {
                                if (pendingLocalPlayers[i].Two.PlayerId == playerId)
                                {
                                    match = pendingLocalPlayers[i];
                                    break;
                                }
                            }

                            if (match != null)
                            {
                                match.One.IsJoining = false;
                                pendingLocalPlayers.Remove(match);
                            }

                            return null;
                        }

                        networkProfile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
                        networkProfile.Slot = slot;
                        networkProfile.FirstPlayedRoundId = GetRoundForJoiningPlayer();

                        // players is indexed by slot, so the joiner takes the character already
                        // set for that slot.
                        networkProfile.CharacterIndex = players[slot].CharacterIndex;
                        networkProfile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;

                        Trace.Log(TraceLevel.Info, TraceComponent.Session, "Lobby {0} found slot for {1} at {2} and character {3}", (ulong)SessionId, playerId.ToString(), slot, networkProfile.CharacterIndex);
                    }
                    else
                    {
                        Trace.Log(TraceLevel.Info, TraceComponent.Session, "Lobby {0} asking host for slot for {1}", (ulong)SessionId, playerId.ToString());
                    }

                    // In both host and client cases the tick is bumped and stamped as the
                    // introduction tick of the pending local player.
                    localStateTick++;
                    localStateOnlyTick = localStateTick;
                    networkProfile.IntroductionTick = localStateTick;
                    newInputSinceLastNetworkMessage = true;
                }

                networkProfile.MachineId = machineId;
                // Every newly added profile starts not ready and flagged as in session.
                networkProfile.IsReady = false;
                networkProfile.MultiplayerProfileState |= MultiplayerProfileState.InSession;

                // Child ids get no voice support, and top-level ids start quiet. A local child
                // added with treatLocalAsGuest takes the parent's name, and the guest ids are then
                // updated once it is in profiles; OnNetworkPlayerConnected passes false.
                if (playerId.HasParent)
                {
                    networkProfile.VoiceState = VoiceState.NotSupported;
                    networkProfile.NetworkVoiceState = VoiceState.NotSupported;

                    if (playerId.PlayerType == PlayerType.Local && treatLocalAsGuest)
                    {
                        IPlayerProfile parentProfile = GetProfile(playerId.ParentPlayer);
                        if (parentProfile != null)
                        {
                            networkProfile.UpdateName(parentProfile.Name);
                            addGuestName = true;
                        }
                    }
                }
                else
                {
                    networkProfile.VoiceState = VoiceState.Quiet;
                    networkProfile.NetworkVoiceState = VoiceState.Quiet;
                }

                // A player joining mid-game is flagged for stats, and its history copies the
                // mode's puzzle reset rule.
                if (SessionState == SessionState.InGame)
                {
                    // Needed for legacy leaderboards.
                    networkProfile.HistoryAckManager.NeedsStats = true;
                    networkProfile.PlayerHistory.ResetPuzzleResetsBoard = Settings.MatchModeSettings.CanResetPuzzle;
                }

                // Added before UpdateGuestIds runs so the new profile is included.
                profiles.Add(networkProfile);

                if (addGuestName)
                {
                    UpdateGuestIds(networkProfile.PlayerId.ParentPlayer);
                }
            }

            // Runs for both new and existing profiles, so the machine parent follows the latest
            // machine id.
            UpdateMachineParentId(networkProfile, true);

            return networkProfile;
        }

        /// <summary>
        /// Resets a profile to a blank joining state: flags, slot, ticks, acks, queued messages and
        /// history are zeroed or emptied. Any voice channel is disposed and released, and local
        /// profiles start with local machine muting on.
        /// </summary>
        private void EnsureProfilePropertiesAreCleared(INetworkProfile profile)
        {
            profile.MultiplayerProfileState = MultiplayerProfileState.None;
            profile.Slot = 0;
            profile.InMenu = false;

            profile.LastRank = 0;

            if (profile.VoiceChannel != null)
            {
                profile.VoiceChannel.Dispose();
                profile.VoiceChannel = null;
            }

            if (profile.IsLocal)
            {
                profile.IsMutingLocalMachine = true;
            }

            profile.HistoryAckManager.ClearAcks();
            profile.HistoryAckManager.IsStateAckAckNeeded = false;
            profile.HistoryAckManager.RowsFromPlayer = PlayerId.Empty;
            profile.HistoryAckManager.RowsTick = 0;
            profile.HistoryAckManager.RowsToAdd = 0;
            profile.HistoryAckManager.StateAckAck = 0;
            profile.HistoryAckManager.StateAckTick = 0;
            profile.HistoryAckManager.StateHistoryTick = 0;
            profile.HistoryAckManager.UnsolicitedAckAcks = 0;

            profile.IntroductionTick = 0;
            profile.FirstPlayedRoundId = 0;
            profile.LastTick = 0;
            profile.LocalStateHistoryTick = 0;
            profile.MessageQueue.ClearAllMessages();

            profile.PlayerHistory.RoundId = 0;
            profile.PlayerHistory.ClearHistory();
        }

        /// <summary>
        /// Decides whether a slot counts as closed from the slot type and its profile type, which
        /// is Invalid when the slot has no profile. A Local slot is closed unless its profile is
        /// Network, so an empty Local slot is closed. A Network slot is closed for a Local or
        /// Closed profile, or a robot one when bot slots count as closed. A Closed slot is always
        /// closed; any other type is closed only as a robot slot with that flag set.
        /// </summary>
        private bool IsPlayerSlotClosed(IPlayer player)
        {
            bool isClosed = false;

            var slotPlayerType = player.PlayerType;
            var profilePlayerType = (player.Profile != null) ? player.Profile.PlayerId.PlayerType : PlayerType.Invalid;

            switch (slotPlayerType)
            {
                case PlayerType.Local:
                    if (profilePlayerType != PlayerType.Network)
                    {
                        isClosed = true;
                    }
                    break;

                case PlayerType.Network:
                    if ((profilePlayerType == PlayerType.Local) ||
                        (profilePlayerType == PlayerType.Closed) ||
                        (treatBotSlotsAsClosed && profilePlayerType.IsRobot()))
                    {
                        isClosed = true;
                    }
                    break;

                case PlayerType.Closed:
                    isClosed = true;
                    break;

                default:
                    if (treatBotSlotsAsClosed && slotPlayerType.IsRobot())
                    {
                        isClosed = true;
                    }
                    break;
            }

            return isClosed;
        }

        /// <summary>
        /// Applies the session settings received from the network. The version is stored even on a
        /// mismatch, which sets ErrorWrongVersion and stops. Only clients adopt the player limit,
        /// privacy and bot-slot flag, so a host keeps its own. Open states are recomputed only when
        /// privacy or the bot-slot flag changed.
        /// </summary>
        private void UpdateLocalSettingsFromNetwork(NetworkSessionSettings networkSessionSettings, bool showNotifications)
        {
            version = networkSessionSettings.Version;

            if (networkSessionSettings.VersionMismatch)
            {
                SessionState = SessionState.ErrorWrongVersion;
                return;
            }

            ModeType modeType = networkSessionSettings.ModeType;
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data ModeType=\"{1}\"", (ulong)SessionId, modeType);

            // Only on the first join (state Invalid, no desired round) is the mode taken from the
            // network. The mode list is indexed by the integer value of ModeType, online play is
            // marked, and puzzle settings are reset.
            if ((SessionState == SessionState.Invalid) && !desiredRoundId.HasValue)
            {
                Settings.MatchModeSettings = Settings.MatchModesAvailable[(int)modeType];
                Settings.MatchPlayerSettings.OnlineSession = true;
                Settings.PuzzleSettings = new PuzzleSettings();

                // Rebuilt after the settings change because the targeter is obtained from
                // Settings.
                networkSimulationTargeter.SimulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(Settings);
            }

            int maxPlayers = networkSessionSettings.MaxTotalPlayers;
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data MaxPlayers=\"{1}\"", (ulong)SessionId, maxPlayers);
            if (!IsLocalPlayerHost)
            {
                MaxPlayers = maxPlayers;
            }

            bool somethingChanged = false;

            SessionPrivacy newSessionPrivacy = networkSessionSettings.SessionPrivacy;
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data SessionPrivacy=\"{1}\"", (ulong)SessionId, newSessionPrivacy);
            if (!IsLocalPlayerHost)
            {
                somethingChanged = sessionPrivacy != newSessionPrivacy;
                sessionPrivacy = newSessionPrivacy;
            }

            bool newTreatBotSlotsAsClosed = networkSessionSettings.TreatBotSlotsAsClosed;
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data TreatBotSlotsAsClosed=\"{1}\"", (ulong)SessionId, newTreatBotSlotsAsClosed);
            if (!IsLocalPlayerHost)
            {
                bool botSlotChanged = treatBotSlotsAsClosed != newTreatBotSlotsAsClosed;
                treatBotSlotsAsClosed = newTreatBotSlotsAsClosed;

                // Equivalent to somethingChanged || botSlotChanged.
                somethingChanged = somethingChanged ? true : botSlotChanged;
            }

            if (somethingChanged)
            {
                UpdateOpenStates();
            }
        }

        /// <summary>
        /// With addedProfile, the profile's machine parent becomes itself unless another profile on
        /// the same machine exists, in which case it copies that profile's parent (first match in
        /// list order). For example, if A is on machine 7 with parent A, then B joining on machine
        /// 7 gets parent A. Otherwise each profile whose parent is this one is resolved again.
        /// </summary>
        private void UpdateMachineParentId(INetworkProfile profile, bool addedProfile)
        {
            if (addedProfile)
            {
                profile.MachineParentId = profile.PlayerId;
                foreach (INetworkProfile currentProfile in profiles)
                {
                    if (currentProfile.MachineId == profile.MachineId && currentProfile.PlayerId != profile.PlayerId)
                    {
                        profile.MachineParentId = currentProfile.MachineParentId;
                        break;
                    }
                }
            }
            else
            {
                foreach (INetworkProfile currentProfile in profiles)
                {
                    if (currentProfile.MachineParentId == profile.PlayerId)
                    {
                        UpdateMachineParentId(currentProfile, true);
                    }
                }
            }
        }

        /// <summary>
        /// Announces playerId as the new host through a service message on the transport, not a
        /// reliable message to a player.
        /// </summary>
        private void UpdateNetworkHost(PlayerId playerId)
        {
            NetworkMessage message = networkMessageFactory.CreateNetworkSessionHostChange(playerId);
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending host change message. Type: {0}. Sender: {1}. Time Received: {2}. Mode: {3}", message.MessageType, message.Sender, message.LocalTimeReceived, Settings.MatchModeSettings.ModeType);
            networkTransport.SendServiceMessage(message);
        }

        #endregion
    }
}
