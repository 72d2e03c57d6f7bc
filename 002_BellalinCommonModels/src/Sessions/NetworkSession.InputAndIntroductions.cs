using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Tracing;
using MatchModeType = Bellalin.Common.Models.Games.Modes.ModeType;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Sessions
{
	public partial class NetworkSession : ISession, System.IDisposable
	{
		#region private methods
        #region state changes

		/// <summary>
		/// Clear the ready state for all on the machine that is transitioning to lobby state. 
		/// </summary>
		private void ClearAllPlayerReady()
		{
			for (int i = 0; i < players.Count; i++)
			{
				IPlayer player = players[i];
				if (!player.PlayerTypeForDisplay.IsRobot())
				{
					player.Unconfirm();
					INetworkProfile fromNetwork = player.Profile as INetworkProfile;
					if (fromNetwork != null)
					{
						fromNetwork.IsReady = false;
					}
					if (localPlayerStates[i].Profile != null)
					{
						localPlayerStates[i].Profile.IsReady = false;
						localPlayerStates[i].UpdateIsReady();
					}
				}
			}
		}

		/// <summary>
		/// Move the session to the lobby state.
		/// </summary>
		private void UpdateToLobby()
		{
			if (inProgressSettings != null)
			{
				ApplyRemoteStats(inProgressSettings.Scores, false);
				inProgressSettings = null;
			}
			this.SessionState = SessionState.InLobby;
			desiredGameSessionState = SessionState.InLobby;
			desiredRoundId = null;
			ClearAllPlayerReady();
			UpdatePlayersFromProfiles(false);
		}
		#endregion
		
		/// <summary>
		/// Queue an action for later dispatch.
		/// </summary>
		private void OnHistoryAction(INetworkProfile profile, HistoryAction message)
		{
			IPlayer player = GetPlayer(profile);
			if (player != null)
			{
				INetworkController remoteController = player.LocalController as INetworkController;
				if (remoteController != null)
				{
					if (message.BonusCheckpoint)
					{
						uint bonusCheckpointTick = ++profile.PlayerHistory.HistoryTick;
						Trace.Log(TraceLevel.Info, TraceComponent.Network, "Scheduling BonusCheckpoint. Tick: {0}", bonusCheckpointTick);
						MatchActionNetworkMessage bonusCheckpointMessage = networkMessageFactory.CreateMatchAction(HostProfile.PlayerId, PlayerId.Empty, profile.PlayerId, 0, bonusCheckpointTick, MatchActionType.BonusCheckpoint, null, null, roundId, message.AdditionalInfo1, message.AdditionalInfo2) as MatchActionNetworkMessage;
						matchActionsPending.Add(bonusCheckpointMessage);
						remoteController.ScheduleAction(bonusCheckpointTick, ActionType.None, message.PlayerStarted ? InputConstraint.ShouldNotHaveStarted : InputConstraint.BoardEmpty);
					}
					if (message.PlayerStarted)
					{
						uint hasDataTick = ++profile.PlayerHistory.HistoryTick;
						Trace.Log(TraceLevel.Info, TraceComponent.Network, "Scheduling HasData. Tick: {0}", hasDataTick);
						MatchActionNetworkMessage hasDataMessage = networkMessageFactory.CreateMatchAction(HostProfile.PlayerId, PlayerId.Empty, profile.PlayerId, 0, hasDataTick, MatchActionType.HasData, null, null, roundId) as MatchActionNetworkMessage;
						matchActionsPending.Add(hasDataMessage);
						remoteController.ScheduleAction(hasDataTick, ActionType.None, InputConstraint.BoardEmpty);
					}
					if (message.FirstPlayingAction)
					{
						uint firstPlayingActionTick = ++profile.PlayerHistory.HistoryTick;
						Trace.Log(TraceLevel.Info, TraceComponent.Network, "Scheduling FirstPlayingAction. Tick: {0}", firstPlayingActionTick);
						remoteController.ScheduleAction(firstPlayingActionTick, ActionType.None, InputConstraint.NotAnimating);
					}
					if (message.Action != ActionType.None)
					{
						uint actionTick = ++profile.PlayerHistory.HistoryTick;
						Trace.Log(TraceLevel.Info, TraceComponent.Network, "Scheduling Action. Tick: {0}. Action: {1}", actionTick, message.Action);
						remoteController.ScheduleAction(actionTick, message.Action, InputConstraint.None);
					}
					if (message.PlayerDefeated)
					{
						// Continue the game without new rows if scored already greater than defeated players' scores.
						if (Settings.MatchModeSettings.ModeType == MatchModeType.Marathon)
						{
							int scoreGTLowestScore = message.RowsToAdd;
							player.Stats.Set(StatType.ScoreGreaterThanLowestScore, scoreGTLowestScore);
						}
					}
					else if (message.RowsToAdd > 0 || (message.AdditionalInfo1 > 0 && !message.BonusCheckpoint))
					{
						uint rowTick = ++profile.PlayerHistory.HistoryTick;
						MatchActionType matchActionType = Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar ? MatchActionType.AddRow : MatchActionType.MarkForFutureReward;
						MatchActionNetworkMessage rowMessage = networkMessageFactory.CreateMatchAction(HostProfile.PlayerId, PlayerId.Empty, profile.PlayerId, 0, rowTick, matchActionType, null, null, roundId, message.AdditionalInfo1, message.AdditionalInfo2) as MatchActionNetworkMessage;

						for (int i = 0; i < message.RowsToAdd; ++i)
						{
							matchActionsPending.Add(rowMessage);
						}

						// Recognize updated stats from remote players in the match
						if (message.RowsToAdd == 0)
						{
							matchActionsPending.Add(rowMessage);
						}

						remoteController.ScheduleAction(rowTick, ActionType.None, InputConstraint.None);
					}
				}
			}
		}

		/// <summary>
		/// This is when we are performing a state update from a remote node. If the host is the one that sent the message, we watch
		/// for specific events (like the booting of a remote player), and if we're seeing information on a remote node from another
		/// remote node, we ignore those.
		/// </summary>
		/// <param name="message">The message, which is either a message for the lobby (if we're there) or the game server.</param>
		private void OnInputWindowMessage(InputWindowNetworkMessage message)
		{
			IPlayerProfile playerProfile = GetProfile(message.Player);
			IPlayerProfile senderProfile = message.Player == message.Sender ? playerProfile : GetProfile(message.Sender);
			if (senderProfile != null)
			{
				if (message.MessageType == NetworkMessageType.InputWindowWithVoiceData || message.MessageType == NetworkMessageType.InputWindowWithVoiceDataAndGameState)
				{
					PlayVoiceData(senderProfile, message.CompressedDataSize, message.CompressedData);
				}
				INetworkProfile networkSenderProfile = senderProfile as INetworkProfile;

				// If we sent the real data that the peer acknowledged the reception of, also update our state to no longer be delta updates after we send the last update.
				HandleStateAck(networkSenderProfile, message.StateAckAck, message.StateAckTick, true);

				// If the last state ack is greater than our current history state, update to that point in history.
				if (message.StateHistoryTick > networkSenderProfile.HistoryAckManager.StateHistoryTick)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Message state history tick greater than local: Message tick: {0}. Sender profile tick: {1}", message.StateHistoryTick, networkSenderProfile.HistoryAckManager.StateHistoryTick);
					newInputSinceLastNetworkMessage = true;
					uint oldStateHistoryTick = networkSenderProfile.HistoryAckManager.StateHistoryTick;

					// This one's the most "important", and it needs to be done before the profile messages sent.
					networkSenderProfile.HistoryAckManager.StateHistoryTick = message.StateHistoryTick;
					if (message.MessageQueue != null && !message.MessageQueue.IsEmpty)
					{
						IEnumerable<NetworkMessage> networkMessages = message.MessageQueue.ApplyMessages(oldStateHistoryTick);
						foreach (NetworkMessage networkMessage in networkMessages)
						{
							HandleMessage(networkMessage);
						}
					}
				}
				if (playerProfile != null)
				{
					// Ignore input windows addressed to another round or received outside the game
					if (message.RoundId == roundId && SessionState == SessionState.InGame)
					{
						IPlayer player = GetPlayer(playerProfile);
						if (player != null)
						{
							INetworkProfile networkProfile = playerProfile as INetworkProfile;

							// Similarly to state histories, If we sent the real data that the peer acknowledged the reception of, also update our state to no longer be delta updates after we send the next update.
							if (message.AckTick == networkProfile.HistoryAckManager.AckTick &&
								message.HistoryWindows == null &&
								message.HistoryAcks != null)
							{
								networkProfile.HistoryAckManager.IsAckAckNeeded = true;
							}

							if (message.AckTick > networkProfile.HistoryAckManager.AckTick)
							{
								Trace.Log(TraceLevel.Info, TraceComponent.Network, "Message AckTick is greater than local one. Message tick: {0}. Local tick: {1}", message.AckTick, networkProfile.HistoryAckManager.AckTick);
								networkProfile.HistoryAckManager.UpdateAcks(message.HistoryAcks);
								networkProfile.HistoryAckManager.AckTick = message.AckTick;
							}

							if (message.AckAck > networkProfile.HistoryAckManager.AckAck)
							{
								Trace.Log(TraceLevel.Info, TraceComponent.Network, "Message AckAck is greater than local one. Message ackack: {0}. Local ackack: {1}", message.AckAck, networkProfile.HistoryAckManager.AckAck);
								networkProfile.HistoryAckManager.AckAck = message.AckAck;
							}

							if (message.HistoryTick >= networkProfile.HistoryAckManager.HistoryTick)
							{
								Trace.Log(TraceLevel.Info, TraceComponent.Network, "Message History Tick is greater than local one. Message tick: {0}. Local tick: {1}. # History Windows: {2}", message.HistoryTick, networkProfile.HistoryAckManager.HistoryTick, message.HistoryWindows.Length);

								// Apply all the history windows we got.
								int piece = 0;
								foreach (HistoryWindow window in message.HistoryWindows)
								{
									INetworkProfile remoteProfile = window.Player == playerProfile.PlayerId ? networkProfile : GetProfile(window.Player) as INetworkProfile;
									if (remoteProfile != null)
									{
										bool playerStarted = false;
										if (message.HistoryTick > networkProfile.HistoryAckManager.HistoryTick)
										{
											bool ordinaryAirAttackReceived = false;
											bool bonusCheckpointReceived = false;
											IEnumerable<HistoryAction> historyActions = remoteProfile.PlayerHistory.ApplyRemoteData(window.HistoryData, window.HistoryPositionStart, window.HistoryDataLength);
											foreach (HistoryAction historyAction in historyActions)
											{
												Trace.Log(TraceLevel.Info, TraceComponent.Network, "Processing history action for input message. Player Started: {0}. Player Defeated: {1}. First Action: {2}. Action: {3}. Rows to Add: {4}. Bonus Checkpoint: {5}", historyAction.PlayerStarted, historyAction.PlayerDefeated, historyAction.FirstPlayingAction, historyAction.Action, historyAction.RowsToAdd, historyAction.BonusCheckpoint);
												if (historyAction.PlayerStarted)
												{
													playerStarted = true;
													bonusCheckpointReceived = historyAction.BonusCheckpoint;
													ordinaryAirAttackReceived = Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar;

													if (message.Scores != null)
													{
														// Apply remote stats
														int seed = 0;
														int scoreIndex = 0;
														int statCount = message.Scores.Length;
														if (message.HistoryWindows.Length > 1)
														{
															statCount = message.Scores.Length / message.HistoryWindows.Length;
															scoreIndex = piece * statCount;
														}
														int seedIndex = SynchronizedStats.Length + scoreIndex;

														if (seedIndex >= 0 && seedIndex < message.Scores.Length)
														{
															seed = message.Scores[seedIndex];

															IPlayer otherPlayer = GetPlayer(remoteProfile);
															
															if (otherPlayer != null)
															{
																otherPlayer.RandomHelperFactory.SetIncrementingSeed(seed);
															}
															if (otherPlayer != null && inProgressSettings != null && inProgressSettings.Seeds != null)
															{
																inProgressSettings.Seeds[players.IndexOf(otherPlayer)] = seed;
															}

															for (int i = 0, j = 0; otherPlayer != null && i < SynchronizedStats.Length && i < statCount; i++)
															{
																otherPlayer.Stats.Set(SynchronizedStats[i], message.Scores[scoreIndex + j++]);
															}
														}
													}
												}

												if (bonusCheckpointReceived && ActionTypeHelpers.Matches(historyAction.Action, ActionType.Fire))
												{
													Trace.Log(TraceLevel.Info, TraceComponent.Network, "Ignoring next attack");
													bonusCheckpointReceived = false;
													var historyActionCopy = new HistoryAction(historyAction.Action & ~ActionType.Fire,
														0,
														historyAction.PlayerDefeated,
														historyAction.PlayerStarted,
														historyAction.FirstPlayingAction,
														historyAction.BonusCheckpoint,
														0,
														0
													);
													OnHistoryAction(remoteProfile, historyActionCopy);
												}
												else if (ordinaryAirAttackReceived && ((!historyAction.PlayerDefeated && historyAction.RowsToAdd != 0) || historyAction.AdditionalInfo1 != 0))
												{
													// ignoring add rows since the opponent already got them through a TugOfWar style competition mode
													Trace.Log(TraceLevel.Info, TraceComponent.Network, "Ignoring add rows");
													var historyActionCopy = new HistoryAction(historyAction.Action, 0,
														historyAction.PlayerDefeated,
														historyAction.PlayerStarted,
														historyAction.FirstPlayingAction,
														historyAction.BonusCheckpoint,
														0,
														0
													);
													OnHistoryAction(remoteProfile, historyActionCopy);
												}
												else
												{
													Trace.Log(TraceLevel.Info, TraceComponent.Network, "Ordinary history action");
													OnHistoryAction(remoteProfile, historyAction);
												}
											}
										}
										if (message.GameStatePlayer == window.Player || playerStarted)
										{
											IPlayer sendGameStatePlayer = GetPlayer(remoteProfile);
											if (sendGameStatePlayer != null)
											{
												INetworkController remoteController = sendGameStatePlayer.LocalController as INetworkController;
												if (remoteController != null)
												{
													if (message.GameStatePlayer == window.Player)
													{
														bool emptyGameState = true;
														for (int i = 0; i < message.GameState.Length; i++)
														{
															if (message.GameState[i] != 0)
															{
																emptyGameState = false;
																break;
															}
														}

														if (!roundActuallyStarted)
														{
															Trace.Log(TraceLevel.Info, TraceComponent.Network, "Ignoring {0} GameState with state: {1}", window.Player, Match.BytesToString(message.GameState));
														}
														else if (!emptyGameState)
														{
															uint addGameStateTick = ++remoteProfile.PlayerHistory.HistoryTick;
															Trace.Log(TraceLevel.Info, TraceComponent.Network, "Adding {0} GameState with state: {1}", window.Player, Match.BytesToString(message.GameState));
															MatchActionNetworkMessage addGameStateMessage = networkMessageFactory.CreateMatchAction(HostProfile.PlayerId, PlayerId.Empty, remoteProfile.PlayerId, 0, addGameStateTick, MatchActionType.GameState, message.GameState, null, roundId) as MatchActionNetworkMessage;
															matchActionsPending.Add(addGameStateMessage);

															remoteController.ScheduleAction(addGameStateTick, ActionType.None, InputConstraint.NotAnimatingBoard);
														}
														else
														{
															Trace.Log(TraceLevel.Warning, TraceComponent.Network, "Skipped Empty {0} GameState with state: {1}", window.Player, Match.BytesToString(message.GameState));
														}
													}

													if (playerStarted)
													{
														uint showSimulationTick = ++remoteProfile.PlayerHistory.HistoryTick;
														int[] scores = null;
														if (message.Scores != null)
														{
															if (message.HistoryWindows.Length > 1)
															{
																var count = message.Scores.Length / message.HistoryWindows.Length;
																scores = new int[count];
																for (int i = 0; i < count; i++)
																{
																	scores[i] = message.Scores[i + piece * count];
																}
															}
															else
															{
																scores = message.Scores;
															}
														}
														Trace.Log(TraceLevel.Info, TraceComponent.Network, "Adding ShowSimulation with tick: {0}. Player: {1}", showSimulationTick, remoteProfile.PlayerId);
														MatchActionNetworkMessage showSimulationMessage = networkMessageFactory.CreateMatchAction(HostProfile.PlayerId, PlayerId.Empty, remoteProfile.PlayerId, 0, showSimulationTick, MatchActionType.ShowSimulation, null, scores, roundId) as MatchActionNetworkMessage;
														matchActionsPending.Add(showSimulationMessage);

														remoteController.ScheduleAction(showSimulationTick, ActionType.None, InputConstraint.NotAnimatingBoard);
													}
												}
											}
										}
									
										remoteProfile.LastTick = message.HistoryTick;
									}
									++piece;
								}

								networkProfile.HistoryAckManager.HistoryTick = message.HistoryTick;
							}

							if (senderProfile.PlayerId == HostProfile.PlayerId)
							{
								foreach (RowRequest rowRequest in message.RowRequests)
								{
									foreach (SessionPlayerState playerState in localPlayerStates)
									{
										if (playerState.Profile != null && playerState.Profile.PlayerId == rowRequest.PlayerId)
										{
											INetworkProfile networkHost = playerState.Profile;
											if (networkHost.HistoryAckManager.RowsFromPlayer != senderProfile.PlayerId)
											{
												networkHost.HistoryAckManager.RowsFromPlayer = senderProfile.PlayerId;
												networkHost.HistoryAckManager.RowsTick = 0; // reset tick for rows count tracking
											}
											IPlayer rowPlayer = GetPlayer(rowRequest.PlayerId);
											if (rowPlayer == null)
											{
												break;
											}

											MatchAction addRowAction = new MatchAction(MatchActionType.AddRow, 0, null, null, null, rowPlayer);
											for (uint j = networkHost.HistoryAckManager.RowsTick; j < rowRequest.RowsToAdd; ++j)
											{
												networkHost.HistoryAckManager.RowsTick++;
												if (MatchAction != null && addRowAction != null)
												{
													MatchAction(this, new MatchActionEventArgs(addRowAction, roundId));
												}
											}
											break;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// OnIntroductionMessage is called when the overall session has been joined or when we are joining one. Bulk of this is updating the player's
		/// character selection, ready state, and slot in the lobby.
		/// </summary>
		private void OnIntroductionMessage(IntroductionNetworkMessage message)
		{
			INetworkProfile profile = GetProfile(message.Sender) as INetworkProfile;
			bool newProfileNeedsIntroduction = false;
			if (profile != null)
			{
				if (message.Player != message.Sender)
				{
					profile = GetProfile(message.Player) as INetworkProfile;

					// This is a new profile for us
					if (profile == null)
					{
						if (message.Player.HasParent)
						{
							PlayerId hostProfileId = message.Player.ParentPlayer;
							INetworkProfile hostProfile = GetProfile(hostProfileId) as INetworkProfile;
							if (hostProfile != null)
							{
								// The new profile is passed from the host to all the nodes in the game.
								if (IsLocalPlayerHost)
								{
									// Host pass the profile to the network after assigning slot
									int slot = FindEmptySlot(true);
									if (slot != -1)
									{
										profile = AddProfile(message.Player, hostProfile.MachineId, message.AdditionalData == null);
										if (!IsPlayerSlotClosed(players[slot]))// A remote machine is joining a slot which is not broadcast as closed. This takes MaxNetworkPlayers down.
										{
											MaxNetworkPlayers--;
										}
										UpdateNetworkMaxPlayersFromLocal(false, true);
										profile.CharacterIndex = players[slot].CharacterIndex;
										profile.Slot = players[slot].Slot;
										profile.FirstPlayedRoundId = roundId + 1;
										profile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
										newProfileNeedsIntroduction = true;
									}
									else
									{
										// Tell all nodes of the owner of the remote profile that we do not need this machine introduction.
										NetworkMessage removeProfileMessage = networkMessageFactory.CreateRemoveProfile(LocalProfile.PlayerId, message.Player);
										SendMessageReliable(removeProfileMessage, hostProfileId);
									}
								}
								else if (hostProfileId == LocalProfile.PlayerId)
								{
									// This node is actually the source of the new profile, generated by the host.
									Tuple<IController, IPlayerProfile, INetworkProfile> matching = null;
									for (int i = 0; i < pendingLocalPlayers.Count; ++i)
									{
										if (pendingLocalPlayers[i].Two.PlayerId == message.Player)
										{
											matching = pendingLocalPlayers[i];
											break;
										}
									}

									if (matching != null && message.Slot >= 0 && message.Slot < players.Count)
									{
										matching.One.IsJoining = false;
										pendingLocalPlayers.Remove(matching);

										// Apply last known character selection
										players[message.Slot].CharacterIndex = message.Character;

										// Assign the new profile to the player slot
										players[message.Slot].MakeLocal(matching.Two, matching.One);

										// Update the profile and player in the UI
										UpdateLocalProfile(localPlayerStates[message.Slot], true);

										// Update current session UI's copy of the profile
										profile = localPlayerStates[message.Slot].Profile;
										profile.CharacterIndex = message.Character;
										profile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
									}
								}
								else
								{
									// This is a remote profile we're introducing
									profile = AddProfile(message.Player, hostProfile.MachineId, message.AdditionalData == null);
								}
								if (profile != null && message.AdditionalData != null)
								{
									profileFactory.UpdateProfileAdditionalData(profile, message.AdditionalData, true);
								}
							}
						}
					}
				}

				if (profile != null)
				{
					if (message.AdditionalData != null)
					{
						profileFactory.UpdateProfileAdditionalData(profile, message.AdditionalData, false);
					}

					// Save the previous character to enforce uniqueness
					int previousCharacter = profile.CharacterIndex;

					if (!profile.IsLocal && !newProfileNeedsIntroduction)
					{
						profile.UnlockableSettings.UnlockedAvatars = message.UnlockedAvatars;

						//Only broadcast Character Index when we are assigning it because of slot requirement, otherwise it could be 0 by design 
						if (message.HasSlot || (profile.MultiplayerProfileState & MultiplayerProfileState.Slot) != MultiplayerProfileState.Slot)
						{
							profile.CharacterIndex = message.Character;
							// indicate that profile switched to a valid character
							profile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
						}

						profile.Challenges.Progress.SetExperienceAuthority(message.Experience);
						profile.Handicap = message.Handicap;
						profile.IsReady = message.IsReady;
						profile.SetPlatformServicesType(message.PlatformServicesType);
					}
					else if (message.Sender == HostProfile.PlayerId && profile.CharacterIndex != message.Character)
					{
						// During network game creation
						profile.CharacterIndex = message.Character;
						// indicate that profile switched to a valid character
						profile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
					}

					if (message.HasSlot)
					{
						profile.Slot = message.Slot;
						// indicate that profile switched to different slot
						profile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
						EnsureUniqueCharacters(profile, previousCharacter);
						// Only update the first played round ID if a valid one is sent as part of the message. Protects against stale messages, or messages from legacy nodes.
						if (message.RoundJoined != 0 && profile.FirstPlayedRoundId != message.RoundJoined)
						{
							Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} player {1} slot {4} roundid profile={2} message={3}", SessionId, profile.PlayerId.ToString(), profile.FirstPlayedRoundId, message.RoundJoined, message.Slot);
							profile.FirstPlayedRoundId = message.RoundJoined;
						}
					}
					else if (IsLocalPlayerHost && (profile.MultiplayerProfileState & MultiplayerProfileState.Slot) != MultiplayerProfileState.Slot)
					{
						// NOTE: We don't need to broadcast to the remote players when assigning a slot on our own
						// they will get notified by our next outbound message telling them about the profile and its slot or the like.
						profile.Slot = FindEmptySlot(message.Player.HasParent || profile.MachineParentId != profile.PlayerId);
						if (profile.Slot != -1)
						{
							// indicate that same machine profile switched to different slot
							profile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
							EnsureUniqueCharacters(profile, previousCharacter);
							profile.FirstPlayedRoundId = GetRoundForJoiningPlayer();

							localStateTick++;
							localStateOnlyTick = localStateTick;
							localSlotTick = localStateTick;
							profile.IntroductionTick = localStateTick;

							// Update seed now because controller assigned during validation in simulation
							if (!message.Player.HasParent && !InLobby)
							{
								for (int i = 0; i < players.Count; i++)
								{
									if (profile.Slot == i)
									{
										players[i].RandomHelperFactory.GetIncrementingSeed(true);
									}
								}
							}

							// Send an input state so that everyone sees that this user is ready.
							// Note: Host, when passing remote profile shouldn't modify the input state of that profile.
							newInputSinceLastNetworkMessage = true;
						}
						else
						{
							Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} player {1} Removing due to lack of slots", SessionId, profile.PlayerId.ToString());


							// Let the main host pass the message that the remote profile left, and that everyone should remove it.
							PlayerId hostId = message.Player;
							if (hostId.HasParent)
							{
								hostId = hostId.ParentPlayer;

								// Make sure to close the session in the child sessions as well, because Session.Join came from host
								// therefore the RemoveProfile message will not arrive to child sessions 
								RemoveProfile(message.Player);
							}
							NetworkMessage removeProfileMessage = networkMessageFactory.CreateRemoveProfile(LocalProfile.PlayerId, message.Player);
							SendMessageReliable(removeProfileMessage, hostId);
							return;
						}
					}

					Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} player {1} [ready: {2}, character: {3}, slot: {4} round:{5}{6}]", SessionId, profile.PlayerId.ToString(), false, profile.CharacterIndex, (profile.MultiplayerProfileState & MultiplayerProfileState.Slot) != MultiplayerProfileState.Slot ? "<none>" : profile.Slot.ToString(), profile.FirstPlayedRoundId, profile.AdditionalData != null ? " HasAdditionalData" : string.Empty);

					UpdatePlayersFromProfiles(false);
				}
			}
		}
		
		#endregion
	}
}
