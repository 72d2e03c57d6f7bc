/*
 * Overworld state that plays the cannot-change-level sound, nudges the avatar a short way toward
 * the given column and row and back, then reports itself complete. Enter resets the timer and pass
 * counter; each Update moves timeRemaining down on the outward pass and up on the return pass and
 * sets the avatar's offsets from it.
 */
using System;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode
{
    internal class Bumping : IOverworldState
    {
        private const float TimeToRun = 0.1f;
        private const float Offset = 0.2f;

        private readonly OverworldAvatar avatar;
        private readonly int col;
        private readonly int row;
        private float timeRemaining;
        private int pingPong;
        private ISoundPlayer soundPlayer;

        public Bumping(OverworldAvatar avatar, int col, int row, ISoundPlayer soundPlayer)
        {
            this.soundPlayer = soundPlayer;
            this.avatar = avatar;
            this.col = col;
            this.row = row;
        }

        public OverworldState Id
        {
            get { return OverworldState.Bumping; }
        }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }
        /// <summary>
        /// Drops the sound player reference; Enter plays through it.
        /// </summary>
        public void GCFlush()
        {
            soundPlayer = null;
        }
        public void Enter()
        {
            soundPlayer.Play(SoundEffect.CannotChangeLevel);
            IsComplete = false;
            timeRemaining = TimeToRun;
            pingPong = 1;
        }

        public void Update(ref float elapsedTime)
        {
            if (IsComplete)
            {
                return;
            }

            // pingPong 1 counts timeRemaining down from 0.1 to 0, pingPong 0 counts it back up:
            // with 0.05 s frames the factor runs 0.5, 1, 0.5, 0, completing on the fourth Update.
            float addend = (pingPong % 2 == 1) ? elapsedTime : -elapsedTime;
            timeRemaining = Math.Min(TimeToRun, Math.Max(0, timeRemaining - addend));

            float factor = 1 - timeRemaining / TimeToRun;
            avatar.AvatarXOffset = col * Offset * factor;
            // Row is negated for Y; at full factor the offset is 0.2 per unit of col or row.
            avatar.AvatarYOffset = -row * Offset * factor;

            if ((timeRemaining <= 0) || (timeRemaining >= TimeToRun))
            {
                if (pingPong > 0)
                {
                    --pingPong;
                }
                else
                {
                    IsComplete = true;
                }
            }

            // The whole frame time is consumed, so the caller gets zero back.
            elapsedTime = 0;
        }

        public void Refresh() { }
    }
}
