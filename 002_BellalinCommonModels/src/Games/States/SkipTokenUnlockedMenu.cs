/*
 * Shows a notification that a new skip token is available. A static queue shared by all instances
 * holds pending tokens, and each entry removes one. CanUnlockToken reports whether any token is
 * waiting, and Enter must only follow a true result.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class SkipTokenUnlockedMenu : StoryUnlockedMenu
    {
        /// <summary>
        /// The queued integer values are removed but not read here.
        /// </summary>
        public static readonly Queue<int> PendingSkipTokens = new Queue<int>();

        public StringId Description { get; protected set; }

        public SkipTokenUnlockedMenu(IPlayerProfile profile)
            : base(GameStateType.SkipTokenUnlockedMenu, profile)
        {
        }

        public static bool CanUnlockToken(IVersus versus)
        {
            // The versus argument is not consulted; only the queue count decides.
            return PendingSkipTokens.Count > 0;
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            // Dequeue throws on an empty queue, so entering without a pending token fails.
            PendingSkipTokens.Dequeue();
            Description = StringId.NewSkipTokenAvailable;
        }
    }
}
