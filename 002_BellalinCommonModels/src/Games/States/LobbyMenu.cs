/*
 * Builds the command list for the host's multiplayer lobby menu: a mode selector, a drill-down
 * into match settings, optional invite and key-giving commands, the options screen and quitting
 * the match. GetOptions must run before UpdateMode, because it caches the selectable modes and the
 * settings description that UpdateMode later updates. Every mode change goes through the static
 * ChangeMode, which swaps the shared ISettings match mode and records the choice on the host's
 * profile. Freeplay and Elimination appear as a single Battle entry, and the profile's last-played
 * battle mode decides which of the two is applied.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Games.States
{
	public sealed class LobbyMenu : VersusMenuGameStateBase
	{
		private readonly IPlayerProfile hostProfile;
	    private readonly ISettings settings;
		private readonly IVersus versus;
		/// <summary>
		/// Created by GetOptions. UpdateMode marks it dirty so the settings command's label
		/// re-reads the current mode type.
		/// </summary>
		private DynamicStringDescription settingsDescription;
		/// <summary>
		/// The selectable entries, cached by GetOptions in menu order. UpdateMode searches this
		/// array to find the index to select.
		/// </summary>
		private MultiplayerModeType[] multiplayerModes;
		private readonly IPlatformOverlay platformOverlay;

	    public LobbyMenu( IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlayerProfile hostProfile, IPlatformOverlay platformOverlay )
            :  base( GameStateType.LobbyMenu, hostController, settings, soundPlayer, versus, Bellalin.Common.Models.Resources.StringId.MatchSettingsConfiguration)
		{
			this.hostProfile = hostProfile;
		    this.settings = settings;
	        this.versus = versus;
	        this.platformOverlay = platformOverlay;
        }

        /// <summary>
        /// When set, ViewSettings opens the options menu for this profile instead of the host's.
        /// </summary>
        public IPlayerProfile Opener { get; set; }

	    public StringId MatchModeName => settings.MatchModeSettings.ModeName;

	    protected override StringId BackStringId => StringId.StartKeyPrompt;

        /// <summary>
        /// Applies modeType only if it is in the mode list for the current session kind, online or
        /// local. It returns the mode's index in that list, or -1 and changes nothing. On success
        /// the match mode settings are replaced from MatchModesAvailable, indexed by the enum
        /// value, the puzzle settings are reset, and the profile records the mode as its default.
        /// </summary>
        public static int ChangeMode(ModeType modeType, ISettings settings, IPlayerProfile playerProfile)
		{
			var modes = settings.MatchPlayerSettings.OnlineSession ? settings.OnlineMultiPlayerModes : settings.MultiPlayerModes;
			for (int i = 0; i < modes.Length; ++i)
			{
				if( modes[i] == modeType)
				{
					var newMode = modeType;
					// The online flag is read before the swap and written back after it, so
					// replacing MatchModeSettings cannot change whether the session is online.
					var wasOnlineSession = settings.MatchPlayerSettings.OnlineSession;
					settings.MatchModeSettings = settings.MatchModesAvailable[(int)newMode];
                    settings.MatchPlayerSettings.OnlineSession = wasOnlineSession;
					settings.PuzzleSettings = new PuzzleSettings();

                    // A profile without multiplayer settings gets new ones whose last battle mode
                    // starts as Elimination.
                    if (playerProfile.MultiplayerSettings == null)
					{
						playerProfile.MultiplayerSettings = new MultiplayerSettings { BattleModeLastPlayed = ModeType.Elimination };
					}
					playerProfile.MultiplayerSettings.DefaultModeType = newMode;

					// Only the two battle variants update BattleModeLastPlayed. UpdateMode uses
					// that value to turn the Battle entry back into a concrete mode.
					if (newMode == ModeType.Freeplay || newMode == ModeType.Elimination)
					{
						playerProfile.MultiplayerSettings.BattleModeLastPlayed = modeType;
					}

				    // In online sessions the match limits are also brought into the range allowed
				    // online.
				    if (wasOnlineSession)
				    {
                        settings.MatchModeSettings.MatchLimitSetting.EnsureLegalOnlineSettings();
                    }

					playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
					return i;
				}
			}


			return -1;
		}

		/// <summary>
		/// Freeplay and Elimination both become one Battle entry, so when both are offered the
		/// Elimination entry is skipped and the array is one shorter. For example, modes [Freeplay,
		/// Elimination, PuzzleRace] give [Battle, PuzzleRace], and a current mode of Elimination
		/// selects Battle at index 0.
		/// </summary>
		protected override ICommand[] GetOptions()
		{
		    List<ICommand> result = new List<ICommand>();

		    var availableModes = settings.MatchPlayerSettings.OnlineSession ? settings.OnlineMultiPlayerModes : settings.MultiPlayerModes;

            int numberOfSelectableModes = availableModes.Length;
		    bool hasElimination = false;
		    bool hasFreeplay = false;
		    for(int i = 0; i < availableModes.Length; ++i)
		    {
		        var availableMode = availableModes[i];
		        switch (availableMode)
		        {
		            case ModeType.Freeplay:
		                hasFreeplay = true;
		                break;
		            case ModeType.Elimination:
		                hasElimination = true;
		                break;
		        }
		    }

		    if (hasFreeplay)
		    {
		        if (hasElimination)
		        {
		            --numberOfSelectableModes;
		        }
		    }

			MultiplayerModeType[] multiplayerModes = new MultiplayerModeType[numberOfSelectableModes];
			int count = 0;
		    // This is the selector's starting value unless a listed mode matches the current match
		    // mode type.
		    MultiplayerModeType initialMode = MultiplayerModeType.PuzzleRace;
			for ( int i = 0;  i < availableModes.Length; ++i )
			{
			    if (!hasFreeplay || availableModes[i] != ModeType.Elimination)
                {
                    switch (availableModes[i])
                    {
                        case ModeType.Freeplay:
                        case ModeType.Elimination:
                            multiplayerModes[count] = MultiplayerModeType.Battle;
                            break;
                        case ModeType.PuzzleRace:
                            multiplayerModes[count] = MultiplayerModeType.PuzzleRace;
                            break;
                        case ModeType.TugOfWar:
                            multiplayerModes[count] = MultiplayerModeType.TugOfWar;
                            break;

                    }
                    count++;
                }

                if(availableModes[i] == settings.MatchModeSettings.ModeType )
			    {
			        initialMode = multiplayerModes[count-1];
			    }
			}

		    this.multiplayerModes = multiplayerModes;
            
			// With only one selectable mode there is nothing to switch between, so the selector is
			// left out.
			if (multiplayerModes.Length > 1)
			{
			    result.Add( new ArgumentCommand<MultiplayerModeType>(
                    StringId.ChangeOption,
                    StringId.BattleFormat, 
                    UpdateMode, (mode) => GetModeCommandState(),
                    initialMode, multiplayerModes));
			}

			settingsDescription = new DynamicStringDescription( () => StringId.SettingsConfigureFormat, previousArgs => new object[]{settings.MatchModeSettings.ModeType.ToStringId() }, false);

		    result.Add(
                new SimpleCommand(settingsDescription, GoToMatchSettings, GetModeCommandState)
                    {
                        Icon = IconId.DrillDown
                    });

			// The invite command is added only when all of these hold: the session is not local,
			// it has free slots, there is a platform overlay, the game service allows invites, and
			// the host is entitled to host multiplayer. They are checked once, when the list is
			// built.
			if (versus.SessionManager.CurrentSession != null &&
				!versus.SessionManager.CurrentSession.IsLocal &&
				versus.SessionManager.CurrentSession.NumberOfOpenSlots > 0 &&
				platformOverlay != null &&
				settings.GameServiceSettings.AllowPlayerInvites &&
				hostProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked )
			{
			    result.Add(
                    new ControllerCommand( StringId.InvitePlayers, InvitePlayers, c => CommandState.Enabled));
			}

			// This command is always in the list. Its state lambda hides it unless the host may
			// give keys and the game service supports key sharing.
			result.Add(
                new ControllerCommand( StringId.GiveSteamKey, GiveSteamkey,
				c => hostProfile.Entitlement.CanGiveSteamKeys == FeatureAvailability.Unlocked && settings.GameServiceSettings.SupportsKeySharing ?
						CommandState.Enabled : CommandState.Hidden));

			result.Add(
                new ControllerCommand( StringId.ViewSettings, ViewSettings,
				c => CommandState.Enabled));

		    result.Add(
                new SimpleCommand( StringId.QuitMatch, ExitToSelectMode, () => CommandState.Enabled ) );

            return result.ToArray();
		}

		/// <summary>
		/// Mode selection and match settings are available only to the local host while the session
		/// is still in the lobby. Otherwise both commands are hidden.
		/// </summary>
		private CommandState GetModeCommandState()
		{
			var session = versus.SessionManager.CurrentSession;
			if (session.IsLocalPlayerHost && session.InLobby)
			{
				return CommandState.Enabled;
			}
			return CommandState.Hidden;
		}

		private void GoToMatchSettings()
		{
			var description = versus.CreateGameState( GameStateType.LobbySettings, null );
			NavigateTo( description, GameStateChangeType.Push );
		}

		/// <summary>
		/// Turns the chosen entry into a concrete mode and applies it through ChangeMode. It then
		/// moves the selector to that entry and refreshes the settings label. An unknown entry
		/// throws ArgumentException.
		/// </summary>
		private void UpdateMode( ArgumentCommand<MultiplayerModeType> argumentCommand, MultiplayerModeType multiplayerModeType )
		{
			ModeType modeType;
			switch (multiplayerModeType)
			{
				case MultiplayerModeType.Battle:
					modeType = hostProfile.MultiplayerSettings == null ? ModeType.Elimination : hostProfile.MultiplayerSettings.BattleModeLastPlayed;
					break;

				case MultiplayerModeType.PuzzleRace:
					modeType = ModeType.PuzzleRace;
					break;

				case MultiplayerModeType.TugOfWar:
					modeType = ModeType.TugOfWar;
					break;

				default:
					throw new ArgumentException("Unable to convert MultiplayerModeType to ModeType: " + multiplayerModeType);
			}

		    int selectedIndex = 0;
		    for(int i = 0; i < multiplayerModes.Length; ++i)
		    {
		        if (multiplayerModes[i] == multiplayerModeType)
		        {
		            selectedIndex = i;
		            break;
		        }
		    }
            // If the remembered battle mode is not offered, the other battle variant is tried. For
            // example, if Freeplay was last played but the online list has only Elimination, the
            // first call returns -1 and the second applies Elimination.
            if (ChangeMode(modeType, settings, hostProfile) < 0 && multiplayerModeType == MultiplayerModeType.Battle)
            {
                ChangeMode(modeType == ModeType.Freeplay ? ModeType.Elimination : ModeType.Freeplay, settings, hostProfile);
            }
		    argumentCommand.SelectedIndex = selectedIndex;
            settingsDescription.IsDirty = true;
		}

		private void ExitToSelectMode()
		{
			// When leaving needs confirmation, the match is cleared only if the player confirms,
			// and the returned request pops back to multiplayer mode selection. Otherwise the
			// match is cleared at once.
			if (versus.SessionManager.CurrentSession.ShouldPromptBeforeLeaving)
			{
				var confirmationMenu = new ConfirmationMenu( HostController, SoundPlayer, versus, settings, StringId.ConfirmDisconnectMatch, ( v ) =>
														  {
															  this.versus.ClearMatch();
															  return new GameStateChangeRequest( GameStateType.SelectMultiplayerMode, GameStateChangeType.Pop );
														  } );
				NavigateTo( confirmationMenu, GameStateChangeType.Push );
			}
			else
			{
				this.versus.ClearMatch();
				NavigateBack( GameStateType.SelectMultiplayerMode );
			}
		}

		private void ViewSettings( IController argument )
		{
		    var description = new OptionsMenu( Opener != null ? Opener : hostProfile, argument, platformOverlay, settings, SoundPlayer, OptionsMenu.OptionsMenuState.General, versus, true );
            NavigateTo(description, GameStateChangeType.Push );
		}

		private void InvitePlayers( IController obj )
		{
			if (this.versus.SessionManager.CurrentSession != null)
			{
				IPlayerProfile activeProfile = null;
				var players = this.versus.SessionManager.CurrentSession.Players;
				// Finds the first human player driven by the controller that invoked the command.
				// If none matches, the overlay gets a null profile.
				for (var i = 0; i < players.Count; ++i)
				{
					var player = players[i];
					if (player.PlayerType.IsHuman() && player.LocalController.Equals(obj))
					{
						activeProfile = player.Profile;
						break;
					}
				}

				this.platformOverlay.ShowInviteUX(obj, activeProfile, this.versus.SessionManager.CurrentSession);
			}
		}

		private void GiveSteamkey( IController controller )
		{
			NavigateTo( new GenerateKeyMenu( SoundPlayer, hostProfile, controller, ForegroundType, true ), GameStateChangeType.Push );
		}
	}
}
