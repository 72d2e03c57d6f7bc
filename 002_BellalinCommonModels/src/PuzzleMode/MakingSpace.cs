/*
 * Slides a boss avatar on the overworld between its resting slot and a spot that clears room, in a
 * direction set by the level's BossOrientation. Static helpers compute the resting slot
 * (GetStartPositionFor), the cleared spot (GetTargetPositionFor) and how many bosses share a
 * level. Enter fixes a straight-line motion from the avatar's current X/Y offsets to one of those
 * two positions, chosen by isReversed. Update then steps the avatar toward that position each
 * frame until it arrives.
 */
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Utilities;
namespace Bellalin.Common.Models.PuzzleMode
{
    public class MakingSpace : IOverworldState
    {
        private OverworldAvatar avatar;
        private Vector2 startPosition;
        private Vector2 targetPosition;
        /// <summary>
        /// Holds the whole displacement from start to target, not a per-second rate; Update scales
        /// it by the elapsed time and by 8.
        /// </summary>
        private Vector2 velocity;
        private int numberOfBosses;
        private BossOrientation bossOrientation;
        /// <summary>
        /// When false, the avatar moves out to the cleared spot; when true, it moves back to its
        /// start slot.
        /// </summary>
        private bool isReversed;
        public MakingSpace(OverworldAvatar avatar, int numberOfBosses, BossOrientation bossOrientation) : this(avatar, numberOfBosses, bossOrientation, false)
        {
        }
        public MakingSpace(OverworldAvatar avatar, int numberOfBosses, BossOrientation bossOrientation, bool isReversed)
        {
            this.avatar = avatar;
            this.numberOfBosses = numberOfBosses;
            this.bossOrientation = bossOrientation;
            this.isReversed = isReversed;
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
                return OverworldState.MakingSpace;
            }
        }
        /// <summary>
        /// Layouts exist only for two or three bosses, and any other count returns (0, 0). With two
        /// bosses, TransitioningRight puts offset 0 at x -0.3 and offset 1 at x 0.3, and every
        /// other orientation mirrors that. With three, offset 0 sits at the origin and the other
        /// two sit at x ±0.25, y 0.30, swapping sides for TransitioningRight.
        /// </summary>
        public static Vector2 GetStartPositionFor(OverworldAvatar avatar, int numberOfBosses, BossOrientation bossOrientation)
        {
            float x = 0.0f;
            float y = 0.0f;

            // The avatar handles Z.
            switch (numberOfBosses)
            {
                case 2:
                {
                    if (bossOrientation == BossOrientation.TransitioningRight)
                    {
                        x = 0.3f + ((avatar.BossOffset - 1) * 0.6f);
                    }
                    else
                    {
                        x = 0.3f - (avatar.BossOffset * 0.6f);
                    }

                    y = 0.0f;
                    break;
                }
                case 3:
                {
                    if (avatar.BossOffset == 0)
                    {
                        x = 0.0f;
                        y = 0.0f;
                    }
                    else if ((avatar.BossOffset == 2 && bossOrientation != BossOrientation.TransitioningRight) || (avatar.BossOffset == 1 && bossOrientation == BossOrientation.TransitioningRight))
                    {
                        x = 0.25f;
                        y = 0.30f;
                    }
                    else
                    {
                        x = -0.25f;
                        y = 0.30f;
                    }

                    break;
                }
            }

            return new Vector2(x, y);
        }
        /// <summary>
        /// Counts the non-player avatars whose BossLevelIndex matches; an empty list gives 0.
        /// </summary>
        public static int GetNumberOfBossAvatarsAtLevelIndex(System.Collections.Generic.List<OverworldAvatar> avatars, int levelIndex)
        {
            int result = 0;
            for (int i = 0; i < avatars.Count; i++)
            {
                if (!avatars[i].IsPlayer && avatars[i].BossLevelIndex == levelIndex)
                {
                    ++result;
                }
            }

            return result;
        }
        /// <summary>
        /// Direction is -1 for TransitioningLeft or TransitioningDown and +1 otherwise, and the two
        /// horizontal orientations spread bosses along x while the others spread them along y. For
        /// example, two bosses moving left put offset 0 at (0, -0.5) and offset 1 at (-0.6, 0).
        /// Three bosses moving right put offsets 0, 1 and 2 at (-0.15, -0.4), (0.6, 0) and (-0.15,
        /// 0.4). Counts other than 1 to 3 return (0, 0).
        /// </summary>
        public static Vector2 GetTargetPositionFor(OverworldAvatar avatar, int numberOfBosses, BossOrientation bossOrientation)
        {
            bool isHorizontal = bossOrientation == BossOrientation.TransitioningLeft || bossOrientation == BossOrientation.TransitioningRight;
            int direction = bossOrientation == BossOrientation.TransitioningLeft || bossOrientation == BossOrientation.TransitioningDown ? -1 : 1;

            float x = 0.0f;
            float y = 0.0f;

            // The avatar handles Z.
            switch (numberOfBosses)
            {
                case 1:
                {
                    if (isHorizontal)
                    {
                        x = 0.6f * direction;
                        y = 0.0f;
                    }
                    else
                    {
                        x = 0.0f;
                        y = 0.5f * direction;
                    }
                    break;
                }
                case 2:
                {
                    if (isHorizontal)
                    {
                        x = direction * 0.6f * avatar.BossOffset;
                        y = 0.5f * (avatar.BossOffset - 1);
                    }
                    else
                    {
                        x = -0.6f * (avatar.BossOffset - 1);
                        y = direction * 0.5f * avatar.BossOffset;
                    }
                    break;
                }
                case 3:
                {
                    if (isHorizontal)
                    {
                        x = direction * (((avatar.BossOffset % 2) * 0.75f) - 0.15f);
                        y = (avatar.BossOffset - 1) * 0.40f;
                    }
                    else
                    {
                        x = (avatar.BossOffset - 1) * 0.40f;
                        y = direction * (((avatar.BossOffset % 2) * 0.75f) - 0.25f);
                    }

                    break;
                }
            }

            return new Vector2(x, y);
        }
        public void GCFlush() { }
        public void Enter()
        {
            // The computed slot is used only as the destination of a reversed move. The motion
            // always starts from the avatar's current offsets, so a slide that is restarted
            // continues from wherever the avatar is now.
            Vector2 startPosition = GetStartPositionFor(this.avatar, this.numberOfBosses, this.bossOrientation);
            this.startPosition = new Vector2(this.avatar.AvatarXOffset, this.avatar.AvatarYOffset);

            if (!this.isReversed)
            {
                this.targetPosition = GetTargetPositionFor(this.avatar, this.numberOfBosses, this.bossOrientation);
            }
            else
            {
                this.targetPosition = startPosition;
            }

            // If the avatar is already at its destination, the velocity is zero and the first
            // Update snaps it there and completes the state.
            this.velocity = this.targetPosition - this.startPosition;
        }
        public void Refresh()
        {
            // Recomputes the destination, start and velocity from the avatar's present offsets and
            // BossOffset.
            this.Enter();
        }
        public void Update(ref float elapsedTime)
        {
            Vector2 position = new Vector2(this.avatar.AvatarXOffset, this.avatar.AvatarYOffset);
            // Because velocity is the full displacement, each move takes about 1/8 second whatever
            // the distance. For example, a 0.6 shift steps 0.08 per 1/60 s frame and arrives in
            // about 8 frames.
            Vector2 velocity = this.velocity * elapsedTime * 8.0f;
            Vector2 position2 = this.targetPosition;

            // When the next step would reach or pass the target, the avatar snaps exactly onto it
            // and the state completes instead of overshooting.
            if (velocity.Length < (this.targetPosition - position).Length)
            {
                position2 = position + velocity;
            }
            else
            {
                this.IsComplete = true;
            }

            this.avatar.AvatarXOffset = position2.X;
            this.avatar.AvatarYOffset = position2.Y;
        }
    }
}
