using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// A lobby player's avatar choice: the direction buttons step through the available avatars,
    /// and the choice is kept only when the host has unlocked that avatar and no other player in
    /// the lobby has it.
    /// </summary>
    public class AvatarSelector
    {
        private readonly IPlayerProfile hostProfile;
        private readonly IPlayer player;
        private readonly List<IPlayer> players;
        private readonly AvatarType[] avatarsAvailable;
        private readonly ISoundPlayer soundPlayer;
        private int index;

        public AvatarSelector(IPlayerProfile hostProfile, IPlayer player, List<IPlayer> players, AvatarType[] avatarsAvailable, ISoundPlayer soundPlayer)
        {
            this.hostProfile = hostProfile;
            this.player = player;
            this.players = players;
            this.avatarsAvailable = avatarsAvailable;
            this.soundPlayer = soundPlayer;
            this.DiscardChanges();
        }

        public AvatarType CurrentAvatar
        {
            get { return this.avatarsAvailable[this.index]; }
        }

        public bool IsCurrentAvatarUnlocked
        {
            get { return this.hostProfile.UnlockableSettings.IsAvatarUnlocked(this.CurrentAvatar); }
        }

        public void OnInput(ActionType inputType)
        {
            if (inputType.Matches(ActionType.MenuLeft) || inputType.Matches(ActionType.MenuUp))
            {
                this.index = (this.index - 1 + this.avatarsAvailable.Length) % this.avatarsAvailable.Length;
                this.soundPlayer.Play(SoundEffect.ChangePlayer);
            }
            else if (inputType.Matches(ActionType.MenuRight) || inputType.Matches(ActionType.MenuDown))
            {
                this.index = (this.index + 1) % this.avatarsAvailable.Length;
                this.soundPlayer.Play(SoundEffect.ChangePlayerDown);
            }
        }

        /// <summary>
        /// Keeps the choice when it can be taken. Otherwise it names the player who has the avatar
        /// already, or null when the avatar is locked. No modifier comes with an avatar, so
        /// selectedModifier is -1.
        /// </summary>
        public bool CommitChanges(out IPlayer playerWithAvatar, out int selectedModifier)
        {
            selectedModifier = -1;
            playerWithAvatar = null;
            if (!this.IsCurrentAvatarUnlocked)
            {
                return false;
            }

            for (int i = 0; i < this.players.Count; i++)
            {
                IPlayer other = this.players[i];
                if (other != this.player && other.PlayerTypeForDisplay.IsHumanOrRobot() && other.AvatarType == this.CurrentAvatar)
                {
                    playerWithAvatar = other;
                    return false;
                }
            }

            return true;
        }

        public void DiscardChanges()
        {
            this.index = Math.Max(0, Array.IndexOf(this.avatarsAvailable, this.player.AvatarType));
        }
    }
}
