/*
 * Shows the current session's human players as a menu with one row per possible player slot, plus
 * an invite row just after the last player when invites are allowed. UpdatePlayers copies the
 * session's human players into the players array on entry, and on each update while a session
 * exists. It packs them from slot 0, records the host's slot and nulls the remaining slots. Each
 * row's label, arguments, enabled state and action are lambdas over that array, so they always
 * read the latest packed roster. Choosing a player pushes a PlayerSettingsMenu, and choosing the
 * invite row opens the platform invite UI.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
namespace Bellalin.Common.Models.Games.States
{
    public sealed class PlayerListMenu : VersusMenuGameStateBase
    {
        private readonly IPlatformOverlay platformOverlay;
        private readonly ISettings settings;
        private readonly IVersus versus;
        /// <summary>
        /// Human players packed from index 0, with null entries from enabledPlayersLength onward.
        /// The array is sized to MaxPlayers, so the session is expected to hold at most that many
        /// humans.
        /// </summary>
        private IPlayer[] players;
        /// <summary>
        /// One description per row, filled by GetOptions and kept so that UpdatePlayers can call
        /// CheckDirty on each of them after the roster changes.
        /// </summary>
        private DynamicStringDescription[] descriptions;
        private int hostSlot;
        /// <summary>
        /// Count of packed human players, which is also the index of the invite row when invites
        /// are enabled.
        /// </summary>
        private int enabledPlayersLength;
        public PlayerListMenu(IController hostController, IPlatformOverlay platformOverlay, ISoundPlayer soundPlayer, IVersus versus, ISettings settings): base(GameStateType.PlayerListMenu, hostController, settings, soundPlayer, versus, StringId.PlayerList)
        {
            this.platformOverlay = platformOverlay;
            this.settings = settings;
            this.versus = versus;
            // Both arrays get one entry per possible player, so the menu has MaxPlayers rows
            // whether or not they are filled.
            int maxPlayers = settings.MatchPlayerSettings.MaxPlayers;
            this.players = new IPlayer[maxPlayers];
            this.descriptions = new DynamicStringDescription[maxPlayers];
        }
        protected override StringId BackStringId
        {
            get
            {
                return StringId.BackKeyPrompt;
            }
        }
        public override void Enter(IGameState previousGameState)
        {
            // Fills the roster before the base entry runs. The false flag skips selection tracking
            // and the CheckDirty pass. UpdatePlayers reads CurrentSession without a null check, so
            // entry expects a session to exist.
            this.UpdatePlayers(false);
            base.Enter(previousGameState);
        }
        public override void OnUpdate(ref float elapsedTime)
        {
            // Without a session there is no roster to read, so the rows keep their last contents.
            if (this.versus.SessionManager.CurrentSession != null)
            {
                this.UpdatePlayers(true);
            }
            base.OnUpdate(ref elapsedTime);
        }
        protected override ICommand[] GetOptions()
        {
            List<ICommand> commands = new List<ICommand>();
            for (int i = 0; i < this.players.Length; i++)
            {
                // Copies the loop index because a C# for-loop variable is shared across
                // iterations; lambdas that captured i would all see players.Length.
                int slot = i;
                DynamicStringDescription description = new DynamicStringDescription((() =>
                {
                    return this.GetNameFormat(slot);
                }), ((object[] previousObjs) =>
                {
                    return this.GetNameFormatArgs(slot, previousObjs);
                }), true);
                this.descriptions[slot] = description;
                commands.Add(new ControllerCommand(description, ((IController controller) =>
                {
                    GoToPlayer(slot, controller);
                }), ((IController controller) =>
                {
                    return GetStateForPlayerSlot(slot);
                })) { Icon = IconId.DrillDown });
            }
            return commands.ToArray();
        }
        /// <summary>
        /// A human row uses HostFormat on the host slot, GuestName when GuestId is above zero and
        /// PlayerName otherwise. The first empty slot becomes InvitePlayers when invites are
        /// allowed, and all other slots are Empty. For example, with two players and invites on,
        /// slot 2 shows the invite row and slots 3 onward stay blank.
        /// </summary>
        private StringId GetNameFormat(int slot)
        {
            if (this.players[slot] != null && this.players[slot].PlayerTypeForDisplay.IsHuman())
            {
                bool isHost = slot == this.hostSlot;
                IPlayer player = this.players[slot];
                if (!isHost)
                {
                    if (player.Profile.GuestId > 0)
                    {
                        return StringId.GuestName;
                    }
                    else
                    {
                        return StringId.PlayerName;
                    }
                }
                else
                {
                    return StringId.HostFormat;
                }
            }
            else if (slot == this.enabledPlayersLength && IsInvitePlayersEnabled())
            {
                return StringId.InvitePlayers;
            }
            return StringId.Empty;
        }
        /// <summary>
        /// Returns a two-element array of name and guest id only when it differs from previousArgs,
        /// and null when nothing changed. A human row creates the array if it is missing or too
        /// short. A row that lost its player clears the stored values to null once, then returns
        /// null on later calls.
        /// </summary>
        private object[] GetNameFormatArgs(int slot, object[] previousArgs)
        {
            if (this.players[slot] != null && this.players[slot].PlayerTypeForDisplay.IsHuman())
            {
                IPlayer player = this.players[slot];
                bool firstTime = false;
                if (previousArgs == null || previousArgs.Length < 2)
                {
                    firstTime = true;
                    previousArgs = new object[2];
                }
                if (firstTime || (string)previousArgs[0] != player.Name || (uint)previousArgs[1] != player.Profile.GuestId)
                {
                    previousArgs[0] = player.Name;
                    previousArgs[1] = player.Profile.GuestId;
                    return previousArgs;
                }
            }
            else if (previousArgs != null && previousArgs.Length == 2)
            {
                if (previousArgs[0] != null || previousArgs[1] != null)
                {
                    previousArgs[0] = null;
                    previousArgs[1] = null;
                    return previousArgs;
                }
            }
            return null;
        }
        /// <summary>
        /// A player row is enabled only when PlayerSettingsMenu would offer it at least one
        /// command. The invite row uses the same test as its label, and empty rows are disabled.
        /// </summary>
        private CommandState GetStateForPlayerSlot(int slot)
        {
            if (this.players[slot] != null && this.players[slot].PlayerTypeForDisplay.IsHuman())
            {
                IPlayer player = this.players[slot];
                bool hasOptions = PlayerSettingsMenu.HasOptionsForPlayer(this.platformOverlay, this.versus.SessionManager.CurrentSession, player, this.settings);
                if (hasOptions)
                {
                    return CommandState.Enabled;
                }
                else
                {
                    return CommandState.Disabled;
                }
            }
            else if (slot == this.enabledPlayersLength && IsInvitePlayersEnabled())
            {
                return CommandState.Enabled;
            }
            return CommandState.Disabled;
        }
        /// <summary>
        /// Shared by the label, state, action and selection logic so that all four agree about the
        /// invite row. Like UpdatePlayers, it reads CurrentSession without a null check.
        /// </summary>
        private bool IsInvitePlayersEnabled()
        {
            return this.enabledPlayersLength != this.players.Length && !this.versus.SessionManager.CurrentSession.IsLocal && this.platformOverlay != null
                && this.settings.GameServiceSettings.AllowPlayerInvites && this.versus.SessionManager.CurrentSession.Host.Profile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked;
        }
        private void InvitePlayers(IController controller)
        {
            IPlayerProfile profile = null;
            // The inviter is the human player holding the pressing controller. If no player
            // matches, profile stays null and is passed on as null.
            for (int i = 0; i < this.players.Length; i++)
            {
                if (this.players[i] != null && this.players[i].PlayerType.IsHuman() && this.players[i].LocalController.Equals(controller))
                {
                    profile = this.players[i].Profile;
                    break;
                }
            }
            this.platformOverlay.ShowInviteUX(controller, profile, this.versus.SessionManager.CurrentSession);
        }
        private void GoToPlayer(int slot, IController controller)
        {
            // Any non-null entry is a human player, because UpdatePlayers stores only humans.
            if (this.players[slot] != null)
            {
                IPlayer player = this.players[slot];
                PlayerSettingsMenu nextState = new PlayerSettingsMenu(this.HostController, this.platformOverlay, this.SoundPlayer, this.versus, this.settings, player);
                this.NavigateTo(nextState, GameStateChangeType.Push);
            }
            else if (slot == this.enabledPlayersLength && IsInvitePlayersEnabled())
            {
                InvitePlayers(controller);
            }
        }
        /// <summary>
        /// Rebuilds the packed roster from the session and adjusts the selected row so it still
        /// lands on a player or the invite row.
        /// </summary>
        private void UpdatePlayers(bool updateOptions)
        {
            this.hostSlot = 0;
            int optionIndex = base.SelectedOptionsIndex;
            PlayerId togglePlayerId = PlayerId.Empty;
            int lastLength = this.enabledPlayersLength;
            // Remembers the selected player's id only while the selection is on a player row, so
            // the selection can follow that player if their slot shifts.
            if (updateOptions && optionIndex >= 0 && optionIndex < this.enabledPlayersLength)
            {
                togglePlayerId = this.players[optionIndex].Profile.PlayerId;
            }
            PlayerId sessionHostPlayerId = this.versus.SessionManager.CurrentSession.Host.Profile.PlayerId;
            int iNext = 0;
            foreach (var player in this.versus.SessionManager.CurrentSession.Players)
            {
                if (player.PlayerTypeForDisplay.IsHuman())
                {
                    this.players[iNext] = player;
                    if (player.Profile.PlayerId == sessionHostPlayerId)
                    {
                        this.hostSlot = iNext;
                    }
                    // For example, with A, B and C listed and B selected at index 1: if A leaves,
                    // B packs to 0 and the selection moves to 0.
                    if (updateOptions && togglePlayerId != PlayerId.Empty && player.Profile.PlayerId == togglePlayerId && optionIndex != iNext)
                    {
                        base.SelectedOptionsIndex = iNext;
                    }
                    ++iNext;
                }
            }
            this.enabledPlayersLength = iNext;
            // Trace: with three players before and two after, a selection of 3 becomes 3 + 1 = 4,
            // and the clamp below sets it to 2. If invites are off, the next step then moves it to
            // 1.
            if (optionIndex >= lastLength && lastLength != this.enabledPlayersLength)
            {
                // Needed if a player is disconnected.
                base.SelectedOptionsIndex = base.SelectedOptionsIndex + (lastLength - this.enabledPlayersLength);
            }
            // The highest valid row index is enabledPlayersLength, which is the invite row's
            // index.
            if (base.SelectedOptionsIndex > this.enabledPlayersLength)
            {
                base.SelectedOptionsIndex = this.enabledPlayersLength;
            }
            // Peel off the invite option if invites are disabled and we selected it
            if (base.SelectedOptionsIndex == this.enabledPlayersLength && !IsInvitePlayersEnabled())
            {
                // Math.Max keeps the index at 0 when there are no players.
                base.SelectedOptionsIndex = Math.Max(0, base.SelectedOptionsIndex - 1);
            }
            // Nulls slots left over from departed players, so every row lambda treats them as
            // empty.
            while (iNext < this.players.Length)
            {
                this.players[iNext] = null;
                ++iNext;
            }
            if (updateOptions)
            {
                // Runs only on per-update refreshes, letting each row's description re-check its
                // label and arguments against the refreshed roster.
                for (int i = 0; i < this.descriptions.Length; i++)
                {
                    this.descriptions[i].CheckDirty();
                }
            }
        }
    }
}
