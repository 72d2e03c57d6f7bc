/*
 * Constants and private helpers for a networked game session, kept in one part of the session
 * class. Per-player stats go out as one flat int array with a fixed block per player
 * (GetStatsToSend) and are unpacked the same way (ApplyRemoteStats), so both sides depend on the
 * order of SynchronizedStats. Profile changes, round changes and broadcasts all advance the shared
 * localStateTick, and reliable messages are queued per remote machine under that tick. Other
 * helpers assign guest ids and slots, drive chat service messages, set random seeds for
 * join-in-progress and round start, and trim tug-of-war puzzle ids. Several helpers assume that
 * players and localPlayerStates line up index for index.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Sessions
{
    public partial class NetworkSession : ISession, IDisposable
    {
        #region Constants
        public static readonly string LobbyDataMaxPlayers = "p";
        public static readonly string LobbyDataModeType = "t";
        public static readonly string LobbyDataRank = "r";
        public static readonly string LobbyDataSessionPrivacy = "j";
        public static readonly string LobbyDataTreatBotSlotsAsClosed = "b";
        public static readonly string LobbyDataVersion = "v";
        public static readonly string MatchmakingVersion = "T";

        /// <summary>
        /// Evaluates to 0.05, so twenty network ticks fit into one GameStateTime of 1.0.
        /// </summary>
        public static readonly float NetworkTickTime = 1.0f / 20;
        public static readonly float VoiceTickTime = 1.0f / 20;
        public static readonly float GameStateTime = 1.0f;

        private static readonly int MaxUnsolicitedMessageCount = 8;
        private static readonly float UnsolicitedMessageExpiryTime = 180f;
        private static readonly int MaxUnsolicitedAckAckCount = 3;

        /// <summary>
        /// Position in this array fixes each stat's offset inside every player's block of the flat
        /// stats array, so adding, removing or reordering entries changes the layout on both the
        /// sending and receiving side. With the 25 entries listed, player 1's block covers indices
        /// 25 to 49.
        /// </summary>
        public static readonly StatType[] SynchronizedStats = new StatType[]
        {
            StatType.PointsInSession,
            StatType.WinsInSession,
            StatType.ScoreGreaterThanLowestScore,
            StatType.PuzzleRaceResetsInSession,
            StatType.TugOfWarResetsInSession,
            StatType.FastestTimeToCompletePuzzleInSession,
            StatType.AccuracyInSession,
            StatType.DeathsInSession,
            StatType.BlocksSmashedInSession,
            StatType.MatchesInSession,
            StatType.MissilesFiredInSession,
            StatType.FlawlessRoundInSession, 
            StatType.BestWinningStreakInSession, 
            StatType.CurrentWinningStreakInSession, 
            StatType.FirstRoundWonInSession, 
            StatType.LastRoundWonInSession, 
            StatType.PointsBehindLeader, 
            StatType.RoundsPlayedWithRubberBandingAddedInSession, 
            StatType.WinsWithRubberBandingAddedInSession, 
            StatType.LossesInSession, 
            StatType.ConsecutiveMatchesInSession, 
            StatType.DeathsInRound,
            StatType.MatchesInRound,
            StatType.RowsInRound,
            StatType.SegmentsClearedInRound,
        };
        #endregion

        #region Functions
        /// <summary>
        /// Linear scan over profiles that returns the first profile whose id matches, or null when
        /// none does.
        /// </summary>
        private IPlayerProfile GetProfile(PlayerId playerId)
        {
            for (var i = 0; i < profiles.Count; i++)
            {
                if (profiles[i].PlayerId == playerId)
                {
                    return profiles[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Reads scores as consecutive blocks of SynchronizedStats.Length values, one per entry in
        /// players, and moves scoreIndex forward exactly one block per player on every path so
        /// later players stay aligned. The number of blocks is scores.Length divided by the block
        /// size, capped at players.Count.
        /// </summary>
        private void ApplyRemoteStats(int[] scores, bool clearLocalStats)
        {
            if (scores == null || scores.Length == 0)
            {
                return;
            }

            var stats = SynchronizedStats;
            var scoreIndex = 0;
            // Integer division; if scores came from GetStatsToSend this equals MaxPlayers, so
            // trailing zero blocks for empty slots are read only while i is below players.Count.
            var searchLength = scores.Length / stats.Length;
            for (var i = 0; i < searchLength && i < players.Count; i++)
            {
                var player = players[i];
                // Only update stats for network players
                if (player.PlayerType != PlayerType.Network)
                {
                    if (clearLocalStats)
                    {
                        player.Stats.ResetMatchStats();
                        player.Stats.ResetRoundStats();
                        // Skips the whole block for this player, because its stats were just reset
                        // rather than copied.
                        scoreIndex += stats.Length;
                    }
                    else
                    {
                        var statTracker = player.Stats;
                        for (var j = 0; j < stats.Length; ++j)
                        {
                            // Exceptions to merging stats because they are based on the match and will start at some number greater 
                            // than zero the first time the host sends the stat to the client
                            if (stats[j] == StatType.FastestTimeToCompletePuzzleInSession ||
                                stats[j] == StatType.LongestTimeToBeDefeated)
                            {
                                statTracker.Set(stats[j], scores[scoreIndex++]);
                            }
                            else
                            {
                                // Still advances past the value the host sent, so the next stat
                                // and the next player read from the right offsets.
                                scoreIndex++;
                            }
                        }
                    }
                }
                else
                {
                    // Every synchronized stat is overwritten with the received value, so remote
                    // players show exactly what the sender reported.
                    var statTracker = player.Stats;
                    for (var j = 0; j < stats.Length; j++)
                    {
                        statTracker.Set(stats[j], scores[scoreIndex++]);
                    }
                }
            }
        }

        /// <summary>
        /// Counts players whose type is human or robot and checks that each is Ready. The loop
        /// stops at the first unready one, so on a false result numberOfPlayers only counts players
        /// up to that point.
        /// </summary>
        private bool AreAllPlayersReady(out int numberOfPlayers)
        {
            numberOfPlayers = 0;
            var playersReady = true;
            foreach (var player in Players)
            {
                if (player.PlayerType.IsHumanOrRobot())
                {
                    numberOfPlayers++;
                    if (player.PlayerState != PlayerState.Ready)
                    {
                        playersReady = false;
                        break;
                    }
                }
            }
            return playersReady;
        }

        /// <summary>
        /// Counts local player states that have a Local-type profile and returns one more than
        /// that, so with two such states the result is 3.
        /// </summary>
        private uint GetNextGuestId(PlayerId playerId)
        {
            uint offsetId = 0;
            foreach (var playerState in localPlayerStates)
            {
                if (playerState.Profile != null &&
                    playerState.Profile.PlayerId.PlayerType == PlayerType.Local)
                {
                    offsetId++;
                }
            }
            return offsetId + 1U;
        }

		/// <summary>
		/// Builds a MaxPlayers × SynchronizedStats.Length array and fills one block per entry in
		/// players in list order; blocks past players.Count stay zero. With MaxPlayers of 4 the
		/// array has 100 values.
		/// </summary>
		private int[] GetStatsToSend()
        {
            var stats = SynchronizedStats;
			var sendableStats = new int[MaxPlayers * stats.Length];
            var index = 0;
            for (var i = 0; i < players.Count; i++)
            {
                var statTracker = players[i].Stats;
                for (var j = 0; j < stats.Length; j++)
                {
                    sendableStats[index++] = statTracker.Get(stats[j]);
                }
            }
            return sendableStats;
        }

        /// <summary>
        /// Updates the machine guest ids. e.g. Player 1 is guest 1 but so is player 2 with the same machine parent id.
        /// For case like local, local, remote, remote, then local, primary should be 1, secondary 2, remote, primary 1, remote, secondary 2
        /// </summary>
        /// <param name="parentPlayerId">Primary player of a machine.</param>
        private void UpdateGuestIds(PlayerId parentPlayerId)
        {
            // reusableProfiles is a shared scratch list, cleared before use and again afterwards
            // so it holds no profile references between calls.
            reusableProfiles.Clear();
            for (var i = 0; i < profiles.Count; i++)
            {
                var profile = profiles[i];
                if (profile.PlayerId.IsChildOf(parentPlayerId) &&
                    profile.PlayerId.PlayerType == PlayerType.Local &&
                    profile.AdditionalData == null)
                {
                    // Multiple players on the same machine
                    reusableProfiles.Add(profile);
                }
            }           

            if (reusableProfiles.Count > 1)
            {
                // Sorting by SecondaryIdComparison fixes which local player gets which guest
                // number, so the result does not depend on the order of profiles.
                reusableProfiles.Sort(SecondaryIdComparison);                
            }

            // Guest ids start at 1; three matching profiles get 1, 2 and 3 in sorted order.
            for (var i = 0; i < reusableProfiles.Count; ++i)
            {
                reusableProfiles[i].GuestId = (uint)(i + 1);
            }
            reusableProfiles.Clear();
        }

        private void UpdateHostReadiness()
        {
            // If everyone is already ready in the lobby then make the host unready
            var numberOfPlayersReady = 0;
            // Applies only while in the lobby, only on the host, and only when the host profile is
            // currently marked ready.
            if (IsLocalPlayerHost && HostProfile.IsReady && Host != null && SessionState == SessionState.InLobby)
            {
                if (AreAllPlayersReady(out numberOfPlayersReady))
                {
                    // The host is unconfirmed and a notification is posted only when every counted
                    // human or robot player, host included, is ready.
                    Host.Unconfirm();
                    var notification = notificationFactory.CreatePlayerUnreadiedNotification(Host);
                    notificationManager.AddNotification(notification);
                }
            }
        }

        /// <summary>
        /// Applies one local player's state change in steps: lobby-state updates, removal of a
        /// replaced profile, host slot assignment with a tick bump, then microphone sync.
        /// confirmationFromRemoteHost suppresses the tick bump so an update that came from the host
        /// is not re-announced.
        /// </summary>
        private void UpdateLocalProfile(SessionPlayerState playerState, bool confirmationFromRemoteHost)
        {
            INetworkProfile oldProfile;
            bool sendLobbyState;
            bool ranksChanged;
            // Puzzle settings are only handed to the change check when rows are added in
            // tug-of-war style; otherwise null is passed.
            var puzzleSettings = Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar ? Settings.PuzzleSettings : null;
            if (playerState.NeedToSendStateChanges(puzzleSettings, (SessionState == SessionState.InLobby), out oldProfile, out sendLobbyState, out ranksChanged))
            {
                if (sendLobbyState)
                {
                    // Someone's state changed so treat just like someone joining or leaving
                    UpdateHostReadiness();

                    // Clears spawn flags and puts the player in the middle column; with
                    // NumberOfColumns of 7 the integer division gives column 3.
                    playerState.IsDelayedCheckpoint = false;
                    playerState.IsDelayedSpawning = false;
                    playerState.IsSpawning = false;
                    playerState.SetPosition(Settings.MatchModeSettings.NumberOfColumns / 2);

                    // Called again after a removed profile, because the player count may change on
                    // either path.
                    UpdateNetworkMaxPlayersFromLocal(true, true);

                    // Since the number of robots may have changed, update the controller hints
                    playerControllerHintWatcher.UpdateControllerHints();

                    var profile = playerState.Profile;
                    // During a game, a player whose lobby state changed gets an empty history
                    // record, and the puzzle-reset flag follows the current mode setting.
                    if (profile != null && SessionState == SessionState.InGame)
                    {
                        profile.PlayerHistory.RecordEmpty();
                        profile.PlayerHistory.ResetPuzzleResetsBoard = Settings.MatchModeSettings.CanResetPuzzle;                        
                    }
                }

                // Send leave session message
                if (oldProfile != null)
                {
                    // Every profile's ack manager drops the departed player so history acks no
                    // longer wait on it.
                    foreach (var playerProfile in profiles)
                    {
                        playerProfile.HistoryAckManager.RemovePlayer(oldProfile.PlayerId);
                    }

                    // A departed remote player is reported through a service leave message, while
                    // any other profile type is removed through BroadcastRemoveProfile.
                    if (oldProfile.PlayerId.PlayerType == PlayerType.Network)
                    {
                        var networkMessage = networkMessageFactory.CreateNetworkLeaveSession(SessionId, new PlayerId[] { oldProfile.PlayerId });
                        Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending player leave message. Type: {0}. Sender: {1}. Time Received: {2}. Mode: {3}. # of Players: {4}. Player Leaving: {5}",
                            networkMessage.MessageType, networkMessage.Sender, networkMessage.LocalTimeReceived, Settings.MatchModeSettings.ModeType, players.Count, oldProfile.PlayerId);
                        networkTransport.SendServiceMessage(networkMessage);
                    }
                    else
                    {
                        BroadcastRemoveProfile(oldProfile);
                    }

                    UpdateNetworkMaxPlayersFromLocal(true, true);

                    playerControllerHintWatcher.UpdateControllerHints();
                    UpdateHostReadiness();
                }

                // Send state message if local player state changed
                if (!confirmationFromRemoteHost && playerState.Profile != null)
                {
                    var profile = playerState.Profile;
                    // The Slot flag marks a profile that already has a slot, so on the host a
                    // slot, slot index and first round are assigned only once per profile.
                    if (IsLocalPlayerHost && (MultiplayerProfileState.Slot & profile.MultiplayerProfileState) != MultiplayerProfileState.Slot)
                    {
                        profile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
                        // The slot is the player state's index in localPlayerStates, and Players
                        // is later indexed by that same value, which relies on the two lists
                        // lining up.
                        profile.Slot = localPlayerStates.IndexOf(playerState);
                        profile.FirstPlayedRoundId = GetRoundForJoiningPlayer();

                        // Replace the random character since this now has a unique slot. The unique character picked here will then
                        // be exchanged with remote players.
                        if (profile.CharacterIndex == 12)
                        {
                            profile.CharacterIndex = -1;
                            EnsureUniqueCharacters(profile, -1, true);
                            playerState.UpdateCharacter();
                            Players[profile.Slot].CharacterIndex = profile.CharacterIndex;
                        }
                    }
                    // One tick bump covers the change; localStateOnlyTick and IntroductionTick
                    // record that same tick, and newInputSinceLastNetworkMessage marks that
                    // something new needs sending.
                    localStateTick++;
                    localStateOnlyTick = localStateTick;
                    profile.IntroductionTick = localStateTick;
                    newInputSinceLastNetworkMessage = true;
                }
            }
            // OR-ed in, so an earlier true result stays set until it is cleared somewhere else.
            this.ranksChanged |= ranksChanged;

            // Microphone control applies only to the session's own local profile while connected;
            // IsMutingLocalMachine records the applied state, so Start or StopListening is called
            // only when the wanted state differs from it.
            if (playerState.Profile != null && LocalProfile.PlayerId == playerState.Profile.PlayerId && IsSessionConnected)
            {
                var profile = playerState.Profile;
                var wantMuting = profile.VoiceState == VoiceState.Muted;
                var isMuting = profile.IsMutingLocalMachine;
                if (wantMuting != isMuting)
                {
                    if (wantMuting)
                    {
                        microphone.StopListening();
                    }
                    else
                    {
                        microphone.StartListening();
                    }
                    profile.IsMutingLocalMachine = wantMuting;
                }
            }
        }

        /// <summary>
        /// Re-rolls the configuration modifiers, picks the next puzzle id with them, appends it to
        /// AllPuzzleIds and then raises difficulty, so the following call picks with the higher
        /// difficulty. Returns the id it added.
        /// </summary>
        private int AddPuzzleSegment()
        {
            var configurationModifierSettings = Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
            var modeSettings = Settings.PuzzleSettings;
            configurationModifierSettings.UpdateToRandom(randomHelper);

            var puzzleId = puzzleModeFactory.GetNextPuzzleID(randomHelper, modeSettings, configurationModifierSettings);
            modeSettings.AllPuzzleIds.Add(puzzleId);
            modeSettings.IncrementPuzzleDifficulty();

            return puzzleId;
        }

        /// <summary>
        /// Sends to one profile per remote machine: only network profiles that are their own
        /// machine parent qualify. Because updateNeeded is shared across the loop, localStateTick
        /// rises once per broadcast; with the tick at 10 and two remote machines, both messages are
        /// queued at tick 11.
        /// </summary>
        private void BroadcastMessage(NetworkMessage message)
        {
            var updateNeeded = true;
            foreach (var profile in profiles)
            {
                if (!profile.IsLocal && profile.PlayerId.PlayerType == PlayerType.Network &&
                    profile.PlayerId == profile.MachineParentId)
                {
                    SendMessageReliable(message, profile, ref updateNeeded);
                }
            }
        }

        /// <summary>
        /// Queues the message under the current localStateTick, first bumping the tick if the
        /// caller still flags an update as needed. LocalStateHistoryTick is only ever raised, never
        /// lowered.
        /// </summary>
        private void SendMessageReliable(NetworkMessage message, INetworkProfile profile, ref bool updateNeeded)
        {
            if (updateNeeded)
            {
                localStateTick++;
                updateNeeded = false;
            }
            profile.MessageQueue.AddMessage(new QueuedMessage(localStateTick, message));
            if (profile.LocalStateHistoryTick < localStateTick)
            {
                profile.LocalStateHistoryTick = localStateTick;
            }
        }

        private void SendMessageReliable(NetworkMessage message, INetworkProfile profile)
        {
            // Starting with true means each single send advances localStateTick by one.
            var dummy = true;
            SendMessageReliable(message, profile, ref dummy);
        }

        /// <summary>
        /// Messages for a child player are routed to its machine's parent profile; if either lookup
        /// fails or is not an INetworkProfile, nothing is queued.
        /// </summary>
        private void SendMessageReliable(NetworkMessage message, PlayerId playerId)
        {
            var profile = GetProfile(playerId) as INetworkProfile;
            if (profile != null && profile.PlayerId != profile.MachineParentId)
            {
                profile = GetProfile(profile.MachineParentId) as INetworkProfile;
            }
            if (profile != null)
            {
                SendMessageReliable(message, profile);
            }
        }
        #endregion

        #region Chat Helper Functions
        /// <summary>
        /// Only remote network players are added to chat; other profile types send nothing.
        /// </summary>
        private void AddPlayerToChat(INetworkProfile profile)
        {
            if (profile.PlayerId.PlayerType == PlayerType.Network)
            {
                var message = networkMessageFactory.CreateChatAddPlayer(profile.PlayerId);
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending add player to chat message. Type: {0}. Sender: {1}. Time Received: {2}. Player: {3}", message.MessageType, message.Sender, message.LocalTimeReceived, profile.PlayerId);
                networkTransport.SendServiceMessage(message);
            }
        }

        private void RemovePlayerFromChat(INetworkProfile profile)
        {
            // Only remote players that are in chat get removed
            if (profile.PlayerId.PlayerType == PlayerType.Network && ((MultiplayerProfileState.InChat & profile.MultiplayerProfileState) == MultiplayerProfileState.InChat))
            {
                var message = networkMessageFactory.CreateChatRemovePlayer(profile.PlayerId);
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending remove player to chat message. Type: {0}. Sender: {1}. Time Received: {2}. Player: {3}", message.MessageType, message.Sender, message.LocalTimeReceived, profile.PlayerId);
                networkTransport.SendServiceMessage(message);
            }
        }

        /// <summary>
        /// Collects every remote network profile flagged InChat and sends one start message with
        /// them; the message is sent even when the list is empty.
        /// </summary>
        private void StartChat()
        {
            var players = new List<PlayerId>();
            foreach (var profile in profiles)
            {
                if (profile.PlayerId.PlayerType == PlayerType.Network && ((MultiplayerProfileState.InChat & profile.MultiplayerProfileState) == MultiplayerProfileState.InChat))
                {
                    players.Add(profile.PlayerId);
                }
            }

            var message = networkMessageFactory.CreateChatStart(players.ToArray());
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending start chat message. Type: {0}. Sender: {1}. Time Received: {2}. # Players: {3}", message.MessageType, message.Sender, message.LocalTimeReceived, players.Count);
            networkTransport.SendServiceMessage(message);
        }
        #endregion
        #region Join In Progress
        private void UpdateLocalStatsForJoinInProgress(bool clearStats)
        {
            // Only Local-type players are touched; clearStats wipes their match and round stats
            // before the tug-of-war position is applied.
            foreach (var player in Players)
            {
                if (player.PlayerType == PlayerType.Local)
                {
                    if (clearStats)
                    {
                        player.Stats.ResetMatchStats();
                        player.Stats.ResetRoundStats();
                    }

                    if (Settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
                    {
                        // In tug of war, segments cleared and rows are both set to the join
                        // position, so a joining local player starts at that point rather than at
                        // zero.
                        var segments = joinInProgressPuzzlePosition;
                        player.Stats.Set(StatType.SegmentsClearedInRound, segments);
                        player.Stats.Set(StatType.RowsInRound, segments);
                    }
                }
            }
        }

        private void UpdateSeedsForJoinInProgress()
        {
            // Set the seeds received with the in-progress settings so the players' random helpers
            // return the same values
            if (inProgressSettings.Seeds != null)
            {
                // Seeds are matched to players by index; extra seeds or extra players beyond the
                // shorter list are left alone.
                for (var i = 0; i < inProgressSettings.Seeds.Count && i < players.Count; i++)
                {
                    players[i].RandomHelperFactory.SetIncrementingSeed(inProgressSettings.Seeds[i]);
                }
            }
        }

        private void UpdateSeedsForRoundStart()
        {
            // With same boards, one fresh seed is shared by the first MaxPlayers entries so their
            // random sequences match; otherwise each player gets seed 0.
            if (Settings.MatchModeSettings.MatchLimitSetting.UseSameBoards)
            {
                var seed = RandomHelper.GetNewRandomSeed();
                for (var i = 0; i < MaxPlayers; i++)
                {
                    players[i].RandomHelperFactory.SetIncrementingSeed(seed);
                }
            }
            else
            {
                for (var i = 0; i < players.Count; i++)
                {
                    players[i].RandomHelperFactory.SetIncrementingSeed(0);
                }
            }
        }
        #endregion

        #region Tug of War Functions
        private void UpdatePuzzleFloor()
        {
            // Minimum of segments cleared over players with a profile whose display type is human
            // or robot.
            var minimumCompleted = int.MaxValue;
            foreach (var player in players)
            {
                if (player.Profile != null && player.PlayerTypeForDisplay.IsHumanOrRobot())
                {
                    minimumCompleted = Math.Min(minimumCompleted, player.Stats.Get(StatType.SegmentsClearedInRound));
                }
            }

            // If no player contributed a value, the minimum stays at int.MaxValue and is ignored
            if (Settings.PuzzleSettings.PuzzleFloor < minimumCompleted && minimumCompleted != int.MaxValue)
            {
                // At least two puzzle ids are always kept. With a floor of 0, a minimum of 3 and
                // four ids, numToRemove starts at 3, remaining is 1, so numToRemove drops to 2;
                // the first two ids go and the floor becomes 2.
                var numToRemove = minimumCompleted - Settings.PuzzleSettings.PuzzleFloor;
                var remaining = Settings.PuzzleSettings.AllPuzzleIds.Count - numToRemove;
                if (remaining < 2)
                {
                    numToRemove -= 2 - remaining;
                }
                // Can be zero or negative once the two-id reserve is taken out, in which case
                // nothing is removed.
                if (numToRemove > 0)
                {
                    Settings.PuzzleSettings.AllPuzzleIds.RemoveRange(0, numToRemove);
                    Settings.PuzzleSettings.PuzzleFloor += numToRemove;
                }
            }
        }
        #endregion

        #region Non-Gameplay Related Messages And State
        /// <summary>
        /// Host-only; any other caller throws. While inActionPlayer is set, the request is stored
        /// in delayedRoundChangeGameTimeEnded and nothing else happens.
        /// </summary>
        private void UpdateRoundAndBroadcast(bool gameTimeEnded)
        {
            if (!IsLocalPlayerHost)
            {
                throw new InvalidOperationException("Only host should be able to update the round");
            }

            if (inActionPlayer != null)
            {
                delayedRoundChangeGameTimeEnded = gameTimeEnded;
                return;
            }

            UpdateRoundSettings();
            // localStateOnlyTick and localRoundTick both take the new tick, marking this as both a
            // state and a round change.
            localStateTick++;
            localStateOnlyTick = localStateTick;
            localRoundTick = localStateTick;
            newInputSinceLastNetworkMessage = true;

            // When game time has ended the session goes back to the lobby through a lobby-state
            // message; otherwise seeds are updated before the game-state message is built and
            // handled as a round change.
            if (gameTimeEnded)
            {
                var lobbyStateMessage = CreateLobbyStateMessage(true);
                OnLobbyState(lobbyStateMessage);
            }
            else
            {
                UpdateSeedsForRoundStart();
                var networkMessage = CreateGameStateMessage();
                OnRoundChangeMessage(networkMessage);
            }
        }

        private void UpdateRoundSettings()
        {
            // Always advances the round id by one, with reason SettingsChange.
            UpdateRoundId(RoundChangeReason.SettingsChange, roundId + 1);

            // Starts at byte.MaxValue and drops to the lowest handicap among human or robot
            // players with profiles; with no such players it stays at 255.
            HandicapFloor = byte.MaxValue;
            foreach (var player in players)
            {
                if (player.Profile != null && player.PlayerType.IsHumanOrRobot() &&
                    player.Profile.Handicap < HandicapFloor)
                {
                    HandicapFloor = player.Profile.Handicap;
                }
            }

            if (Settings.MatchModeSettings.LoadBoardFromPuzzleFactory)
            {
                var configurationModifierSettings = Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                // Modifiers the host profile has not unlocked are disabled before any puzzle is
                // chosen.
                configurationModifierSettings.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);

                if (Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
                {
                    // Tug of war restarts from an empty id list, floor 0 and base difficulty
                    // before the two segments are added.
                    Settings.PuzzleSettings.PuzzleFormat = Settings.MatchModeSettings.PuzzleFormat;
                    Settings.PuzzleSettings.PuzzleId = 0;
                    Settings.PuzzleSettings.AllPuzzleIds.Clear();
                    Settings.PuzzleSettings.PuzzleFloor = 0;
                    Settings.PuzzleSettings.ResetPuzzleDifficulty();
                    // Initialization of two puzzles at start will prevent a race condition from firing
                    // -  if the model thread adds a puzzle while the UI thread is enumerating the Puzzle ID
                    // collection -- similar issue if we just added one puzzle.
                    AddPuzzleSegment();
                    AddPuzzleSegment();
                }
                else
                {
                    // Update configurations
                    if (configurationModifierSettings.IsDailyModifierEnabled)
                    {
                        configurationModifierSettings.UpdateToDailyModifier();
                    }
                    else
                    {
                        configurationModifierSettings.UpdateToRandom(randomHelper);
                    }

                    Settings.PuzzleSettings.PuzzleFormat = Settings.MatchModeSettings.PuzzleFormat;
                    Settings.PuzzleSettings.PuzzleId = puzzleModeFactory.GetNextPuzzleID(randomHelper, Settings.PuzzleSettings, configurationModifierSettings);
                }

                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} UpdateRoundSettings -- new puzzleId {1} with config {2}",
                    new object[] { (ulong)SessionId, Settings.PuzzleSettings.PuzzleId, configurationModifierSettings.GetPacket() });
            }
        }
        #endregion

        /// <summary>
        /// Only when voice travels through messages: a remote Talking state is copied into
        /// VoiceState unless the profile is muted. No other network state is copied here.
        /// </summary>
        private void UpdateVoiceState()
        {
            if (Settings.GameServiceSettings.VoiceViaMessages)
            {
                foreach (var playerProfile in profiles)
                {
                    if (playerProfile.NetworkVoiceState == VoiceState.Talking
                        && playerProfile.VoiceState != VoiceState.Muted)
                    {
                        playerProfile.VoiceState = playerProfile.NetworkVoiceState;
                    }
                }
            }
        }

        /// <summary>
        /// A null winner clears lastWinner to PlayerId.Empty and ActiveAvatar to null. A network
        /// winner's own profile id is used, while a local winner's id comes from the
        /// localPlayerStates entry at the winner's index in players.
        /// </summary>
        private void UpdateWinner(IPlayer winner)
        {
            AvatarType? activeAvatar = null;
            var lastWinnerId = PlayerId.Empty;
            if (winner != null)
            {
                if (winner.PlayerType == PlayerType.Network)
                {
                    lastWinnerId = winner.Profile.PlayerId;
                    activeAvatar = winner.AvatarType;
                }
                else
                {
                    var stateIndex = players.IndexOf(winner);
                    var playerState = localPlayerStates[stateIndex];
                    if (playerState != null && playerState.Profile != null)
                    {
                        lastWinnerId = playerState.Profile.PlayerId;
                        activeAvatar = winner.AvatarType;
                    }
                }
            }
            lastWinner = lastWinnerId;
            ActiveAvatar = activeAvatar;
        }

        #region Transitory Fields
        /// <summary>
        /// Static, so one list is shared by every NetworkSession instance.
        /// </summary>
        private static readonly List<int> AvailableCharactersCache = new List<int>();
        #endregion
    }
}
