/*
 * Moves the overworld's current level toward a target level, or resets it when the target is 99,
 * and can then switch world. Enter works out the direction and calls Overworld.ChangeLevel. When a
 * boss-battle level is involved, it also queues a MakingSpace state on every non-player avatar
 * assigned to that level, so those bosses slide aside or back. Refresh checks whether CurrentLevel
 * has reached the target. If it has not, Refresh runs Enter again; once it has, Refresh performs
 * the requested world move and marks the state complete.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
namespace Bellalin.Common.Models.PuzzleMode
{
    public class ChangingLevel : IOverworldState
    {
        private Overworld overworld;
        private int targetLevel;
        private bool moveToNextWorld;
        private bool moveToPreviousWorld;
        private int targetWorld;
        public ChangingLevel(Overworld overworld, int targetLevel, bool moveToNextWorld, bool moveToPreviousWorld, int targetWorld)
        {
            this.overworld = overworld;
            this.targetLevel = targetLevel;
            this.moveToNextWorld = moveToNextWorld;
            this.moveToPreviousWorld = moveToPreviousWorld;
            this.targetWorld = targetWorld;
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
                return OverworldState.ChangingLevel;
            }
        }
        public void GCFlush() { }
        public void Enter()
        {
            // The value 99 is taken as a reset request rather than a level index, and a reset
            // never counts as advancing.
            bool shouldReset = this.targetLevel == 99;
            // Any target above the current level advances, while equal or lower targets pass
            // false, e.g. current 3 and target 1 gives shouldAdvance false.
            bool shouldAdvance = !shouldReset && this.targetLevel > this.overworld.CurrentLevel;


            Trace.Log(TraceLevel.Info, TraceComponent.Overworld, "Changing level. " +
                "Current level: {0}, shouldAdvance: {1}", this.overworld.CurrentLevel, shouldAdvance);

            this.overworld.ShouldHighlightLevel = true;
            this.overworld.ChangeLevel(shouldAdvance, shouldReset);

            // CurrentLevel is read after ChangeLevel, so the checks below use whatever level the
            // overworld holds after this step.
            if (shouldAdvance)
            {
                if (this.overworld.SelectedWorld.Levels[overworld.CurrentLevel].LevelType == LevelType.BossBattle)
                {
                    // Counted once, so every MakingSpace queued for this level lays out the same
                    // number of bosses.
                    int numberOfAvatarsAtLevel = MakingSpace.GetNumberOfBossAvatarsAtLevelIndex(this.overworld.Avatars, this.overworld.CurrentLevel);
                    for (int index = 0; index < this.overworld.Avatars.Count; index++)
                    {
                        if (!this.overworld.Avatars[index].IsPlayer == true && this.overworld.Avatars[index].BossLevelIndex == overworld.CurrentLevel)
                        {
                            OverworldAvatar avatar = this.overworld.Avatars[index];
                            // The level's settings are cast to BossBattleSettings to read the
                            // orientation; a BossBattle level whose settings are of another type
                            // throws InvalidCastException here.
                            avatar.Enqueue(new MakingSpace(avatar, numberOfAvatarsAtLevel,
                                ((BossBattleSettings)this.overworld.SelectedWorld.LevelSpecificMatchModeSettings[this.overworld.Avatars[index].BossLevelIndex]).BossOrientation));
                        }
                    }
                }
            }
            else if (this.overworld.CurrentLevel + 1 < this.overworld.SelectedWorld.Levels.Length && this.overworld.SelectedWorld.Levels[overworld.CurrentLevel + 1].LevelType == LevelType.BossBattle)
            {
                // When not advancing, the level just ahead is checked instead, and the bounds test
                // above keeps CurrentLevel + 1 inside Levels. Its bosses get a reversed
                // MakingSpace, which sends them back to their start slots.
                int numberOfAvatarsAtLevel = MakingSpace.GetNumberOfBossAvatarsAtLevelIndex(this.overworld.Avatars, this.overworld.CurrentLevel + 1);
                for (int index = 0; index < this.overworld.Avatars.Count; index++)
                {
                    if (!this.overworld.Avatars[index].IsPlayer == true && this.overworld.Avatars[index].BossLevelIndex == overworld.CurrentLevel + 1)
                    {
                        OverworldAvatar avatar = this.overworld.Avatars[index];
                        avatar.Enqueue(new MakingSpace(avatar, numberOfAvatarsAtLevel,
                            ((BossBattleSettings)this.overworld.SelectedWorld.LevelSpecificMatchModeSettings[this.overworld.Avatars[index].BossLevelIndex]).BossOrientation, true));
                    }
                }
            }
        }
        public void Refresh()
        {
            // Completion needs CurrentLevel to equal targetLevel exactly. Until then each Refresh
            // calls Enter again, so a move from level 2 to 5 issues ChangeLevel(true, false) on
            // each pass until CurrentLevel reads 5.
            this.IsComplete = this.targetLevel == this.overworld.CurrentLevel;

            if (!this.IsComplete)
            {
                this.Enter();
                return;
            }

            // Once the level change is complete, follow it up with the world change
            this.ChangeWorld();
        }
        public void Update(ref float elapsedTime)
        {
        }
        /// <summary>
        /// The next-world move takes precedence if both flags are set; with neither set, only
        /// IsComplete changes.
        /// </summary>
        private void ChangeWorld()
        {
            if (this.moveToNextWorld)
            {
                this.overworld.MoveToNextWorld(this.targetWorld);
            }
            else if (this.moveToPreviousWorld)
            {
                this.overworld.MoveToPreviousWorld(this.targetWorld);
            }
            this.IsComplete = true;
        }
    }
}
