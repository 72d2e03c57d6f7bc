using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// A lobby slot's avatar picker: the buttons step through the available avatars, and a commit
    /// succeeds only for an avatar the host has unlocked that no other player in the lobby holds.
    /// </summary>
    public sealed class AvatarSelector
    {
        private readonly IPlayerProfile hostProfile;
        private readonly IPlayer player;
        private readonly List<IPlayer> players;
        private readonly AvatarType[] avatarsAvailable;
        private readonly ISoundPlayer soundPlayer;
        private int selectedIndex;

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
            get { return this.avatarsAvailable[this.selectedIndex]; }
        }

        public void OnInput(ActionType inputType)
        {
            if (inputType.Matches(ActionType.MenuLeft))
            {
                this.selectedIndex = (this.selectedIndex + this.avatarsAvailable.Length - 1) % this.avatarsAvailable.Length;
                this.soundPlayer.Play(SoundEffect.MenuUp);
            }
            else if (inputType.Matches(ActionType.MenuRight))
            {
                this.selectedIndex = (this.selectedIndex + 1) % this.avatarsAvailable.Length;
                this.soundPlayer.Play(SoundEffect.MenuDown);
            }
        }

        /// <summary>
        /// Fails for a locked avatar, and for one that another player holds; that player is
        /// handed back. No modifier is chosen here, so selectedModifier is always -1.
        /// </summary>
        public bool CommitChanges(out IPlayer playerWithAvatar, out int selectedModifier)
        {
            selectedModifier = -1;
            playerWithAvatar = null;
            if (!this.hostProfile.UnlockableSettings.IsAvatarUnlocked(this.CurrentAvatar))
            {
                return false;
            }

            foreach (IPlayer other in this.players)
            {
                if (other != this.player && other.PlayerType != PlayerType.None && other.PlayerType != PlayerType.Closed && other.AvatarType == this.CurrentAvatar)
                {
                    playerWithAvatar = other;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Goes back to the player's own avatar.
        /// </summary>
        public void DiscardChanges()
        {
            this.selectedIndex = Math.Max(0, Array.IndexOf(this.avatarsAvailable, this.player.AvatarType));
        }
    }
}
