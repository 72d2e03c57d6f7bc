using System;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// The avatar hops on the level it just cleared; the level shows as cleared once the hop has
    /// played. Then it moves on to the next level and starts it when asked to.
    /// </summary>
    public class Hopping : IOverworldState
    {
        private const float TimeToHop = 0.4f;
        private const float HopHeight = 0.3f;

        private readonly OverworldAvatar avatar;
        private readonly Overworld overworld;
        private readonly bool automaticallyStartNextMatch;
        private readonly Level level;
        private ISoundPlayer soundPlayer;
        private float timeElapsed;

        public Hopping(OverworldAvatar avatar, Overworld overworld, bool automaticallyStartNextMatch, ISoundPlayer soundPlayer)
        {
            this.avatar = avatar;
            this.overworld = overworld;
            this.automaticallyStartNextMatch = automaticallyStartNextMatch;
            this.soundPlayer = soundPlayer;
            this.level = overworld.SelectedLevel;
            // This is set in the constructor rather than in Enter, so the level shows as uncleared
            // from the moment this state exists. The level is fixed to the one selected now, even
            // if the selection changes later.
            this.level.IsPendingHop = true;
        }

        public OverworldState Id
        {
            get { return OverworldState.Hopping; }
        }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            // Enter plays a sound through this player, so Enter must not run after GCFlush.
            this.soundPlayer = null;
        }

        public void Enter()
        {
            this.IsComplete = false;
            this.timeElapsed = 0;
            this.soundPlayer.Play(SoundEffect.LevelUp);
        }

        public void Update(ref float elapsedTime)
        {
            if (this.IsComplete)
            {
                return;
            }

            // The clamp keeps factor at 1 or below, so the offset never goes negative and the last
            // frame lands exactly on TimeToHop.
            this.timeElapsed = Math.Min(TimeToHop, this.timeElapsed + elapsedTime);
            float factor = this.timeElapsed / TimeToHop;
            // This is a parabola that peaks at HopHeight halfway through: at 0.2 s the factor is
            // 0.5 and the offset is 0.3 × 4 × 0.25 = 0.3.
            this.avatar.AvatarYOffset = HopHeight * 4 * factor * (1 - factor);

            if (this.timeElapsed >= TimeToHop)
            {
                this.avatar.AvatarYOffset = 0;
                this.level.IsPendingHop = false;
                this.IsComplete = true;
                this.overworld.AutomaticallyMoveToNextLevel(this.automaticallyStartNextMatch);
            }

            // The whole frame is consumed, including any time left after the hop ends.
            elapsedTime = 0;
        }

        public void Refresh()
        {
        }
    }
}
