using System.Collections.Generic;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Pop-up announcing a newly unlocked avatar; one is shown for each queued avatar.
    /// </summary>
    public sealed class AvatarUnlockedMenu : StoryUnlockedMenu
    {
        public static readonly Queue<AvatarType> PendingUnlockedAvatars = new Queue<AvatarType>();

        public AvatarUnlockedMenu(IPlayerProfile profile)
            : base(GameStateType.AvatarUnlockedMenu, profile)
        {
        }

        public AvatarType Avatar { get; private set; }

        public StringId Description { get; private set; }

        public static bool CanUnlockAvatar(IVersus versus)
        {
            return PendingUnlockedAvatars.Count > 0;
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            // Entering takes one pending avatar; check CanUnlockAvatar first.
            Avatar = PendingUnlockedAvatars.Dequeue();
            Description = StringId.NewAvatarUnlocked;
        }
    }
}
