/*
 * Local game events reach the network session through these methods: round and game start or end,
 * column swaps, action start and end, checkpoints, spawning, desync reports, lobby return and
 * player removal. The host broadcasts messages to every peer, while other peers send reliable
 * messages to the host or update only local player state. Several fields are shared across
 * methods. inProgressSettings holds join-in-progress data that is used once and then cleared.
 * inActionPlayer marks the player in the middle of an action, so some checkpoint and spawn updates
 * wait until OnActionEnded. delayedRoundChangeGameTimeEnded holds a pending round change that
 * OnActionEnded sends.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Sessions {
    public partial class NetworkSession : ISession, IDisposable {

        #region Public Methods

        public void LocalRoundStarted() {
            // Elapsed time is reset first, so a fresh round starts at zero; the join-in-progress
            // branch below may replace RoundSettings as a whole, taking on the remote elapsed time
            // instead.
            Settings.RoundSettings.ElapsedTime = 0;
            HasGameStarted = true;
            ShowStatsPostGame = true;
            roundActuallyStarted = true;
            if (inProgressSettings != null) {
                ApplyRemoteStats(inProgressSettings.Scores, true);
                if (inProgressSettings.RoundSettings != null) {
                    Settings.RoundSettings = inProgressSettings.RoundSettings;
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} InProgress -- new elapsedTime {1}", SessionId, Settings.RoundSettings.ElapsedTime);
                }

                if (inProgressSettings.PlayersInGame != null) {
                    // Players are matched by index against PlayersInGame. A player whose id
                    // differs, or who sits past the end of that array, is only logged here and not
                    // removed.
                    for (int i = 0; i < players.Count; i++) {
                        if (i >= inProgressSettings.PlayersInGame.Length ||
                            players[i].Profile.PlayerId != inProgressSettings.PlayersInGame[i]) {
                            // For example, with CurrentRound 5, a FirstPlayedRoundId of 0 or 3
                            // logs "not in game, yet", while 5 or higher logs "snuck into round".
                            if (players[i].Profile.FirstPlayedRoundId == 0 || players[i].Profile.FirstPlayedRoundId < CurrentRound) {
                                Trace.Log(TraceLevel.Info, TraceComponent.Network,
                                    "Lobby {0} InProgress -- player not in game, yet {1} firstround={2} current[{3}",
                                    SessionId,
                                    players[i].Profile.PlayerId.ToString(),
                                    players[i].Profile.FirstPlayedRoundId,
                                    CurrentRound);
                            } else {
                                Trace.Log(TraceLevel.Info, TraceComponent.Network,
                                    "Lobby {0} InProgress -- player snuck into round {1} firstround={2} current[{3}",
                                    SessionId,
                                    players[i].Profile.PlayerId.ToString(),
                                    players[i].Profile.FirstPlayedRoundId,
                                    CurrentRound);
                            }
                        }
                    }
                }

                UpdateLocalStatsForJoinInProgress(false);
                // Clearing the settings means neither this method nor LocalGameEnded applies the
                // same remote scores again.
                inProgressSettings = null;

                // Round setup runs here only on the join-in-progress path, after the remote
                // settings and stats are in place.
                LocalRoundSetup();
            }
        }

        /// <summary>
        /// Only the host acts on a round end; on other peers this is a no-op. A round change that
        /// is still pending in delayedRoundChangeGameTimeEnded makes a second stop throw.
        /// </summary>
        public void LocalRoundEnded(IPlayer winner, byte taunt, bool gameTimeEnded) {
            if (IsLocalPlayerHost) {
                if (delayedRoundChangeGameTimeEnded != null) {
                    throw new InvalidOperationException("Should not be stopping the local round twice");
                }
                // When game time runs out and RoundChange has a subscriber, GameOver is raised directly,
                // and the winner, taunt and round are not updated or broadcast.
                if (gameTimeEnded && RoundChange != null) {
                    RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameOver, winner, taunt, roundId));
                } else {
                    UpdateWinner(winner);
                    lastTaunt = taunt;
                    UpdateRoundAndBroadcast(gameTimeEnded);
                }
            }
        }

        /// <summary>
        /// Other peers, and a host already in post-game, only use up any pending join-in-progress
        /// scores and return. Otherwise the host records the winner, clears the taunt to zero and
        /// broadcasts with gameTimeEnded set.
        /// </summary>
        public void LocalGameEnded(IPlayer winner) {
            if (!IsLocalPlayerHost || SessionState == SessionState.InPostGame) {
                if (inProgressSettings != null) {
                    ApplyRemoteStats(inProgressSettings.Scores, false);
                    inProgressSettings = null;
                }
                return;
            }

            if (delayedRoundChangeGameTimeEnded != null) {
                throw new InvalidOperationException("Should not be stopping the local round twice");
            }
            UpdateWinner(winner);
            lastTaunt = 0;
            UpdateRoundAndBroadcast(true);
        }

        /// <summary>
        /// The host resolves the swap itself and raises MatchAction locally. Other peers only add
        /// the request to pendingSwappingPlayers and send a direction-specific swap request to the
        /// host.
        /// </summary>
        public void MoveSimulation(IPlayer player, bool moveRight) {
            if (IsLocalPlayerHost) {
                IPlayer targetedPlayer = null;
                int target = 0;
                if (InLobby) {
                    target = FindSwapTarget(player.Profile.PlayerId, moveRight);
                }

                // Swaps happen only in the lobby, and a target of zero means there is no valid
                // neighbour. MatchAction is still raised, with a null target player.
                if (target > 0) {
                    // The host sends the resolved target index, so peers get the final swap and
                    // not the direction.
                    NetworkMessage message = networkMessageFactory.CreateMatchAction(HostProfile.PlayerId, player.Profile.PlayerId, PlayerId.Empty, target, 0, MatchActionType.SwapSimulations, null, null, roundId, 0, 0);
                    BroadcastMessage(message);
                    targetedPlayer = SwapPlayers(player.Profile.PlayerId, target);
                }

                if (MatchAction != null) {
                    MatchAction matchAction = new MatchAction(MatchActionType.SwapSimulations, 0, null, null, player, targetedPlayer, 0, 0);
                    MatchAction(this, new MatchActionEventArgs(matchAction, roundId));
                }
            } else {
                // The player and direction are recorded locally before the request is sent over
                // the network.
                pendingSwappingPlayers.Add(new Bellalin.Common.Models.Utilities.Tuple<PlayerId, bool>(player.Profile.PlayerId, moveRight));
                MatchActionType action = moveRight ? MatchActionType.SwapSimulationsRight : MatchActionType.SwapSimulationsLeft;
                NetworkMessage message = networkMessageFactory.CreateMatchAction(LocalProfile.PlayerId, player.Profile.PlayerId, PlayerId.Empty, 0, 0, action, null, null, roundId, 0, 0);
                SendMessageReliable(message, HostProfile);
            }
        }

        /// <summary>
        /// In tug-of-war mode the current puzzle settings are stored with the pending history; in
        /// other modes null is stored. Only the first matching local state is updated.
        /// </summary>
        public void OnActionStarted(IPlayer player) {
            inActionPlayer = player;
            foreach (SessionPlayerState playerState in localPlayerStates) {
                if (playerState.Profile != null && playerState.Profile.PlayerId == player.Profile.PlayerId) {
                    PuzzleSettings sendSettings = Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar ? Settings.PuzzleSettings : null;
                    playerState.RecordPendingHistory(sendSettings);
                    break;
                }
            }
        }

        /// <summary>
        /// inActionPlayer is cleared first, so checkpoint and spawn calls made after this point are
        /// applied at once instead of waiting.
        /// </summary>
        public void OnActionEnded(IPlayer player, int oldPosition, int newPosition, ActionType actionsHandled) {
            inActionPlayer = null;
            if (actionsHandled != ActionType.None) {
                foreach (SessionPlayerState playerState in localPlayerStates) {
                    if (playerState.Profile != null && playerState.Profile.PlayerId == player.Profile.PlayerId) {
                        playerState.OnLocalPlayerActionTaken(oldPosition, newPosition, actionsHandled);
                        // A checkpoint that was held back during the action is applied now, after
                        // the action itself is recorded.
                        if (playerState.IsDelayedCheckpoint) {
                            playerState.IsDelayedCheckpoint = false;
                            playerState.SetCheckpoint();
                        }
                        if (playerState.IsDelayedSpawning) {
                            playerState.IsDelayedSpawning = false;
                            playerState.IsSpawning = true;
                            // A held-back spawn start resets the player to the middle column using
                            // integer division, for example 7 columns / 2 = column 3.
                            playerState.SetPosition(Settings.MatchModeSettings.NumberOfColumns / 2);
                        }
                        break;
                    }
                }
            }
            // The pending round change is sent even when no action was handled, and only after the
            // player's state has been updated.
            if (delayedRoundChangeGameTimeEnded != null) {
                bool gameTimeEnded = delayedRoundChangeGameTimeEnded.Value;
                delayedRoundChangeGameTimeEnded = null;
                UpdateRoundAndBroadcast(gameTimeEnded);
            }
        }

        /// <summary>
        /// Network-controlled players are ignored; only local player states record checkpoints.
        /// </summary>
        public void OnPlayerCheckpoint(IPlayer player, bool isPatternVirtual, byte firstPatternSlot, byte secondPatternSlot) {
            if (player.PlayerType != PlayerType.Network) {
                foreach (SessionPlayerState playerState in localPlayerStates) {
                    INetworkProfile profile = playerState.Profile;
                    if (profile != null && profile.PlayerId == player.Profile.PlayerId) {
                        bool isTugOfWar = Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar;
                        // The seed is taken on every call, whether or not the checkpoint itself is
                        // held back. The first argument is false only in tug-of-war mode.
                        playerState.SetCheckpointInfo(!isTugOfWar, isPatternVirtual, firstPatternSlot, secondPatternSlot, player.RandomHelperFactory.GetIncrementingSeed(false));

                        if (inActionPlayer != null && inActionPlayer.Profile.PlayerId == profile.PlayerId) {
                            // In tug-of-war mode, a checkpoint reached during the player's own
                            // action waits until OnActionEnded. In every other case it is set at
                            // once.
                            if (isTugOfWar) {
                                playerState.IsDelayedCheckpoint = true;
                            } else {
                                playerState.IsDelayedCheckpoint = false;
                                playerState.SetCheckpoint();
                            }
                        } else {
                            playerState.IsDelayedCheckpoint = false;
                            playerState.SetCheckpoint();
                        }
                        break;
                    }
                }
            }
        }

        public void OnPlayerSpawning(IPlayer player, bool spawningStarted) {
            // For a network player, only controller input is paused while that player is spawning;
            // no session state changes.
            if (player.PlayerType == PlayerType.Network) {
                INetworkController controller = player.LocalController as INetworkController;
                controller.PauseInput = spawningStarted;
            } else {
                foreach (SessionPlayerState playerState in localPlayerStates) {
                    INetworkProfile profile = playerState.Profile;
                    if (profile != null && profile.PlayerId == player.Profile.PlayerId) {
                        // During the player's own action, a spawn start waits until the action
                        // ends. A spawn end applies at once and also cancels any start that was
                        // still waiting.
                        if (inActionPlayer != null && inActionPlayer.Profile.PlayerId == profile.PlayerId) {
                            if (spawningStarted) {
                                playerState.IsDelayedSpawning = true;
                            } else {
                                playerState.IsDelayedSpawning = false;
                                playerState.IsSpawning = false;
                                playerState.SetPosition(Settings.MatchModeSettings.NumberOfColumns / 2);
                            }
                        } else {
                            playerState.IsDelayedSpawning = false;
                            playerState.IsSpawning = spawningStarted;
                            playerState.SetPosition(Settings.MatchModeSettings.NumberOfColumns / 2);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Logs the mismatch, sends a reliable message to the out-of-sync player's profile, and
        /// then marks that profile's history as out of sync.
        /// </summary>
        public void PlayerOutOfSync(IPlayer player, uint tick, bool isLengthProblem, byte position, byte localValue, byte networkValue) {
            PlayerId desyncedPlayerId = player.Profile.PlayerId;
            Trace.Log(TraceLevel.Error, TraceComponent.Network, "Player Out Of Sync {0} with {1}", LocalProfile.PlayerId.ToString(), desyncedPlayerId.ToString());
            NetworkMessage message = networkMessageFactory.CreatePlayerOutOfSync(LocalProfile.PlayerId, desyncedPlayerId, tick, roundId, isLengthProblem, position, localValue, networkValue);
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending out of sync message. Player: {0}. Tick: {1}. Round: {2}. Local Value: {3}. Network Value: {4}", desyncedPlayerId, tick, roundId, localValue, networkValue);
            SendMessageReliable(message, player.Profile as INetworkProfile);
            (player.Profile as INetworkProfile).PlayerHistory.IsOutOfSync = true;
        }

        /// <summary>
        /// A host outside the lobby stops the game for everyone. Any other peer moves back to the
        /// lobby only from post-game. Post-game stats are hidden in every case.
        /// </summary>
        public void ReturnToLobby() {
            if (IsLocalPlayerHost && !InLobby) {
                BroadcastGameStop();
            } else {
                if (SessionState == SessionState.InPostGame) {
                    UpdateToLobby();
                }
            }
            ShowStatsPostGame = false;
        }

        /// <summary>
        /// Only the host broadcasts removals. A child player id is replaced by its parent, so the
        /// message names the parent player.
        /// </summary>
        public void RemoveNetworkPlayer(IPlayer player) {
            if (IsLocalPlayerHost) {
                PlayerId playerId = player.Profile.PlayerId;
                if (playerId.HasParent) {
                    playerId = playerId.ParentPlayer;
                }
                NetworkMessage message = networkMessageFactory.CreateRemoveProfile(LocalProfile.PlayerId, playerId);
                BroadcastMessage(message);
            }
        }

        /// <summary>
        /// Starting is host-only and lobby-only; calls at other times do nothing.
        /// </summary>
        public void StartGame() {
            if (IsLocalPlayerHost && InLobby) {
                BroadcastGameStart();
            }
        }

        #endregion
    }
}
