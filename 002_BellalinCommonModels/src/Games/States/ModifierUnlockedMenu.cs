using System.Collections.Generic;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Pop-up announcing a newly unlocked modifier; one is shown for each queued modifier.
    /// </summary>
    public sealed class ModifierUnlockedMenu : StoryUnlockedMenu
    {
        public static readonly Queue<ConfigurationModifier> PendingUnlockedModifiers = new Queue<ConfigurationModifier>();

        public ModifierUnlockedMenu(IPlayerProfile profile)
            : base(GameStateType.ModifierUnlockedMenu, profile)
        {
        }

        public ConfigurationModifier Modifier { get; private set; }

        public StringId Description { get; private set; }

        public static bool CanUnlockModifier(IVersus versus)
        {
            return PendingUnlockedModifiers.Count > 0;
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            // Entering takes one pending modifier; check CanUnlockModifier first.
            Modifier = PendingUnlockedModifiers.Dequeue();
            Description = StringId.NewModifierUnlocked;
        }
    }
}
