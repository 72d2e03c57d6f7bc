/*
 * Keeps the session's players and profiles in step and builds the messages that carry round and
 * lobby state. Only the host picks distinct characters. Profiles are mapped onto fixed slots in
 * one of two ways: before the session is connected the whole player list is built once all gates
 * pass, and after that existing players are patched in place. Removing a profile reverts its
 * player and also removes its child profiles. Queued unsolicited messages and pending match
 * actions are pruned by in-place index walks. The broadcast methods advance localStateTick and
 * copy it into the round and state-only ticks before they build a message.
 */
#define TRACE

using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Sessions
{
	public partial class NetworkSession : ISession, IDisposable
	{
		// Methods
		private void EnsureUniqueCharacters(INetworkProfile changedProfile, int previousCharacter)
		{
			// Overload with preserveBots false, so only other humans' characters are reserved when
			// checking the changed profile's pick.
			this.EnsureUniqueCharacters(changedProfile, previousCharacter, false);
		}

		/// <summary>
		/// Builds a pool of free characters from the settings and removes every character held by
		/// another human, and by bots outside the changed slot when preserveBots is set. It rerolls
		/// the changed profile if its pick is not in the pool, then rerolls one bot whose character
		/// now matches. Example: available {0,1,2,3}, another human holds 1 and the changed profile
		/// picks 1, so the pool is {0,2,3} and the profile gets a shuffled pick from the filtered
		/// pool.
		/// </summary>
		private void EnsureUniqueCharacters(INetworkProfile changedProfile, int previousCharacter, bool preserveBots)
		{
			// Clients return without touching any character; only the host assigns them.
			if (!this.IsLocalPlayerHost)
			{
				return;
			}
			// A character index of 12 skips every check below and is kept as chosen.
			if (changedProfile.CharacterIndex == 12)
			{
				return;
			}
			// AvailableCharactersCache is a shared list reused across calls, so it is reset and
			// refilled before each pass.
			AvailableCharactersCache.Clear();
			AvailableCharactersCache.AddRange(this.Settings.AvatarsAvailableInts);
			int i = 0;
			foreach (IPlayer player in this.Players)
			{
				// Humans are compared by PlayerId rather than slot, so the changed profile's own
				// player never reserves the character it is being checked against.
				if (player.PlayerTypeForDisplay.IsHuman() && player.Profile.PlayerId != changedProfile.PlayerId)
				{
					int characterIndex = player.CharacterIndex;
					if (AvailableCharactersCache.Contains(characterIndex))
					{
						AvailableCharactersCache.Remove(characterIndex);
					}
				}
				i++;
			}
			if (preserveBots)
			{
				i = 0;
				foreach (IPlayer player in this.Players)
				{
					// Bots are matched by their position in Players against changedProfile.Slot,
					// so the bot in the changed slot is not reserved.
					if (!player.PlayerTypeForDisplay.IsHuman() && i != changedProfile.Slot)
					{
						int characterIndex = player.CharacterIndex;
						if (AvailableCharactersCache.Contains(characterIndex))
						{
							AvailableCharactersCache.Remove(characterIndex);
						}
					}
					i++;
				}
			}
			if (!AvailableCharactersCache.Contains(changedProfile.CharacterIndex))
			{
				List<int> candidates = changedProfile.UnlockableSettings.GetFilteredAvailableAvatarList(AvailableCharactersCache);
				// The previous character is dropped only when another candidate remains, so a
				// reroll moves away from it unless it is the sole choice.
				if (candidates.Count > 1 && candidates.Contains(previousCharacter))
				{
					candidates.Remove(previousCharacter);
				}
				RandomHelper.SharedRandom.Shuffle(candidates);
				// candidates[0] assumes the filtered pool has at least one entry. An empty pool throws
				// here.
				changedProfile.CharacterIndex = candidates[0];
				// The chosen character leaves the pool so the bot pass below treats it as taken.
				AvailableCharactersCache.Remove(changedProfile.CharacterIndex);
			}
			else
			{
				AvailableCharactersCache.Remove(changedProfile.CharacterIndex);
			}
			// Finds a bot that shares the changed profile's character and removes the other bots'
			// characters from the pool, so the bot's replacement cannot clash with them. If
			// several bots match, the last one found is the one replaced.
			i = 0;
			IPlayer clashingBot = null;
			foreach (IPlayer player in this.Players)
			{
				if (!player.PlayerTypeForDisplay.IsHuman() && i != changedProfile.Slot)
				{
					if (player.CharacterIndex == changedProfile.CharacterIndex)
					{
						clashingBot = player;
					}
					else if (AvailableCharactersCache.Contains(player.CharacterIndex))
					{
						AvailableCharactersCache.Remove(player.CharacterIndex);
					}
				}
				i++;
			}
			if (clashingBot != null)
			{
				// The bot's replacement is filtered through the host player's unlockable settings,
				// not the bot's own.
				List<int> botCandidates = hostPlayer.Profile.UnlockableSettings.GetFilteredAvailableAvatarList(AvailableCharactersCache);
				RandomHelper.SharedRandom.Shuffle(botCandidates);
				clashingBot.CharacterIndex = botCandidates[0];
			}
		}

		/// <summary>
		/// Picks the round a joiner enters. In lobby the result is roundId + 1. In game, a round
		/// not yet started or WaitToJoin off gives the current round. Example: round 5, started,
		/// WaitToJoin on gives 6; same with WaitToJoin off gives 5.
		/// </summary>
		private int GetRoundForJoiningPlayer()
		{
			if (!this.InLobby && (!this.roundActuallyStarted || !this.Settings.MatchModeSettings.WaitToJoin))
			{
				return this.roundId;
			}
			return this.roundId + 1;
		}

		private void PlayVoiceData(IPlayerProfile profile, uint compressedDataSize, byte[] compressedData)
		{
			INetworkProfile networkProfile = profile as INetworkProfile;
			// Muted profiles and zero-size packets are dropped before any decoding.
			if (networkProfile.VoiceState != VoiceState.Muted && compressedDataSize > 0u)
			{
				// Decoded audio goes into the shared uncompressedVoiceData buffer, and its
				// returned size bounds what is played.
				uint uncompressedDataSize = this.microphone.TranslateRemoteVoiceData(compressedData, compressedDataSize, this.uncompressedVoiceData);
				if (uncompressedDataSize > 0u)
				{
					if (networkProfile.VoiceChannel == null)
					{
						// The voice channel is created on the first packet that decodes to audio,
						// at the configured sample rate.
						networkProfile.VoiceChannel = this.voiceChannelFactory.CreateVoiceChannel(this.Settings.AudioSettings.VoiceSampleRate);
					}
					// Each played packet marks both the network and local voice state as Talking.
					networkProfile.NetworkVoiceState = VoiceState.Talking;
					networkProfile.VoiceState = VoiceState.Talking;
					networkProfile.VoiceChannel.PlayVoiceData(this.uncompressedVoiceData, uncompressedDataSize);
				}
			}
		}

		private void RemoveProfile(PlayerId playerId)
		{
			INetworkProfile networkProfile = this.GetProfile(playerId) as INetworkProfile;
			if (networkProfile == null)
			{
				return;
			}
			// The old state is captured before it is cleared, because the Closed-player fallback
			// below tests its InPlayer bit.
			MultiplayerProfileState multiplayerProfileState = networkProfile.MultiplayerProfileState;
			networkProfile.MultiplayerProfileState = MultiplayerProfileState.None;
			this.profiles.Remove(networkProfile);
			this.UpdateMachineParentId(networkProfile, false);
			Trace.Log(TraceLevel.Info, TraceComponent.Session, "Lobby {0} removing Player {1} from {2}", new object[]
			{
				(ulong)this.SessionId,
				playerId.ToString(),
				networkProfile.Slot
			});
			this.RemoveMatchActionsForPlayer(playerId);
			IPlayer player = this.GetPlayer(networkProfile);
			// A lookup by PlayerId can miss a Closed profile's player. If the profile had been
			// placed into a player, the player at its slot is used instead.
			if (player == null && playerId.PlayerType == PlayerType.Closed && (multiplayerProfileState & MultiplayerProfileState.InPlayer) == MultiplayerProfileState.InPlayer)
			{
				player = this.players[networkProfile.Slot];
			}
			// Only a networked profile with a nonzero last rank marks ranks as changed.
			if (networkProfile.HasNetworkProfile && networkProfile.LastRank != 0)
			{
				this.ranksChanged = true;
			}
			if (player != null)
			{
				INetworkController networkController = player.LocalController as INetworkController;
				if (networkController != null)
				{
					// The network controller is disconnected and unregistered from the input
					// manager before the player is reverted to None.
					networkController.Disconnect();
					this.inputManager.RemoveController(networkController);
				}
				player.RevertToNone(false);
				this.UpdateHostReadiness();
				this.UpdateNetworkMaxPlayersFromLocal(true, true);
			}
			this.RemovePlayerFromChat(networkProfile);
			this.EnsureProfilePropertiesAreCleared(networkProfile);
			// Dependants are collected first and removed afterwards, because each recursive
			// RemoveProfile edits this.profiles and it cannot change during enumeration. These are
			// child ids of the removed player and Local profiles whose machine parent it is.
			List<INetworkProfile> profilesToRemove = new List<INetworkProfile>();
			foreach (INetworkProfile otherProfile in this.profiles)
			{
				if (otherProfile.PlayerId.IsChildOf(playerId) || (otherProfile.PlayerId.PlayerType == PlayerType.Local && playerId == otherProfile.MachineParentId))
				{
					profilesToRemove.Add(otherProfile);
				}
			}
			foreach (INetworkProfile profileToRemove in profilesToRemove)
			{
				this.RemoveProfile(profileToRemove.PlayerId);
			}
		}

		private void BroadcastGameStart()
		{
			// Seeds and round settings are refreshed first so the game-state message carries them.
			this.UpdateSeedsForRoundStart();
			this.UpdateRoundSettings();
			// All three ticks share the new value, which marks a fresh state for the message built
			// below.
			this.localStateTick += 1u;
			this.localStateOnlyTick = this.localStateTick;
			this.localRoundTick = this.localStateTick;
			this.newInputSinceLastNetworkMessage = true;
			RoundStateNetworkMessage gameStateMessage = this.CreateGameStateMessage();
			// The message goes through the same OnGameStartMessage handler used for incoming game
			// starts.
			this.OnGameStartMessage(gameStateMessage);
		}

		private void BroadcastGameStop()
		{
			this.UpdateRoundSettings();
			// The winner and taunt are cleared before the lobby state is built, so the stop
			// message carries neither.
			this.lastWinner = PlayerId.Empty;
			this.lastTaunt = 0;
			this.localStateTick += 1u;
			this.localStateOnlyTick = this.localStateTick;
			this.localRoundTick = this.localStateTick;
			this.newInputSinceLastNetworkMessage = true;
			// Lobby state sent on stop always includes stats.
			RoundStateNetworkMessage lobbyStateMessage = this.CreateLobbyStateMessage(true);
			this.OnLobbyState(lobbyStateMessage);
		}

		private void BroadcastRemoveProfile(INetworkProfile profile)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Network, "Broadcasting RemoveProfile. Player: {0}", new object[]
			{
				profile.PlayerId
			});
			// The local profile is the sender and the removed profile is the subject.
			NetworkMessage message = this.networkMessageFactory.CreateRemoveProfile(this.LocalProfile.PlayerId, profile.PlayerId);
			this.BroadcastMessage(message);
		}

		/// <summary>
		/// Builds one seed per player and a MaxPlayers-sized array of in-game ids. A slot counts
		/// only if its profile is human or robot and its FirstPlayedRoundId is nonzero and no later
		/// than roundId. Example: FirstPlayedRoundId 3 in round 2 gives PlayerId.Empty.
		/// </summary>
		private RoundStateNetworkMessage CreateGameStateMessage()
		{
			int[] statsToSend = this.GetStatsToSend();
			List<int> seeds = new List<int>(MaxPlayers);
			for (int i = 0; i < this.players.Count; i++)
			{
				seeds.Add(this.players[i].RandomHelperFactory.GetIncrementingSeed(false));
			}
			PlayerId[] playersInGame = new PlayerId[MaxPlayers];
			for (int j = 0; j < this.players.Count; j++)
			{
				IPlayerProfile profile = this.players[j].Profile;
				if (profile.FirstPlayedRoundId != 0 && profile.FirstPlayedRoundId <= this.roundId && profile.PlayerId.PlayerType.IsHumanOrRobot())
				{
					playersInGame[j] = profile.PlayerId;
				}
				else
				{
					playersInGame[j] = PlayerId.Empty;
				}
			}
			// Puzzle settings are sent only when the board loads from the puzzle factory;
			// otherwise null is passed.
			return this.networkMessageFactory.CreateGameState(this.LocalProfile.PlayerId, this.ActiveAvatar, this.lastWinner, this.lastTaunt, playersInGame, this.HandicapFloor, seeds, statsToSend, this.Settings.MatchModeSettings.ModeType, this.Settings.MatchModeSettings.MatchLimitSetting, this.Settings.MatchModeSettings.LoadBoardFromPuzzleFactory ? this.Settings.PuzzleSettings : null, this.Settings.RoundSettings, this.roundId, this.gameStartRoundId) as RoundStateNetworkMessage;
		}

		private RoundStateNetworkMessage CreateLobbyStateMessage(bool includeStatsInLobbyState)
		{
			// Stats are computed only when requested; otherwise the lobby state carries null.
			int[] statsToSend = (!includeStatsInLobbyState) ? null : this.GetStatsToSend();
			return this.networkMessageFactory.CreateLobbyState(this.LocalProfile.PlayerId, this.ActiveAvatar, this.lastWinner, statsToSend, this.roundId) as RoundStateNetworkMessage;
		}

		private NetworkMessage CreateIntroductionForProfile(INetworkProfile profile)
		{
			// The Slot bit is sent as a bool, and readiness is reported only when the profile is
			// ready and not in a menu.
			return this.networkMessageFactory.CreateIntroduction(this.LocalProfile.PlayerId, profile.PlayerId, profile.CharacterIndex, (profile.MultiplayerProfileState & MultiplayerProfileState.Slot) == MultiplayerProfileState.Slot, profile.IsReady && !profile.InMenu, profile.FirstPlayedRoundId, profile.PlatformServicesType, profile.Slot, profile.Challenges.Progress.ExperienceImmediate, profile.Handicap, profile.UnlockableSettings.UnlockedAvatars, profile.AdditionalData);
		}

		private void ClearStaleUnsolicitedMessages()
		{
			int count = this.unsolicitedMessages.Count;
			// Nothing expires until the list reaches MaxUnsolicitedMessageCount. Then every
			// message at least UnsolicitedMessageExpiryTime seconds old is dropped.
			if (count >= MaxUnsolicitedMessageCount)
			{
				DateTime now = DateTime.Now;
				int i = 0;
				while (i < count)
				{
					if ((now - this.unsolicitedMessages[i].LocalTimeReceived).TotalSeconds >= UnsolicitedMessageExpiryTime)
					{
						Trace.Log(TraceLevel.Info, TraceComponent.Network, "Clear Unsolicited P2P [user={0} message={1}]", new object[]
						{
							this.unsolicitedMessages[i].Sender.ToString(),
							this.unsolicitedMessages[i].MessageType
						});
						// After RemoveAt the index stays put and count shrinks, so the next
						// message, shifted into slot i, is still checked.
						this.unsolicitedMessages.RemoveAt(i);
						count--;
					}
					else
					{
						i++;
					}
				}
			}
		}

		/// <summary>
		/// Applies and removes every held message from this sender in arrival order. Count is read
		/// once, so messages appended during HandleMessage are not visited in this call.
		/// </summary>
		private void RunUnsolicitedMessagesForPlayer(PlayerId playerId)
		{
			int i = 0;
			int count = this.unsolicitedMessages.Count;
			while (i < count)
			{
				if (playerId == this.unsolicitedMessages[i].Sender)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Apply Unsolicited P2P [user={0} message={1}]", new object[]
					{
						playerId.ToString(),
						this.unsolicitedMessages[i].MessageType
					});
					this.HandleMessage(this.unsolicitedMessages[i]);
					this.unsolicitedMessages.RemoveAt(i);
					count--;
				}
				else
				{
					i++;
				}
			}
		}

		private void RememberUnsolicitedMessage(NetworkMessage message)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Network, "Add Unsolicited P2P [user={0} message={1}]", new object[]
			{
				message.Sender.ToString(),
				message.MessageType
			});
			// Messages are appended and kept until replayed for their sender or pruned by age.
			this.unsolicitedMessages.Add(message);
		}

		/// <summary>
		/// Drops every pending match action aimed at the player, using the same in-place walk that
		/// leaves i unchanged after a removal.
		/// </summary>
		private void RemoveMatchActionsForPlayer(PlayerId playerId)
		{
			int i = 0;
			int count = this.matchActionsPending.Count;
			while (i < count)
			{
				if (playerId == this.matchActionsPending[i].TargetPlayer)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Removing match action for [user={0}]", new object[]
					{
						playerId.ToString()
					});
					this.matchActionsPending.RemoveAt(i);
					count--;
				}
				else
				{
					i++;
				}
			}
		}

		/// <summary>
		/// Drops actions from earlier rounds. Example: in round 4, actions for rounds 2 and 3 go,
		/// while 4 and 5 stay.
		/// </summary>
		private void RemoveMatchActionsForPreviousRounds()
		{
			int i = 0;
			int count = this.matchActionsPending.Count;
			while (i < count)
			{
				if (this.matchActionsPending[i].RoundId < this.roundId)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Removing match action for [user={0}, round={1}]", new object[]
					{
						this.matchActionsPending[i].TargetPlayer.ToString(),
						this.matchActionsPending[i].RoundId
					});
					this.matchActionsPending.RemoveAt(i);
					count--;
				}
				else
				{
					i++;
				}
			}
		}

		private void ReturnToLobbyIfOnlyPlayer()
		{
			// Only the host, during a game, decides to abort.
			if (SessionState.InGame != this.SessionState || !this.IsLocalPlayerHost)
			{
				return;
			}
			int playerCount = 0;
			foreach (IPlayer player in this.Players)
			{
				// Humans and robots both count toward the minimum; None and Closed slots do not.
				if (player.PlayerType.IsHumanOrRobot())
				{
					playerCount++;
				}
			}
			if (playerCount < this.Settings.MatchPlayerSettings.MinPlayers)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Network, "Returning to lobby due to player count [players={0}/{1}]", new object[]
				{
					playerCount,
					this.Settings.MatchPlayerSettings.MinPlayers
				});
				// FinishedEarly is set before ReturnToLobby runs.
				this.FinishedEarly = true;
				this.ReturnToLobby();
			}
		}

		private void UpdatePlayersFromProfiles(bool ignoreSlotRequirement)
		{
			// Not yet connected: the full player list is built once every gate passes. Otherwise
			// the else branch patches existing players from profile changes.
			if (!this.IsSessionConnected)
			{
				// First gate: a desired game state must have arrived.
				if (this.desiredGameSessionState == null)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Waiting to update players until we desire a game state");
					return;
				}
				// Second gate: every profile must hold the Slot bit. ignoreSlotRequirement skips
				// this and the local-player gate below.
				if (!ignoreSlotRequirement)
				{
					bool allProfilesHaveSlots = true;
					int i;
					for (i = 0; i < this.profiles.Count; i++)
					{
						INetworkProfile networkProfile = this.profiles[i];
						if ((networkProfile.MultiplayerProfileState & MultiplayerProfileState.Slot) != MultiplayerProfileState.Slot)
						{
							allProfilesHaveSlots = false;
							Trace.Log(TraceLevel.Info, TraceComponent.Network, "Waiting to update players until player={0} has a slot ({1}/{2} profiles total)", new object[]
							{
								networkProfile.PlayerId,
								i + 1,
								this.profiles.Count
							});
							break;
						}
					}
					if (!allProfilesHaveSlots)
					{
						return;
					}
				}
				if (!ignoreSlotRequirement && !this.localPlayerSeen)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Waiting to update players until local player is seen");
					return;
				}
				INetworkProfile hostProfile = null;
				// The loop scans slots for the host's profile. If the host is never found,
				// hostProfile is left as whatever profile held the last slot, or null.
				for (int j = 0; j < MaxPlayers; j++)
				{
					hostProfile = null;
					for (int k = 0; k < this.profiles.Count; k++)
					{
						INetworkProfile profile = this.profiles[k];
						if (profile.Slot == j && (profile.MultiplayerProfileState & MultiplayerProfileState.Slot) == MultiplayerProfileState.Slot)
						{
							hostProfile = profile;
							break;
						}
					}
					if (hostProfile != null && hostProfile.PlayerId == this.HostProfile.PlayerId)
					{
						break;
					}
				}
				// The host's unlockable settings seed the character pool, so the build waits until
				// they exist.
				if (hostProfile == null || hostProfile.UnlockableSettings == null)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Waiting to update players until both host={0} and hostUnlockable={1} ({2} profiles total, host={3}, hostslot={4})", new object[]
					{
						hostProfile != null,
						hostProfile != null && hostProfile.UnlockableSettings != null,
						this.profiles.Count,
						(this.HostProfile == null) ? "<null>" : this.HostProfile.PlayerId.ToString(),
						(this.HostProfile != null && (this.HostProfile.MultiplayerProfileState & MultiplayerProfileState.Slot) == MultiplayerProfileState.Slot) ? this.HostProfile.Slot : -1
					});
					return;
				}
				// A shuffled copy of the host's available avatars. Occupied slots remove their
				// character, and empty slots take from the front.
				List<int> unusedCharacters = new List<int>(hostProfile.UnlockableSettings.AvailableAvatars);
				RandomHelper.SharedRandom.Shuffle(unusedCharacters);
				if (this.closedSlots == null)
				{
					// closedSlots is created on first use with every slot open.
					this.closedSlots = new bool[MaxPlayers];
					for (int l = 0; l < MaxPlayers; l++)
					{
						this.closedSlots[l] = false;
					}
				}
				// Integer division: 7 columns gives 3.
				int middleColumn = this.Settings.MatchModeSettings.NumberOfColumns / 2;
				// One player and one SessionPlayerState are appended for each slot from 0 to
				// MaxPlayers - 1, in slot order.
				for (int m = 0; m < MaxPlayers; m++)
				{
					INetworkProfile slotProfile = null;
					for (int n = 0; n < this.profiles.Count; n++)
					{
						INetworkProfile profile = this.profiles[n];
						if (profile.Slot == m && (profile.MultiplayerProfileState & MultiplayerProfileState.Slot) == MultiplayerProfileState.Slot)
						{
							slotProfile = profile;
							break;
						}
					}
					IPlayer player;
					if (slotProfile != null)
					{
						// InPlayer marks the profile as placed, which the patch path and
						// RemoveProfile test.
						slotProfile.MultiplayerProfileState |= MultiplayerProfileState.InPlayer;
						if (slotProfile.PlayerId.PlayerType == PlayerType.Closed)
						{
							player = this.playerFactory.Create(null, PlayerType.Closed, NullController.Instance, null);
							player.Slot = slotProfile.Slot;
						}
						else if (slotProfile.IsLocal)
						{
							IController controller = null;
							int pendingIndex = 0;
							// A local profile takes the controller of its pending entry, matched
							// by PlayerId. The entry is removed after the loop so the list is not
							// changed while enumerating. Without a match the host controller is
							// used.
							foreach (Bellalin.Common.Models.Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> pendingLocalPlayer in this.pendingLocalPlayers)
							{
								if (pendingLocalPlayer.Two.PlayerId == slotProfile.PlayerId)
								{
									controller = pendingLocalPlayer.One;
									controller.IsJoining = false;
									break;
								}
								pendingIndex++;
							}
							if (controller != null)
							{
								this.pendingLocalPlayers.RemoveAt(pendingIndex);
							}
							else
							{
								controller = this.hostController;
							}
							player = this.playerFactory.Create(slotProfile, PlayerType.Local, controller, null);
						}
						else
						{
							// A remote profile gets a new network controller, paused and
							// registered with the input manager.
							INetworkController networkController = new NetworkController(slotProfile.PlayerId);
							networkController.PauseInput = true;
							this.inputManager.AddController(networkController);
							player = this.playerFactory.Create(slotProfile, PlayerType.Network, networkController, null);
						}
						if (slotProfile.PlayerId == this.HostProfile.PlayerId)
						{
							// hostPlayer is set here, and EnsureUniqueCharacters later reads its
							// unlockable settings.
							this.hostPlayer = player;
						}
						player.CharacterIndex = slotProfile.CharacterIndex;
						if (unusedCharacters.Contains(player.CharacterIndex))
						{
							unusedCharacters.Remove(player.CharacterIndex);
						}
					}
					else
					{
						// An empty slot becomes Closed or None from closedSlots and takes the next
						// unused character, or 0 once the pool is empty.
						player = this.playerFactory.Create(null, this.closedSlots[m] ? PlayerType.Closed : PlayerType.None, NullController.Instance, null);
						player.Slot = m;
						if (unusedCharacters.Count > 0)
						{
							player.CharacterIndex = unusedCharacters[0];
							unusedCharacters.RemoveAt(0);
						}
						else
						{
							player.CharacterIndex = 0;
							Trace.Log(TraceLevel.Warning, TraceComponent.Session, "No available characters. This should never happen in retail, and is only expected to happen if someone uses the avatar unlock hack, sets a character, then reverses the hack.");
						}
					}
					// Readiness is copied only for remote profiles; local players confirm
					// themselves.
					if (slotProfile != null && slotProfile.IsReady && !slotProfile.IsLocal)
					{
						player.Confirm();
					}
					this.localPlayerStates.Add(new SessionPlayerState(player, slotProfile, this.roundId, middleColumn));
					this.players.Add(player);
				}
				// A pending desiredRoundId means joining a match in progress: the round is
				// switched, every profile is flagged as needing stats, seeds and local stats are
				// caught up, and the request is cleared.
				if (this.desiredRoundId != null)
				{
					this.UpdateRoundId(RoundChangeReason.GameInProgress, this.desiredRoundId.Value);
					foreach (INetworkProfile profile in this.profiles)
					{
						profile.HistoryAckManager.NeedsStats = true;
					}
					this.UpdateSeedsForJoinInProgress();
					this.UpdateLocalStatsForJoinInProgress(true);
					this.desiredRoundId = null;
				}
				// The desired state is applied only after the players exist.
				this.SessionState = this.desiredGameSessionState.Value;
				this.playerControllerHintWatcher.UpdateControllerHints();
				this.UpdateOpenStates();
				// Reaching InGame here means the join happened mid-match, so analytics and a
				// game-start service message are sent.
				if (SessionState.InGame == this.SessionState)
				{
					SessionAnalytics.LogGameStart(this.Settings, this.SessionPrivacy, this.Players, this.IsLocalPlayerHost, true);
					NetworkMessage message = this.networkMessageFactory.CreateEventGameStart(this.Settings.MatchModeSettings.ModeType);
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending join-in-progress game start message. Type: {0}. Sender: {1}. Time Received: {2}. Mode: {3}. # of Players: {4}", new object[]
					{
						message.MessageType,
						message.Sender,
						message.LocalTimeReceived,
						this.Settings.MatchModeSettings.ModeType,
						this.players.Count
					});
					this.networkTransport.SendServiceMessage(message);
				}
				this.StartChat();
			}
			else
			{
				foreach (INetworkProfile profile in this.profiles)
				{
					IPlayer player = null;
					// Slot set without InPlayer means a newly slotted profile is taking over the
					// existing AI or empty player at its slot.
					if ((profile.MultiplayerProfileState & (MultiplayerProfileState.InPlayer | MultiplayerProfileState.Slot)) == MultiplayerProfileState.Slot)
					{
						Trace.Log(TraceLevel.Info, TraceComponent.Session, "Adding New Playing Player in place of AI/empty to {0}", new object[]
						{
							profile.Slot
						});
						profile.MultiplayerProfileState |= MultiplayerProfileState.InPlayer;
						player = this.players[profile.Slot];
						INetworkController existingController = player.LocalController as INetworkController;
						INetworkController networkController = existingController;
						if (existingController != null)
						{
							// An existing network controller is reused only if it is still
							// connected and belongs to this profile; otherwise it is torn down.
							if (!existingController.IsConnected || existingController.PlayerId != profile.PlayerId)
							{
								existingController.Disconnect();
								this.inputManager.RemoveController(existingController);
								networkController = null;
							}
						}
						if (profile.PlayerId.PlayerType == PlayerType.Closed)
						{
							// Passes true, as the client sync below does for closed slots.
							player.RevertToNone(true);
							this.UpdateHostReadiness();
						}
						else
						{
							bool madeLocal = false;
							if (networkController == null && profile.IsLocal)
							{
								int pendingIndex = 0;
								// A local profile with a pending entry is made local with that
								// controller, and the local profile state at its slot is updated.
								// The entry is removed after the loop.
								foreach (Bellalin.Common.Models.Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> pendingLocalPlayer in this.pendingLocalPlayers)
								{
									if (pendingLocalPlayer.Two.PlayerId == profile.PlayerId)
									{
										pendingLocalPlayer.One.IsJoining = false;
										madeLocal = true;
										player.MakeLocal(profile, pendingLocalPlayer.One, null);
										this.UpdateLocalProfile(this.localPlayerStates[profile.Slot], true);
										break;
									}
									pendingIndex++;
								}
								if (madeLocal)
								{
									this.pendingLocalPlayers.RemoveAt(pendingIndex);
								}
							}
							if (!madeLocal)
							{
								if (networkController == null)
								{
									networkController = new NetworkController(profile.PlayerId);
									// Input stays paused until the round is set up.
									networkController.PauseInput = !this.roundActuallySetup;
									this.inputManager.AddController(networkController);
								}
								player.MakeNetwork(profile, networkController, null);
							}
						}
						this.AddPlayerToChat(profile);
					}
					else if ((profile.MultiplayerProfileState & MultiplayerProfileState.InPlayer) == MultiplayerProfileState.InPlayer)
					{
						player = this.players[profile.Slot];
					}
					// Character and readiness are synced only for remote profiles, and Confirm or
					// Unconfirm runs only when the player's Ready state differs from the profile.
					if (player != null && !profile.IsLocal)
					{
						player.CharacterIndex = profile.CharacterIndex;
						if ((player.PlayerState == PlayerState.Ready) != profile.IsReady)
						{
							if (profile.IsReady)
							{
								player.Confirm();
							}
							else
							{
								player.Unconfirm();
							}
						}
					}
				}
				// Clients bring each slot that is neither human nor robot in line with
				// closedSlots, reverting it when its Closed-ness differs.
				if (!this.IsLocalPlayerHost)
				{
					for (int i = 0; i < this.players.Count; i++)
					{
						IPlayer player = this.players[i];
						if (!player.PlayerType.IsHumanOrRobot())
						{
							if (player.PlayerType == PlayerType.Closed != this.closedSlots[i])
							{
								player.RevertToNone(this.closedSlots[i]);
							}
						}
					}
				}
				this.playerControllerHintWatcher.UpdateControllerHints();
			}
		}

		private void UpdateRoundId(RoundChangeReason changeReason, int roundId)
		{
			// Same round is a no-op. A new round resets ticks, drops older match actions, clears
			// the setup and start flags, and resets players, controllers and profile histories.
			if (roundId != this.roundId)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} {1} -- new roundId {2}", new object[]
				{
					(ulong)this.SessionId,
					changeReason.ToString(),
					roundId
				});
				this.roundId = roundId;
				this.dirtyTick = 0u;
				this.localTick = 0u;
				this.RemoveMatchActionsForPreviousRounds();
				this.roundActuallySetup = false;
				this.roundActuallyStarted = false;
				int middleColumn = this.Settings.MatchModeSettings.NumberOfColumns / 2;
				foreach (SessionPlayerState sessionPlayerState in this.localPlayerStates)
				{
					sessionPlayerState.RoundId = this.roundId;
					sessionPlayerState.IsDelayedCheckpoint = false;
					sessionPlayerState.IsDelayedSpawning = false;
					sessionPlayerState.IsSpawning = false;
					// Every local player state restarts at the middle column, the same
					// NumberOfColumns / 2 used when states are created.
					sessionPlayerState.SetPosition(middleColumn);
				}
				foreach (IPlayer player in this.players)
				{
					if (player.PlayerType == PlayerType.Network)
					{
						INetworkController networkController = player.LocalController as INetworkController;
						networkController.Clear();
						// Network controllers are cleared and paused until the new round resumes
						// input.
						networkController.PauseInput = true;
					}
				}
				bool canResetPuzzle = this.Settings.MatchModeSettings.CanResetPuzzle;
				foreach (INetworkProfile networkProfile in this.profiles)
				{
					networkProfile.HistoryAckManager.ClearAcks();
					networkProfile.LastTick = 0u;
					networkProfile.PlayerHistory.RoundId = this.roundId;
					networkProfile.PlayerHistory.ResetPuzzleResetsBoard = canResetPuzzle;
					networkProfile.MessageQueue.ClearInGameMessages();
				}
				foreach (SessionPlayerState sessionPlayerState in this.localPlayerStates)
				{
					if (sessionPlayerState.Profile != null)
					{
						sessionPlayerState.Profile.LastTick = 0u;
						// Each local profile records an empty history entry for the new round.
						sessionPlayerState.Profile.PlayerHistory.RecordEmpty();
					}
				}
			}
		}

		/// <summary>
		/// Search order: a Closed slot (local requests only), then a None slot, then a robot slot.
		/// Robots are considered for local requests, or for remote ones when treatBotSlotsAsClosed
		/// is off. Returns -1 if nothing fits. Example: a remote join with treatBotSlotsAsClosed
		/// set and no None slot gets -1.
		/// </summary>
		private int FindEmptySlot(bool fromLocalPlayer)
		{
			IPlayer player = null;
			if (fromLocalPlayer)
			{
				player = null;
				for (int i = 0; i < this.players.Count; i++)
				{
					IPlayer candidate = this.players[i];
					if (candidate.PlayerType == PlayerType.Closed)
					{
						player = this.Players[i];
						break;
					}
				}
			}
			if (player == null)
			{
				player = null;
				for (int i = 0; i < this.players.Count; i++)
				{
					IPlayer candidate = this.players[i];
					if (candidate.PlayerType == PlayerType.None)
					{
						player = this.Players[i];
						break;
					}
				}
			}
			if (player == null && (fromLocalPlayer || !this.treatBotSlotsAsClosed))
			{
				player = null;
				for (int index = 0; index < this.players.Count; index++)
				{
					IPlayer candidate = this.players[index];
					if (candidate.IsRobot)
					{
						player = this.Players[index];
						break;
					}
				}
			}
			if (player == null)
			{
				return -1;
			}
			return this.players.IndexOf(player);
		}

		private IPlayer GetPlayer(IPlayerProfile profile)
		{
			return this.GetPlayer(profile.PlayerId);
		}

		/// <summary>
		/// Linear scan by PlayerId that skips players with no profile. Returns the first match or
		/// null.
		/// </summary>
		private IPlayer GetPlayer(PlayerId playerId)
		{
			IPlayer player = null;
			for (int i = 0; i < this.players.Count; i++)
			{
				IPlayer candidate = this.players[i];
				if (candidate.Profile != null && candidate.Profile.PlayerId == playerId)
				{
					player = candidate;
					break;
				}
			}
			return player;
		}
	}
}
