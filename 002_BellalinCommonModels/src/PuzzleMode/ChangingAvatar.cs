/*
 * An overworld state that switches the selected world, then waits for an outside Refresh call
 * before it counts as finished. Enter logs the current world, clears IsComplete, turns level
 * highlighting off and asks the Overworld to change world in the direction given by isAdvancing.
 * Update does nothing, so the state stays incomplete until Refresh runs.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.PuzzleMode
{
    public class ChangingAvatar : IOverworldState
    {
        private Overworld overworld;
        private OverworldAvatar avatar;
        private AvatarType? targetAvatar;
        private Vector2 targetPosition;
        private bool isAdvancing;
        public ChangingAvatar(Overworld overworld, OverworldAvatar avatar, AvatarType? target, Vector2 targetPosition, bool isAdvancing)
        {
            this.overworld = overworld;
            this.avatar = avatar;
            this.targetAvatar = target;
            this.targetPosition = targetPosition;
            this.isAdvancing = isAdvancing;
        }
        public bool IsComplete
        {
            get;
            set;
        }
        public bool SkipFlush
        {
            get;
            set;
        }
        public OverworldState Id
        {
            get
            {
                return OverworldState.ChangingAvatar;
            }
        }
        public void GCFlush() { }
        public void Enter()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Overworld, "Changing avatar. " +
                "Current world: {0}, is advancing: {1}", this.overworld.SelectedWorldIndex, this.isAdvancing);
            // Cleared on entry so that completion always depends on a Refresh that comes after
            // this Enter.
            this.IsComplete = false;
            this.overworld.ShouldHighlightLevel = false;
            this.overworld.ChangeWorld(this.isAdvancing);
        }
        public void Update(ref float elapsedTime)
        {
        }
        public void Refresh()
        {
            // Refresh is the only path to completion here, and it also makes the player's avatar
            // the one the overworld treats as actively moving.
            this.overworld.ActivelyMovingAvatar = this.overworld.PlayerAvatar;
            this.IsComplete = true;
        }
    }
}
