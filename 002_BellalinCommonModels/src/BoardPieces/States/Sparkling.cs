/*
 * A state that wiggles a block about its Z axis after an optional delay. Reset sets the delay to
 * 0.5 s × order. Enter arms three flips and raises ZOffset to 0.1. Update counts down the delay
 * and plays a ding when it runs out, then spins the block, reversing and damping the spin at each
 * 0.11 s flip. After the last flip the rotation snaps to 0 and ZOffset becomes 0.25 if the block
 * is highlighted, or 0 otherwise. Between Reset and Enter, remainingFlips is 0, so the state
 * already reads as complete.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.BoardPieces.States
{
    class Sparkling : IState
    {
        private const int NumberOfFlips = 3;
        private static readonly float TimeTillFlip = 0.11000001f;
        private const float RotationSpeed = 360f; //degrees per second
        
        private IBlock block;
        private float flipTimer;
        private int remainingFlips;
        private float torque;
        private float delayTimer;

        private ISoundPlayer soundPlayer;
        private bool isFinalShot = false;

        public bool IsComplete
        {
            get { return this.remainingFlips == 0; }
        }
        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            this.block = null;
            this.soundPlayer = null;
        }

        public void Reset (IBlock block, int order, ISoundPlayer soundPlayer, bool isFinalShot)
        {
            this.block = block;
            this.delayTimer = 0.5f * (float)order;
            this.flipTimer = 0f;
            this.remainingFlips = 0;
            this.torque = 0f;
            this.isFinalShot = isFinalShot;

            this.soundPlayer = soundPlayer;
        }

        public void Enter ()
        {
            this.remainingFlips = NumberOfFlips;
            // The first interval is half as long, so the swing is roughly centred on zero. For
            // example, the angle goes to +19.8°, then the spin reverses at -324°/s down to -15.8°,
            // then reverses at +291.6°/s up to +16.3°, and finally snaps to 0.
            this.flipTimer = TimeTillFlip / 2f;
            this.torque = RotationSpeed;
            this.block.ZOffset = 0.1f;

            // A block with no delay plays its hint sound at once; a delayed block plays a ding
            // when its delay expires instead.
            if(delayTimer == 0f)
            {
                soundPlayer.Play(SoundEffect.HintOne);
            }
        }

        public void Update(ref float elapsedTime)
        {
            if(delayTimer > 0f)
            {
                this.delayTimer -= elapsedTime;

                if(this.delayTimer <= 0f)
                {
                    this.soundPlayer.Play(this.isFinalShot?SoundEffect.FinalShotDing:SoundEffect.NormalMatchDing);
                }
                // The frame on which the delay expires does no rotating, and any leftover time is
                // dropped. elapsedTime is never written back.
                return;
            }

            this.block.ZRotation += this.torque * (float)elapsedTime;

            this.flipTimer -= elapsedTime;
            if (this.flipTimer <= 0f)
            {
                this.flipTimer += TimeTillFlip;
                this.remainingFlips--;
                // Each flip reverses the spin and cuts its speed to 90 percent.
                this.torque *= -0.9f;

                if (this.remainingFlips == 0)
                {
                    this.block.ZRotation = 0f;
                    this.block.ZOffset = this.block.BlockHighlightType != BlockHighlightType.None ? 0.25f : 0f;
                }
            }
        }
    }
}
