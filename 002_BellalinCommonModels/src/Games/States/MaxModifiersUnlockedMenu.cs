/*
 * Shows a notification that maximum modifiers are available. Each entry consumes one item from a
 * static queue shared by all instances. CanUnlockMaxModifiers reports whether an item is waiting,
 * and Enter must only follow a true result.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class MaxModifiersUnlockedMenu : StoryUnlockedMenu
    {
        public StringId Title { get; set; }
        public StringId Description { get; set; }

        public static readonly Queue<bool> PendingPopups = new Queue<bool>();

        public static bool CanUnlockMaxModifiers(IVersus versus)
        {
            // The versus argument is not consulted; only the queue count decides.
            return PendingPopups.Count > 0;
        }

        public override bool IsGui
        {
            get { return true; }
        }

        public MaxModifiersUnlockedMenu(IPlayerProfile profile) :
            base(GameStateType.MaxModifiersUnlockedMenu, profile)
        {
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            // Queue<T>.Dequeue throws on an empty queue, so one queued item is spent per display.
            PendingPopups.Dequeue();
            Description = StringId.MaxModifiersAvailable;
        }
    }
}
