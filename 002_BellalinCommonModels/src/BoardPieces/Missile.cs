/*
 * A shot piece that moves down the board with Y decreasing, trails particles, and resolves its
 * hits. On construction it marks its target as scheduled for missile removal if the target can be
 * destroyed. On collision it destroys a scheduled piece, or shakes a blocker it runs into, and
 * then destroys itself in either case. Removal from the board happens through the IBoard, either
 * in OnDestroyed or when the missile falls off the bottom; hasBeenRemoved makes sure OnDestroyed
 * removes it at most once.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Games.Modes;

namespace Bellalin.Common.Models.BoardPieces
{
    internal class Missile : BoardPiece, IMissile
    {
        private readonly MissileSettings missileSettings;
        /// <summary>
        /// Once Y reaches this row plus one, the missile turns invisible and stops emitting its
        /// tail.
        /// </summary>
        private readonly int targetedBlockRow;

        /// <summary>
        /// Set by either removal path. OnDestroyed checks it, so a destroy after removal does not
        /// call Pieces.Remove again.
        /// </summary>
        private bool hasBeenRemoved;
        private float tailTimer;

        /// <summary>
        /// Toggled for each particle, so the tail drifts alternately to one side and then the
        /// other.
        /// </summary>
        private bool missileSpawnDirection;
        private ISoundPlayer soundPlayer;
        private IPlayer player;
        private ISettings settings;
        private bool isFinalShot;

		/// <summary>
		/// only the board is allowed to create these
		/// </summary>
		public Missile(ISettings settings, int col, int row, byte missileColorMask, IBoard pieces, IBoardPiece boardPieceToDestroy, int targetedBlockRow, PieceType pieceType, ISoundPlayer soundPlayer, IPlayer player, bool isFinalShot)
            : base(col, row, false, pieces, pieceType)
        {
            this.missileSettings = settings.MissileSettings;
            this.settings = settings;
            this.targetedBlockRow = targetedBlockRow;
            this.Z = -0.4f;
            this.MissileColorMask = missileColorMask;
            this.BoardPieceToDestroy = boardPieceToDestroy;
            this.missileSpawnDirection = false;
            this.soundPlayer = soundPlayer;
            this.player = player;
            this.isFinalShot = isFinalShot;
            
            if(this.BoardPieceToDestroy != null)
            {
                // Writes false when the target cannot be destroyed. OnCollision reads this flag to
                // decide whether the piece it hits is destroyed.
                this.BoardPieceToDestroy.IsScheduledToBeRemovedByMissile = this.BoardPieceToDestroy.CanBeDestroyed;
            }
        }

        public Missile(ISettings settings, int col, int row, byte missileColorMask, IBoard pieces, IBoardPiece boardPieceToDestroy, int targetedBlockRow, ISoundPlayer soundPlayer, IPlayer player, bool isFinalShot)
            :this(settings,col,row,missileColorMask,pieces,boardPieceToDestroy,targetedBlockRow,PieceType.Missile, soundPlayer, player, isFinalShot)
        {
        }

        public IBoardPiece BoardPieceToDestroy { get; protected set; }
        public IBoardPiece BoardPieceDestroyed { get; protected set; }
        public byte MissileColorMask { get; private set; }
        public bool HitObstacle { get; private set; }

        private float Velocity
        {
            get
            {
                // Rows per second. For example, a MovementTime of 0.05 gives 20 rows per second.
                return 1f / this.missileSettings.MovementTime;
            }
        }

        public override bool OnCollision(IBoardPiece other)
        {
            if (other.IsScheduledToBeRemovedByMissile)
            {
                bool canPlayCollisionSound = true;
                // Sounds are allowed by default. Marathon, Heartbeat and InfinitePuzzle turn them
                // off, while PuzzleRace and any unlisted mode keep them.
                switch(settings.MatchModeSettings.ModeType)
                {
                    case ModeType.Marathon:
                    case ModeType.Heartbeat:
                    case ModeType.InfinitePuzzle:
                        canPlayCollisionSound = false;
                        break;
                    case ModeType.PuzzleRace:
                        break;
                }

                if (this.isFinalShot)
                {
                    if(canPlayCollisionSound)
                    {
                        soundPlayer.Play (SoundEffect.LastShotHit);
                    
                        if(settings.MatchModeSettings.DisplayStat != null && this.player != null)
                        {
                            int count = this.player.Stats.Get (settings.MatchModeSettings.DisplayStat ?? 0);

                            // The player's current value for the mode's displayed stat chooses the
                            // finish sound: 0 plays FinishPuzzle1, 1 plays FinishPuzzle2, and
                            // anything else plays FinishPuzzle3.
                            switch(count)
                            {
                                case 0:
                                    soundPlayer.Play (SoundEffect.FinishPuzzle1);
                                    break;
                                case 1:
                                    soundPlayer.Play (SoundEffect.FinishPuzzle2);
                                    break;
                                default:
                                    soundPlayer.Play (SoundEffect.FinishPuzzle3);
                                    break;
                            }
                        }
                    }
                }

                // Records the hit piece before destroying it, which also stops the bottom-of-board
                // removal in OnUpdate.
                this.BoardPieceDestroyed = other;
                other.Destroy(true);
            }
            else if (other.PieceType == PieceType.Block && ((IBlock)other).BlockType.IsBlocker())
            {
                this.HitObstacle = true;

                IBlock block = other as IBlock;
                block.Stutter();
            }

            // The missile always ends on its first collision, whatever it hit.
            Destroy(true);
            return true;
        }

        protected override void OnDestroyed(bool destroyedFromShot)
        {
            if(this.hasBeenRemoved == false)
            {
                this.hasBeenRemoved = true;
                this.Pieces.Remove(this);
            }
        }

        protected override void OnUpdate(float elapsedTime)
        {
            // Row truncates Y, so a Y of 3.7 gives row 3.
            this.Y -= (float)(this.Velocity * elapsedTime);
            this.Row = (int)this.Y;

            // A missile that reaches the bottom without hitting anything is hidden and removed
            // directly. The rest of this update still runs.
            if (this.Y < 0.5 && this.BoardPieceDestroyed == null)
            {
                this.Opacity = 0;
                this.hasBeenRemoved = true;
                this.Pieces.Remove(this);
            }

            // For example, with a target row of 2 the missile is hidden once Y is 3 or less.
            if(this.Y <= this.targetedBlockRow + 1)
            {
                this.Opacity = 0;
            }

            if(this.Opacity > 0)
            {
                this.tailTimer += elapsedTime;

                // Emits one particle per 1/120 s and carries leftover time forward, so a long
                // frame emits several particles.
                while(this.tailTimer >= 0.008333334f)
                {
                    float magnitude = (float)RandomHelper.SharedRandom.NextDouble();
                    // Squaring a value in [0,1) biases it toward small values, which keeps drift
                    // in [0, 0.05) and mostly near zero.
                    magnitude *= magnitude;
                    magnitude *= 0.05f;
                    if(this.missileSpawnDirection)
                    {
                        magnitude = magnitude * -1;
                    }

                    this.Pieces.ParticleContainer.AddBoardParticle(
                        this.X,
                        this.Y,
                        this.Z,
                        magnitude,
                        0f,
                        0f,
                        0f,
                        0f,
                        MissileColorMask,
                        (float)(RandomHelper.SharedRandom.NextDouble()*0.5+0.5), //scale
                        (float)(RandomHelper.SharedRandom.NextDouble()*0.8+0.2f)); //starting transparency

                    this.missileSpawnDirection = !this.missileSpawnDirection;

                    this.tailTimer -= 0.008333334f;
                }
            }

            // Reports non-block movement every frame, so the column, pass-through rendering and
            // row stay in sync while the missile moves.
            this.Actualize(ActualizationType.NonBlockMovement);
        }
    }
}
