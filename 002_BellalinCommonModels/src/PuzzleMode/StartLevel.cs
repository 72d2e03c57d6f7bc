/*
 * An overworld state that launches the selected level. Constructing it already sets
 * Overworld.StartLevelScheduled, so the schedule is visible as soon as the state is created. When
 * the state runs, Enter turns level highlighting off and calls Overworld.StartLevel; Update and
 * Refresh do nothing.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.States;
namespace Bellalin.Common.Models.PuzzleMode
{
    public class StartLevel : IOverworldState
    {
        private Overworld overworld;
        public StartLevel(Overworld overworld)
        {
            this.overworld = overworld;
            this.overworld.StartLevelScheduled = true;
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
                return OverworldState.StartLevel;
            }
        }
        public void GCFlush() { }
        public void Enter()
        {
            this.overworld.ShouldHighlightLevel = false;
            this.overworld.StartLevel();
        }
        public void Update(ref float elapsedTime)
        {
        }
        public void Refresh()
        {
        }
    }
}
