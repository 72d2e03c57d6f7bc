/*
 * Applies gameplay messages from other nodes to this session: lobby and round state, match
 * actions, profile removals, settings and slot changes, state windows and voice data. Most
 * handlers first look up the sender's profile and act only when the sender is the host; the
 * match-action handler also has a host-side branch that chooses swap targets and tells the guests.
 * The handlers share the session's parallel per-slot lists (players, localPlayerStates,
 * closedSlots), the pending join and swap lists, the desired state fields and localStateTick.
 * State windows run acknowledgement bookkeeping first, then feed their nested messages back
 * through HandleMessage.
 */
#region Using Declarations

using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

#endregion

namespace Bellalin.Common.Models.Sessions
{
	public partial class NetworkSession : ISession, System.IDisposable
	{
        #region Gameplay

        /// <summary>
        /// Ignored unless the host sent it. In game or post-game, a non-empty last winner moves the
        /// session to post-game and raises GameOver; an empty winner, or no RoundChange subscriber,
        /// sends the session straight to the lobby and sets FinishedEarly. Either way a game-stop
        /// message goes to the service. From Uninitialized, it only records the lobby as the
        /// desired state.
        /// </summary>
        private void OnLobbyState(RoundStateNetworkMessage message)
		{
			// GetProfile can return null for a sender it does not know, and the check below treats
			// that the same as a non-host sender.
			IPlayerProfile host = GetProfile(message.Sender);
			if (host != null && HostProfile.PlayerId == host.PlayerId)
			{
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} LobbyState -- current state {1} roundId {2}", SessionId, SessionState, message.RoundId);
                // These three fields are stored before the state check, so they are updated in
                // every session state, including Uninitialized and InLobby.
                ActiveAvatar = message.ActiveAvatar;
				lastWinner = message.LastWinner;
				lastTaunt = message.Taunt;

				// In any other state, such as InLobby, only the fields above change.
				if (SessionState == SessionState.InGame || SessionState == SessionState.InPostGame)
				{
					bool backToLobby = false;

					// A non-empty winner means the match finished with a result; an empty one
					// means it stopped without one.
					if (message.LastWinner != PlayerId.Empty)
					{
						SessionState = SessionState.InPostGame;

						desiredGameSessionState = SessionState.InPostGame;
						desiredRoundId = null;

						// Note: We really should consider passing the reason that the match ended in the
						// packet itself, rather than inferring it from the "last winner" field, as this is
						// basically a hack -- but this is only for analytics purposes, so oh well!
						SessionAnalytics.LogGameEnd(Settings, SessionPrivacy, players);

						// inProgressSettings keeps this message; OnRoundChangeMessage checks it
						// for null to decide whether a round change is a join-in transition.
						HasGameStarted = false;
						roundActuallySetup = false;
						inProgressSettings = message;

						// Rebuilds the player list from profiles before the GameOver event, so
						// subscribers see the current roster.
						UpdatePlayersFromProfiles(false);

						// Trigger a game stop (post-match)!
						if (RoundChange != null)
						{
							IPlayer winner = GetPlayer(message.LastWinner);                
							RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameOver, winner, message.Taunt, message.RoundId));
						}
						else
						{
							// With no subscriber nothing would show the post-match screen, so the
							// session goes back to the lobby instead.
							backToLobby = true;
                            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} LobbyState -- transitioning to lobby due to noMatch", SessionId);
                            FinishedEarly = true;
						}
					}
					else
					{
						backToLobby = true;
                        Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} LobbyState -- transitioning to lobby due to lastWinner being empty", SessionId);
                        FinishedEarly = true;
					}

					// The empty-winner path never ran the resets above, so they are repeated here
					// for both ways into the lobby.
					if (backToLobby)
					{
						HasGameStarted = false;
						roundActuallySetup = false;
						inProgressSettings = message;
						// The round id is updated with the GameStop reason before UpdateToLobby
						// runs.
						UpdateRoundId(RoundChangeReason.GameStop, message.RoundId);
						UpdateToLobby();
					}

                    // Sent in both outcomes, post-game or lobby, as long as the session was in
                    // game or post-game.
                    var reply = networkMessageFactory.CreateEventGameStop(message.LastWinner);
                    networkTransport.SendServiceMessage(reply);
				}
				else if (SessionState == SessionState.Uninitialized)
				{
					// We got the lobby state, so that means we're at least in the lobby now

					desiredGameSessionState = SessionState.InLobby;
					desiredRoundId = null;

					UpdatePlayersFromProfiles(false);
				}
			}
		}

        /// <summary>
        /// Handles two roles. A message from the host is applied here as a swap or other action and
        /// raised as MatchAction. When this node is the host, only swap requests from guests are
        /// handled. It picks a target slot, broadcasts a SwapSimulations reply and swaps locally.
        /// With no target it sends the slot-0 reply to the requester alone; that guest's host
        /// branch skips the swap but still clears its pending entry.
        /// </summary>
        private void OnMatchActionMessage(MatchActionNetworkMessage message)
        {
            IPlayerProfile playerProfile = GetProfile(message.Sender);
            if (playerProfile != null)
            {
                if (HostProfile.PlayerId == playerProfile.PlayerId)
                {
                    // If we are a slave receiving a MatchActionPacket from the host
                    IPlayer targetUpdate = null;
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} MatchAction type:{1}. Round: {4}. State: {5} [source: {2}, target: {3}]",
                                  SessionId, message.MatchActionType, message.SourcePlayer.ToString(), message.TargetPlayer.ToString(), CurrentRound, sessionState);
                    if (message.MatchActionType == MatchActionType.SwapSimulations)
                    {
						// TargetSlot is 1-based; 0 means the host found no target, so nothing is
						// swapped.
						if (message.TargetSlot > 0)
						{
	                        targetUpdate = SwapPlayers(message.SourcePlayer, message.TargetSlot);
						}

                        // The source's pending swap entry is cleared whether or not a swap
                        // happened, because the reply ends the request; only the first matching
                        // entry is removed.
                        Tuple<PlayerId, bool> removedValue = null;
                        for (int u = 0; u < pendingSwappingPlayers.Count; u++)
                        {
                            PlayerId playerId = pendingSwappingPlayers[u].One;
                            if (playerId.Equals(message.SourcePlayer))
                            {
                                removedValue = pendingSwappingPlayers[u];
                                break;
                            }
                        }
                        if (removedValue != null)
                        {
                            pendingSwappingPlayers.Remove(removedValue);
                        }
                    }
                    else
                    {
                        // For every non-swap action the target comes straight from the message's
                        // TargetPlayer id.
                        targetUpdate = GetPlayer(message.TargetPlayer);
                    }

                    if (message.MatchActionType == MatchActionType.PowerModeOn)
                    {
                        // A zero AdditionalInfo1, or a session not in game, skips the puzzle
                        // handling.
                        if (message.AdditionalInfo1 != 0 && SessionState == SessionState.InGame)
                        {
                            // Check if the puzzle is one we don't know about
                            if (message.AdditionalInfo1 == (Settings.PuzzleSettings.PuzzleFloor + Settings.PuzzleSettings.AllPuzzleIds.Count))
                            {
                                Settings.PuzzleSettings.AllPuzzleIds.Add(message.AdditionalInfo2);
                            }
                            UpdatePuzzleFloor();
                        }
                    }

                    if (MatchAction != null)
                    {
                        // An empty source id yields a null player; the event is still raised if
                        // either the source or the target resolves.
                        IPlayer player = (message.SourcePlayer != PlayerId.Empty) ? GetPlayer(message.SourcePlayer) : null;
                        if (player != null || targetUpdate != null)
                        {
                            MatchAction action = new MatchAction(message.MatchActionType, message.Tick, message.GameState,
                                message.Scores, player, targetUpdate, message.AdditionalInfo1, message.AdditionalInfo2);

                            // Uses the session's own roundId field, not the round id carried in
                            // the message.
                            MatchAction(this, new MatchActionEventArgs(action, roundId));
                        }
                    }
                }
                else if (IsLocalPlayerHost)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} MatchAction type:{1} [source: {2}, target: {3}]",
                                                 SessionId, message.MatchActionType, message.SourcePlayer.ToString(), message.TargetPlayer.ToString());

                    // If we are the host receiving a match action from one of our slaves
                    if (message.MatchActionType == MatchActionType.SwapSimulations ||
                        message.MatchActionType == MatchActionType.SwapSimulationsLeft)
                    {
                        // Stays 0 (no target) outside the lobby, so there every request gets a
                        // slot-0 reply.
                        int slot = 0;
						if (InLobby)  // NOTE: This check avoids attempting a swap when there aren't any simulations to swap...
						{
                        	// SwapSimulations searches to the right, SwapSimulationsLeft to the
                        	// left.
                        	slot = FindSwapTarget(message.SourcePlayer, message.MatchActionType == MatchActionType.SwapSimulations);
                    	}

                        // The reply is always typed SwapSimulations, whatever direction was asked,
                        // because the host-sender branch above swaps only on that type.
                        NetworkMessage swapBack = networkMessageFactory.CreateMatchAction(HostProfile.PlayerId, message.SourcePlayer,
                            PlayerId.Empty, slot, message.Tick, MatchActionType.SwapSimulations, null, null, roundId, 0, 0);
                        if (slot > 0)
                        {
                            // Broadcast before the local swap, so the guests and this host apply
                            // the same 1-based slot.
                            BroadcastMessage(swapBack);
                            IPlayer player = SwapPlayers(message.SourcePlayer, slot);

                            if (MatchAction != null)
                            {
                                // Local event uses tick 0 and no game state or scores; the
                                // swapped-out occupant returned by SwapPlayers is the target.
                                MatchAction action = new MatchAction(MatchActionType.SwapSimulations, 0, null, null, GetPlayer(message.SourcePlayer), player, 0, 0);

                                MatchAction(this, new MatchActionEventArgs(action, roundId));
                            }
                        }
                        else
                        {
                            // Only the requester needs the slot-0 reply, to clear its pending
                            // swap.
                            SendMessageReliable(swapBack, playerProfile as INetworkProfile);
                        }
                    }
                }
			}
		}

        /// <summary>
        /// Returns the 1-based slot of the nearest slot, wrapping around, whose display type is
        /// neither human nor robot, searching right or left from the player's slot. It returns 0
        /// when the player is not found or a full loop finds nothing. Example with 4 slots moving
        /// left from slot 0: the first candidate is (0 - 1 + 4) % 4 = 3.
        /// </summary>
        private int FindSwapTarget(PlayerId playerToSwap1, bool moveRight)
        {
			// 0 is reserved for "no target", which is why found slots are returned 1-based.
			int result = 0;
			int slotFrom = 0;
			int slotTarget = 0;
			bool playerFound = false;

            for (; slotFrom < players.Count; slotFrom++)
			{
				if (players[slotFrom].Profile.PlayerId == playerToSwap1)
				{
					playerFound = true;
					break;
				}
			}

			if (playerFound)
			{
				int step = (moveRight ? 1 : -1);
				slotTarget = slotFrom;
				do
				{
                    // Adding Count keeps the value non-negative when step is -1 before the modulo.
                    slotTarget = (slotTarget + step + players.Count) % players.Count;
                    // Back at the starting slot means every other slot was checked and is human or
                    // robot.
                    if (slotTarget == slotFrom)
					{
						break;
					}
                    PlayerType playerType = players[slotTarget].PlayerTypeForDisplay;
                    if (playerType.IsHumanOrRobot())
					{
                        continue;
					}

                    // Found a target that matches!
                    result = slotTarget + 1; // 1 indexed here
                    break;

                } while (true);
			}

			return result;
        }

        /// <summary>
        /// targetSlotToSwap is 1-based. Swaps the player and the slot's occupant in players,
        /// closedSlots and localPlayerStates, then updates their Slot values. Returns the occupant,
        /// now in the player's old slot, or null when the player is unknown, the slot is past the
        /// end, or the occupant is human or robot.
        /// </summary>
        private IPlayer SwapPlayers(PlayerId playerId1, int targetSlotToSwap)
        {
			IPlayer player = GetPlayer(playerId1);
			// A slot past the end gives null. Example: slot 5 with 4 players fails the Count > 4
			// test.
			IPlayer target = (players.Count > targetSlotToSwap - 1) ? players[targetSlotToSwap - 1] : null;

            // Checks PlayerType here, while FindSwapTarget checks PlayerTypeForDisplay.
            if (player == null || target == null || target.PlayerType.IsHumanOrRobot())
			{
				return null;
			}

			// Remove/add players
            int slot1 = players.IndexOf(player);
            int slot2 = players.IndexOf(target);
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} Swapping {1}@{2} with {3}@{4}", SessionId, playerId1.ToString(), slot1, target.Profile.PlayerId.ToString(), slot2);

            // Swap all the associated entries in the other lists
            bool tempClosed = closedSlots[slot2];
            SessionPlayerState tempState = localPlayerStates[slot2];
            closedSlots[slot2] = closedSlots[slot1];
            localPlayerStates[slot2] = localPlayerStates[slot1];
            players[slot2] = player;
            closedSlots[slot1] = tempClosed;
            localPlayerStates[slot1] = tempState;
            players[slot1] = target;

            // Update indices of players (assumed to be host node responsibility)
            if (localPlayerStates[slot2].Profile != null)
            {
                localPlayerStates[slot2].Profile.Slot = slot2;
            }
            if (localPlayerStates[slot1].Profile != null)
            {
                localPlayerStates[slot1].Profile.Slot = slot1;
            }
            if (player.Profile != null)
            {
                player.Profile.Slot = slot2;
            }
            if (target.Profile != null)
            {
                target.Profile.Slot = slot1;
            }

			// Return what we are left with at the cleared slot
			return target;
		}

		/// <summary>
		/// An unknown sender's message is stored for later. A removal is accepted when the host
		/// sent it or when the sender removes one of its own players. Host boots of this node
		/// disconnect it. Host boots of another node's player only raise a notification. A sender
		/// removing its own player drops the profile and refreshes the roster.
		/// </summary>
		private void OnRemoveProfileMessage(RemoveProfileNetworkMessage message)
		{
			IPlayerProfile host = GetProfile(message.Sender);
			if (host == null)
			{
				RememberUnsolicitedMessage(message);
				return;
			}

			bool fromHost = (HostProfile.PlayerId == host.PlayerId);
			// True when the removed id is the sender itself or a child of the sender's id.
			bool removingLocalPlayer = (message.Player.IsChildOf(host.PlayerId) || message.Player == host.PlayerId);

			if (!fromHost && !removingLocalPlayer)
			{
				// Guest remote removal check
				INetworkProfile activeProfile = GetProfile(message.Player) as INetworkProfile;
				if (activeProfile != null)
				{
					// A guest may also remove a player whose machine parent is that guest.
					if (activeProfile.MachineParentId == message.Sender)
					{
						// This message is coming from other guests for a player they have traditionally been responsible for (i.e., monitor drops)
						removingLocalPlayer = true;
					}
				}
			}

			if (fromHost || removingLocalPlayer)
			{
				// If a player is currently in the process of being added, we need to cancel that
				Tuple<IController, IPlayerProfile, INetworkProfile> pendingPlayer = null;
				// A pending join for the removed id is cancelled in every accepted case: its
				// controller stops joining and a rejection notification is posted.
				for (int index = 0; index < pendingLocalPlayers.Count; index++)
				{
					if (pendingLocalPlayers[index].Two.PlayerId == message.Player)
					{
						pendingPlayer = pendingLocalPlayers[index];
						break;
					}
				}
				if (pendingPlayer != null)
				{
					pendingPlayer.One.IsJoining = false;
					pendingLocalPlayers.Remove(pendingPlayer);

					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} Rejecting pending add of {1}", SessionId, message.Player);

					// Generate a notification popup, too
					Notification notification = notificationFactory.CreatePlayerRejectedNotification();
					notificationManager.AddNotification(notification);
				}


				// Checked first, so a host removal of this node's own profile always ends the
				// session rather than only notifying.
				if (fromHost && LocalProfile.PlayerId == message.Player)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} BOOTED", SessionId);

					// Our player is being removed, we've been booted, therefore disconnect!
					desiredGameSessionState = SessionState.ErrorBooted;
					desiredRoundId = null;

					SessionState = SessionState.ErrorBooted;

					// Both the desired and the current state are ErrorBooted before leaving.
					LeaveNetworkSesssion();
				}
				else if (fromHost && !removingLocalPlayer)
				{
					// One of our peer players is getting booted due to game freeze most likely
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} host booted {1}", SessionId, message.Player.ToString());
					// This branch only notifies; it does not call RemoveProfile itself.
					IPlayer removedPlayer = GetPlayer(message.Player);

					// Generate a notification popup, too
					if (removedPlayer != null)
					{
						Notification notification = notificationFactory.CreatePlayerBootedNotification(removedPlayer);
						notificationManager.AddNotification(notification);
					}
				}
				else
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} RemoveProfile -- player {1} fromHost={2} removingLocalPlayer={3}", SessionId, message.Player, fromHost, removingLocalPlayer);
					// Reached when the sender removes its own player, whether the sender is the
					// host or a guest.
					RemoveProfile(message.Player);

					// If this is a client-to-client removal, we need to make sure we're not needing to request new global ids
					PlayerId removedPlayer = message.Player;
					// Guest ids are re-checked only for child ids, using the parent's id.
					if (removedPlayer.HasParent)
					{
						UpdateGuestIds(message.Player.ParentPlayer);
					}


                    UpdatePlayersFromProfiles(false);
					// Runs after the roster refresh, so it sees the player list without the
					// removed profile.
					ReturnToLobbyIfOnlyPlayer();
				}
			}
			else
			{
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} RemoveProfile ignored -- player {1} sender={2}", SessionId, message.Player, host.PlayerId);
			}
		}

        /// <summary>
        /// Host-only round transition: it updates the handicap floor, round id, limit and puzzle
        /// settings and per-slot seeds, stores the winner and taunt, then raises RoundOver.
        /// </summary>
        private void OnRoundChangeMessage(RoundStateNetworkMessage message)
        {
            IPlayerProfile playerProfile = GetProfile(message.Sender);
            if (playerProfile != null && HostProfile.PlayerId == playerProfile.PlayerId)
            {
                HandicapFloor = message.HandicapFloor;
				UpdateRoundId(RoundChangeReason.RoundChange, message.RoundId);

				if (message.MatchModeLimitSettings != null)
				{
                    // Limit settings are applied to whichever mode is currently selected in
                    // Settings.
                    Settings.MatchModeSettings.MatchLimitSetting.UpdateTo(message.MatchModeLimitSettings);
				}

                if (message.PuzzleSettings != null)
                {
                    Settings.PuzzleSettings = message.PuzzleSettings;
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} RoundChange -- new puzzleId {1} with config {2}", SessionId, Settings.PuzzleSettings.PuzzleId, Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings.GetPacket());
                }

				// A non-null inProgressSettings marks a join-in transition. Each seed is then
				// advanced by one, and int.MaxValue wraps to 1. Example: 41 becomes 42.
				if (inProgressSettings != null)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} RoundChange -- handling join-in round transition", SessionId);
					inProgressSettings = message;

					// Increment any seeds, since our current node already played that many elements, including the very first whack
					if (message.Seeds != null)
					{
						for (int index = 0; index < message.Seeds.Count; index++)
						{
							// Tested before incrementing, since incrementing int.MaxValue would
							// overflow.
							if (int.MaxValue == message.Seeds[index])
							{
								message.Seeds[index] = 1;
							}
							else
							{
								message.Seeds[index]++;
							}
						}
					}
				}

                // First, update any seeds we might have gotten for a piece fest
                if (message.Seeds != null)
                {
                    // Seeds map to players by slot index, up to the shorter of the two lists; a
                    // player's seed is set only when it differs from the current one.
                    for (int index = 0; index < message.Seeds.Count && index < players.Count; index++)
                    {
						int seed = players[index].RandomHelperFactory.GetIncrementingSeed();

						int newSeed = message.Seeds[index];
						if (seed != newSeed)
						{
                            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} RoundChange -- updating player {1}'s seed from {2} to {3}", SessionId, index, seed, newSeed);
							players[index].RandomHelperFactory.SetIncrementingSeed(newSeed);
						}
						else
						{
                            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} RoundChange -- keeping player {1}'s seed of {2}", SessionId, index, seed);
						}
					}
				}

                // The same fields OnLobbyState stores, set here before the event so subscribers
                // read current values.
                ActiveAvatar = message.ActiveAvatar;
				lastWinner = message.LastWinner;
				lastTaunt = message.Taunt;

				if (RoundChange != null)
				{
                    IPlayer winner = GetPlayer(message.LastWinner);
                    // A round change raises RoundOver, while OnLobbyState raises GameOver at match
                    // end.
                    RoundChange(this, new RoundChangeEventArgs(RoundChangeType.RoundOver, winner, message.Taunt, message.RoundId));
                }
            }
        }

		/// <summary>
		/// Host-only settings update. It replaces closedSlots, switches the match mode when it
		/// changes, then applies limit and puzzle settings and refreshes the roster if connected.
		/// </summary>
		private void OnSettingsChangeMessage(RoundStateNetworkMessage message)
		{
			IPlayerProfile playerProfile = GetProfile(message.Sender);
			if (playerProfile != null && HostProfile.PlayerId == playerProfile.PlayerId)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} SettingsChange", SessionId);
				// The message's array replaces the slot list wholesale rather than being merged.
				closedSlots = message.ClosedSlots;

				bool clearSettings = false;
				// The mode enum value is used as an index into MatchModesAvailable. Example: mode
				// 2 needs at least 3 available modes; out-of-range values keep the current mode.
				int modeIndex = (int)message.ModeType;
				if (Settings.MatchModeSettings.ModeType != message.ModeType && modeIndex >= 0 && modeIndex < Settings.MatchModesAvailable.Count())
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} SettingsChange -- ModeType=\"{1}\"", SessionId, message.ModeType.ToString());

					Settings.MatchModeSettings = Settings.MatchModesAvailable[modeIndex];
					// Set after the mode object is replaced, so the flag ends up on the newly
					// selected mode's settings.
					Settings.MatchPlayerSettings.OnlineSession = true;

                    // The targeter is built from Settings, so it is rebuilt after the mode
                    // changes.
                    networkSimulationTargeter.SimulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(Settings);

					clearSettings = true;
				}

				if (message.MatchModeLimitSettings != null)
				{
					// Runs after any mode switch, so the limits land on the newly selected mode.
					Settings.MatchModeSettings.MatchLimitSetting.UpdateTo(message.MatchModeLimitSettings, (settingName, settingValue) =>
						{
							if (!clearSettings && desiredGameSessionState.HasValue)
							{
							}
						});
				}

                if (message.PuzzleSettings != null)
                {
                    Settings.PuzzleSettings = message.PuzzleSettings;
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} RoundChange -- new puzzleId {1} with config {2}", SessionId, Settings.PuzzleSettings.PuzzleId, Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings.GetPacket());
                }
                else if (clearSettings)
                {
                    // A mode change without puzzle settings resets them, so the previous mode's
                    // puzzle does not carry over.
                    Settings.PuzzleSettings = new PuzzleSettings();
                }

				if (IsSessionConnected)
				{
					UpdatePlayersFromProfiles(false);
				}
			}
		}

		/// <summary>
		/// Applies the host's seat list. It walks the ids, characters and round-joined lists up to
		/// the shortest of them. It adopts this node's seat, completes pending local joins, updates
		/// non-human characters, and advances localStateTick for each change. It then silently
		/// removes any other profile left in this node's slot.
		/// </summary>
		private void OnSlotChangeMessage(SlotChangeNetworkMessage message)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Network, "OnSlotChangeMessage");
			if (message.Sender == HostProfile.PlayerId)
			{
				bool slotChange = false;
				bool slotUpdate = false;
				int characterCount = message.Characters.Count();
				int roundJoinedCount = message.RoundJoined.Count();
                // Example: 4 ids, 3 characters and 4 round entries process only slots 0 to 2.
                for (int index = 0; index < message.PlayerIds.Length && index < characterCount && index < roundJoinedCount; index++)
                {
                    PlayerId playerId = message.PlayerIds[index];

                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} Slot [{1}/{2}] is {3} as {4} round={5}", SessionId, index + 1, message.PlayerIds.Length, playerId, message.Characters[index], message.RoundJoined[index]);
					// Defaults to this node's profile; the pending-join branch replaces it with
					// the joining player's profile.
					INetworkProfile player = LocalProfile;

					bool characterChange = false;
					if (player.PlayerId == playerId)
					{
						// localPlayerSeen is a field, so once set it stays set across later
						// messages and stops the catch-up below.
						localPlayerSeen = true;

						// Anything we didn't seat ourselves...
						if ((player.MultiplayerProfileState & MultiplayerProfileState.SeatedLocally) != MultiplayerProfileState.SeatedLocally)
						{
							characterChange = true;
							slotChange = true;
						}
					}
					else
					{
						// Is this one of our added local players?
						Tuple<IController, IPlayerProfile, INetworkProfile> pendingTuple = null;
						for (int searchIndex = 0; searchIndex < pendingLocalPlayers.Count; searchIndex++)
						{
							if (pendingLocalPlayers[searchIndex].Two.PlayerId == playerId)
							{
								pendingTuple = pendingLocalPlayers[searchIndex];
								break;
							}
						}

						if (pendingTuple != null && players.Count > index)
						{
							// Child ids become real local players with the pending controller
							// attached; other ids only take the pending entry's network profile.
							if (playerId.HasParent)
							{
								pendingTuple.One.IsJoining = false;
								pendingLocalPlayers.Remove(pendingTuple);

								players[index].CharacterIndex = message.Characters[index];
								players[index].MakeLocal(pendingTuple.Two, pendingTuple.One);

								UpdateLocalProfile(localPlayerStates[index], true);
								// After UpdateLocalProfile, the changes below go to the slot's
								// local-state profile.
								player = localPlayerStates[index].Profile;
							}
							else
							{
								player = pendingTuple.Three;
								players[index].CharacterIndex = message.Characters[index];
							}
							characterChange = true;
						}
						else
						{
							// Otherwise, let's make sure they're not seated
							if (players.Count > index)
							{
								IPlayer foundPlayer = players[index];
								// For players not being seated here, only a non-human player whose
								// profile matches the id gets its character updated.
								if (((foundPlayer.Profile != null && foundPlayer.Profile.PlayerId == playerId)) && (!foundPlayer.PlayerTypeForDisplay.IsHuman() && (foundPlayer.CharacterIndex != message.Characters[index])))
								{
                                    Trace.Log(TraceLevel.Info, TraceComponent.Session, "Lobby {0} change Player {1} at {2} character {3}->{4}", SessionId, playerId, index, foundPlayer.CharacterIndex, message.Characters[index]);
									foundPlayer.CharacterIndex = message.Characters[index];
								}
							}
						}
					}

					if (characterChange)
					{
                        player.CharacterIndex = message.Characters[index];
                        player.Slot = index;
                        // The flags are OR-ed in, so any flags already set are kept.
                        player.MultiplayerProfileState |= (MultiplayerProfileState.CharacterIndex | MultiplayerProfileState.Slot);
                        player.FirstPlayedRoundId = message.RoundJoined[index];
						slotUpdate = true;

						// Example: with localStateTick 10, the tick, localStateOnlyTick and the
						// profile's IntroductionTick all become 11.
						++localStateTick;
						localStateOnlyTick = localStateTick;
						player.IntroductionTick = localStateTick;
						newInputSinceLastNetworkMessage = true;
                    }
                }

                // Only a host-assigned seat for this node can push someone else out.
                if (slotChange)
                {
 					// Did we push someone out?
					for (int kickIndex = 0; kickIndex < profiles.Count; kickIndex++)
					{
						PlayerId playerId = profiles[kickIndex].PlayerId;

						// Silenced removals of anyone we kicked out...
						if (playerId != LocalProfile.PlayerId)
						{
							// Only the first other profile holding the Slot flag on this node's
							// slot is removed, because of the break.
							if (((profiles[kickIndex].MultiplayerProfileState & MultiplayerProfileState.Slot) == MultiplayerProfileState.Slot) && profiles[kickIndex].Slot == LocalProfile.Slot)
							{
								// NOTE: This needs to be silent, because if we post the event, the player will quit (incorrectly!)
								Trace.Log(TraceLevel.Info, TraceComponent.Session, "Lobby {0} silent remove Player {1} at {2}", SessionId, playerId, LocalProfile.Slot);
								RemoveProfile(playerId);
								break;
							}
						}
					}
                }

                if (slotUpdate)
                {
                    UpdatePlayersFromProfiles(false);
                }

				// Until the host lists this node's profile, every slot message advances the tick
				// and re-stamps its introduction.
				if (!localPlayerSeen)
				{
					++localStateTick;
					localStateOnlyTick = localStateTick;
					LocalProfile.IntroductionTick = localStateTick;
				}
            }
        }

		/// <summary>
		/// Ack bookkeeping for one peer. The peer's ack of our acks only ever rises. A newer ack of
		/// our state is accepted only if we have produced that tick; it clears queued messages up
		/// to it and flags that an ack-ack is owed. Repeated identical acks, with nothing else new
		/// from the peer, are counted until MaxUnsolicitedAckAckCount is passed, then force an
		/// ack-ack.
		/// </summary>
		private void HandleStateAck(INetworkProfile networkProfile, uint stateAckAck, uint stateAckTick, bool hasOtherChanges)
		{
			// Handle state acks and resends

			// StatePacketAckAck is the last packet state it received from us
			if (stateAckAck > networkProfile.HistoryAckManager.StateAckAck)
			{
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Update AckAck from {0} {1}->{2} (history={3})", networkProfile.PlayerId, networkProfile.HistoryAckManager.StateAckAck, stateAckAck, networkProfile.HistoryAckManager.StateHistoryTick);
                networkProfile.HistoryAckManager.StateAckAck = stateAckAck;
			}

            // The other node is sending us their last saved state, so update it
			if (stateAckTick > networkProfile.HistoryAckManager.StateAckTick && stateAckTick <= localStateTick)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Network, "Update Ack from {0} {1}->{2} (localState={3})", networkProfile.PlayerId, networkProfile.HistoryAckManager.StateAckTick, stateAckTick, localStateTick);
                networkProfile.HistoryAckManager.IsStateAckAckNeeded = true;
				networkProfile.HistoryAckManager.StateAckTick = stateAckTick;
                
                // We now know that they received up to stateAckTick, so we can clear all our state messages up to it
                networkProfile.MessageQueue.ClearMessagesEqualToOrOlderThan(stateAckTick);
                
				// Marked as new input after accepting an ack, as the slot handler does after a
				// change.
				newInputSinceLastNetworkMessage = true;
			}
			else if (stateAckTick == networkProfile.HistoryAckManager.StateAckTick && !hasOtherChanges && !networkProfile.HistoryAckManager.IsStateAckAckNeeded)
			{
				// The other node sent us the same state ack as before, which means they're acking our last ack -- but give them a few chances
				// to send us some newer state...
				++networkProfile.HistoryAckManager.UnsolicitedAckAcks;
				// Example: with a maximum of 3, the fourth repeated ack forces the ack-ack and
				// resets the counter to 0.
				if (networkProfile.HistoryAckManager.UnsolicitedAckAcks > MaxUnsolicitedAckAckCount)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "New AckAck Needed {0} current={1}", networkProfile.PlayerId, networkProfile.HistoryAckManager.StateAckTick);
                    networkProfile.HistoryAckManager.IsStateAckAckNeeded = true;
                    networkProfile.HistoryAckManager.UnsolicitedAckAcks = 0;
				}
			}
		}

		/// <summary>
		/// Plays any voice data, handles acks, then drops windows whose history tick is not newer.
		/// Otherwise it records the new tick and dispatches the inline state messages, then the
		/// queued messages applied from the previous tick.
		/// </summary>
		private void OnStateWindowMessage(StateWindowNetworkMessage message)
		{
			IPlayerProfile player = GetProfile(message.Sender);
			if (player != null)
			{
				if (message.MessageType == NetworkMessageType.StateWindowWithVoiceData)
				{
					// Voice is played before the staleness check, so even a stale window still
					// plays its audio.
					PlayVoiceData(player, message.CompressedDataSize, message.CompressedData);
                }

                INetworkProfile networkProfile = player as INetworkProfile;

                // Acks are processed before the staleness check, so acks in old windows still
                // count; an advancing history tick counts as other changes.
                HandleStateAck(networkProfile, message.StateAckAck, message.StateAckTick,
                    (message.StateHistoryTick > networkProfile.HistoryAckManager.StateHistoryTick));

                if (message.StateHistoryTick <= networkProfile.HistoryAckManager.StateHistoryTick)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "OnStateWindow from {0} v{1} ignored since we've seen v{2}", networkProfile.PlayerId, message.StateHistoryTick, networkProfile.HistoryAckManager.StateHistoryTick);
                    return;
                }

                newInputSinceLastNetworkMessage = true;

                // The previous tick is kept before it is overwritten so ApplyMessages gets it.
                // Example: previous 7 and incoming 9 store 9 and apply the queue from 7.
                uint lastTick = networkProfile.HistoryAckManager.StateHistoryTick;
                networkProfile.HistoryAckManager.StateHistoryTick = message.StateHistoryTick;

				// Inline state messages are handled before the queued ones.
				if (message.StateMessages != null)
				{
					foreach (NetworkMessage networkMessage in message.StateMessages)
					{
						HandleMessage(networkMessage);
					}
				}

				if (message.MessageQueue != null && !message.MessageQueue.IsEmpty)
				{
                    foreach (NetworkMessage networkMessage in message.MessageQueue.ApplyMessages(lastTick))
					{
						HandleMessage(networkMessage);
					}
				}
			}
		}

		/// <summary>
		/// Voice from any known sender is played, not only from the host; unknown senders are
		/// dropped, not stored as in OnRemoveProfileMessage.
		/// </summary>
		private void OnVoiceDataMessage(VoiceDataNetworkMessage message)
		{
			IPlayerProfile player = GetProfile(message.Sender);
			if (player != null)
			{
				PlayVoiceData(player, message.CompressedDataSize, message.CompressedData);
			}
		}

		#endregion
	}
}
