/*
 * A player-controlled board piece that moves between columns, fires missiles or duds at the
 * highest block in its column, and shows which block it will hit. Its per-frame behaviour comes
 * from a queue of ShipState values: OnUpdate advances only the state at the front and dequeues it
 * when finished, so fade-in, moves, stuns, dances and the destruction flight run one after
 * another. Column changes enqueue Moving or Sliding and recompute the target, and firing starts a
 * reload timer that CanFire and CanMove read. Under the double-shot and pass-through modifiers,
 * targeting simulates a removal on the board and then reverses it to preview the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Root ship class.
    /// don't use app specific stuff in here
    /// </summary>
    internal class Ship : BoardPiece, IShip
    {
        #region Private members

        public const string ShipMovementTime = "MovementTime";

        /// <summary>
        /// Stun sets flipCount to 3 and each flip waits TimeTillFlip, so a stun blinks for about
        /// 0.3 s. TimeTillFlip is also used as a 0.1 distance offset, for the after-image Z and for
        /// where the target override stops.
        /// </summary>
        private const int NumberOfFlips = 3;
        private const float TimeTillFlip = 0.1f;

        /// <summary>
        /// OnDestroyed picks +60 or -60, and Flying multiplies it by 8, so ZRotation changes by 480
        /// per second in either direction.
        /// </summary>
        private const float Torque = 60;

        // ship drops with a constant acceleration
        private const float YAcceleration = 30;
        /// <summary>
        /// With YAcceleration 30, this velocity reaches zero after 0.2 s, after shifting Y by -0.6;
        /// Y then moves the other way at a growing rate. YAcceleration also sets how fast the
        /// target override descends.
        /// </summary>
        private const float StartingYVelocity = -6;

        // ship moves in x and z directions...
        // forwards at constant rate
        private const float ZVelocity = 4;

        // and eventually side to side, which varies, so we need a base rate
        private const float XVelocity = 2;

        // our player has control over us!
        private readonly IPlayer player;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        /// <summary>
        /// Checked for null before after-images are added in the Moving and Sliding states.
        /// </summary>
        private readonly IBoardParticleContainer particles;
        private readonly IMissileFactory missileFactory;

        /// <summary>
        /// Both sounds are fixed once in the constructor from the character index; an index with no
        /// mapping throws ArgumentException there.
        /// </summary>
        private readonly SoundEffect fireSound;
        private readonly SoundEffect moveSound;
        /// <summary>
        /// Set to ReloadTime by every shot or misfire and counted down in OnUpdate; CanFire becomes
        /// true once it reaches zero or below.
        /// </summary>
        private float reloadTimer;

        /// <summary>
        /// ship moving relative to its position (unlike ship fading and stunned)
        /// These can be components of the ship state - eg, move + fire ...
        /// </summary>
        private bool isSliding;
        /// <summary>
        /// Computed in OnColumnChanged as distance over MovementTime, so every move or slide takes
        /// MovementTime however many columns it covers.
        /// </summary>
        private float slideVelocity;

        /// <summary>
        /// Chosen by CalculateBlockToAttack and set to null by ClearTargetedBlocks.
        /// </summary>
        private IBlock targetedBlock;
        /// <summary>
        /// Countdown to the next after-image while moving. It is topped up by
        /// CalculateTimeTillNextAfterImage, so sliding leaves a denser trail.
        /// </summary>
        private float timeTillNextParticle;

        /// <summary>
        /// Used only in the Flying state, set by OnDestroyed.
        /// </summary>
        private float xVelocity;
        private float yVelocity;
        private float torque;

        // also need to know how long we've been flying
        private float elapsedTime;

        /// <summary>
        /// Remaining opacity toggles in the current stun, and time until the next one.
        /// </summary>
        private int flipCount;
        private float timeTillFlip;

        /// <summary>
        /// Non-null only from Dance until the dance completes; IsDancing reads this.
        /// </summary>
        private HappyDance dance;

        /// <summary>
        /// While set, TargetedBlockY reports this value instead of the block. It starts at the
        /// ship's Y and, after fade-in, descends until it reaches zero or the targeted block, and
        /// then it is cleared.
        /// </summary>
        private float? targetOverride;
        /// <summary>
        /// While positive, the override descent waits. The constructor sets it to zero.
        /// </summary>
        private float targetOverrideDelay;

        /// <summary>
        /// Set on every FadingIn update and cleared when the override descent first runs, so
        /// StartLevel plays once after each fade-in.
        /// </summary>
        private bool isFirstRun;

        /// <summary>
        /// Seconds since construction. After 2 s, an alive ship below full opacity is faded up in
        /// OnUpdate.
        /// </summary>
        private float timeAlive;
        #endregion

        #region Ctor

        /// <summary>
        /// The ship starts fully transparent with FadingIn queued, so it is invisible until the
        /// first updates fade it in. targetOverride is taken after the Y offset, so the guide
        /// begins at the ship itself.
        /// </summary>
        public Ship(IPlayer player, ISettings settings, ISoundPlayer soundPlayer, int col, int row, IBoard pieces, IBoardParticleContainer partices, IMissileFactory missileFactory, int characterIndex, bool showPuzzleGuide, bool isThumbnail)
            : base(col, row, false, pieces, PieceType.Ship)
        {
            this.player = player;
            this.settings = settings;
            this.soundPlayer = soundPlayer;
            this.particles = partices;
            this.missileFactory = missileFactory;

            Opacity = 0;
            CharacterIndex = characterIndex;
            this.ShipGuide = new ShipGuide(this.settings.ShipSettings.FadeInTime);
            currentState.Enqueue(ShipState.FadingIn);

            const float SHIP_OFFSET = 0.0695f;
            this.Y += SHIP_OFFSET;
            if (isThumbnail)
            {
                // Thumbnail ships sit 0.5 lower than board ships.
                this.Y -= 0.5f;
            }

            this.fireSound = this.CalculateFireSounds(characterIndex);
            this.moveSound = Ship.CalculateMoveSound(characterIndex);

            this.IsVisible = true;

            this.ShipGuide.ShowGuide = false;
            this.ShowPuzzleGuide = showPuzzleGuide;
            this.IsThumbnail = isThumbnail;

            // Starting the override at the ship's Y makes the guide descend from the ship to its
            // target in OnUpdate.
            this.targetOverride = Y;
            this.targetOverrideDelay = 0;
        }

        #endregion
        #region IShip Members

        public bool IsVisible { get; set; }

        public float NumberOfShotsPerFire { get; set; }

        /// <summary>
        /// A move is allowed only when the ship is not stunned, X is within 0.0005 of Column,
        /// reloading is done and no state is queued. So no move can start during fade-in, a stun, a
        /// dance or an unfinished move.
        /// </summary>
        public bool CanMove { get { return !IsStunned && Math.Abs(Column - X) < 0.0005 && CanFire && currentState.Count == 0; } }

        public bool CanFire { get { return !IsStunned && reloadTimer <= 0; } }

        public IBlock TargetedBlock { get { return targetedBlock; } }

        public IBlock DoubleShotTargetedBlock { get; private set; }

        /// <summary>
        /// Y position of the block, used to position the face, ideally this wouldn't be needed
        /// </summary>
        public float TargetedBlockY
        {
            // Precedence: the active override first, then the block's Y plus YOffset clamped to at
            // least -1, and otherwise -1. For example, a block at Y -3 reports -1.
            get
            {
                if (this.targetOverride.HasValue)
                {
                    return this.targetOverride.Value;
                }

                if (targetedBlock != null)
                {
                    return Math.Max(-1, targetedBlock.Y + targetedBlock.YOffset);
                }

                // offscreen targeting
                return -1;
            }
        }

        public IShipGuide ShipGuide { get; private set; }

        public CharacterAnimationState AnimationState { get; set; }

        public int CharacterIndex { get; private set; }

        public bool IsStunned { get; set; }

        public bool HideGuide { get; set; }

        public bool ShowPuzzleGuide { get; private set; }

        public bool HasFiredFinalShot { get; set; }

        public SoundEffect FireSound { get { return this.fireSound; } }
        
        #endregion
        public bool IsDancing { get { return this.dance != null; } }
        /// <summary>
        /// Reload scales with shots per fire. Example: a setting of 0.25 with 2 shots per fire
        /// gives 0.5 s.
        /// </summary>
        public float ReloadTime { get { return this.settings.ShipSettings.ReloadTime * this.NumberOfShotsPerFire; } }
        /// <summary>
        /// The index is cast straight to AvatarType, so it must match one of the listed avatars or
        /// ArgumentException is thrown.
        /// </summary>
        public static SoundEffect CalculateMoveSound(int characterIndex)
        {
            AvatarType avatarType = (AvatarType)characterIndex;
            switch (avatarType)
            {
                case AvatarType.GoblinKing: return SoundEffect.GoblinKingMoves;
                case AvatarType.LichKing: return SoundEffect.LichKingMoves;
                case AvatarType.JungleKing: return SoundEffect.JungleKingMoves;
                case AvatarType.SausageKing: return SoundEffect.SausageKingMoves;
                case AvatarType.QueenBee: return SoundEffect.QueenBeeMoves;
                case AvatarType.QueenOfTheNile: return SoundEffect.NileQueenMoves;
                case AvatarType.SeaQueen: return SoundEffect.SeaQueenMoves;
                case AvatarType.SnowQueen: return SoundEffect.IceQueenMoves;
                case AvatarType.DancingQueen: return SoundEffect.DancingQueenMoves;
                case AvatarType.HomecomingKing: return SoundEffect.HomecomingKingMoves;
                case AvatarType.QueenOfHearts: return SoundEffect.QueenOfHeartsMoves;
                case AvatarType.TheKing: return SoundEffect.TheKingMoves;
                case AvatarType.GrayBlob: return SoundEffect.GrayBlobMoves;
                default: throw new ArgumentException();
            }
        }

        #region IShip Members

        public void FireWeapon(IBoardPiece boardPieceToDestroy, bool isFinalShot)
        {
            this.AnimationState = CharacterAnimationState.JustShot;
            // The final shot always uses LastShotFired, whatever the character or shot count.
            if (isFinalShot)
            {
                this.soundPlayer.Play(SoundEffect.LastShotFired);
            }
            else
            {
                // A ship that fires double shots plays their sound; any other its character's own.
                this.soundPlayer.Play(this.NumberOfShotsPerFire > 1 ? SoundEffect.FireDoubleShot : this.fireSound);
            }
            // boardPieceToDestroy becomes null here when it is not an IBlock, and the guide's mask
            // is passed alongside it.
            byte missileColoMask = MissileColorConverter.GetNextMissileColorMask(boardPieceToDestroy as IBlock, this.ShipGuide.GuideColorMask);
            // With no piece to destroy, the target row is TargetedBlockY truncated toward zero.
            // For example, 2.7 gives 2 and -1 stays -1.
            IMissile missile = missileFactory.CreateMissile(this.Column, this.Row, missileColoMask, boardPieceToDestroy, boardPieceToDestroy == null ? (int)this.TargetedBlockY : boardPieceToDestroy.Row, this.IsThumbnail, this.player, isFinalShot);
            this.Pieces.Add(missile);

            player.Stats.Increment(StatType.MissilesFiredInSession);

            // Reload starts only after the missile is on the board, so CanFire stays false until
            // the timer runs out.
            this.reloadTimer = this.ReloadTime;
        }

        public void MisfireWeapon(IBoardPiece boardPieceToDestroy)
        {
            this.AnimationState = CharacterAnimationState.JustShot;
            this.soundPlayer.Play(this.fireSound);

            // Unlike FireWeapon, the dud uses the guide's mask unconverted and always aims at the
            // truncated TargetedBlockY.
            IBoardPiece missile = missileFactory.CreateDud(this.Column, this.Row, this.ShipGuide.GuideColorMask, boardPieceToDestroy, (int)this.TargetedBlockY);
            this.Pieces.Add(missile);

            player.Stats.Increment(StatType.MissilesFiredInSession);
            this.reloadTimer = this.ReloadTime;
        }

        /* confused about where Enter and Exit should be called
            but as ship has control of this state, it breaks if not update immediately */
        public void Dance(int numberOfColumns, int numberOfRows)
        {
            // Dancing only advances once it reaches the front of the queue. The dance is still
            // entered at once, and each step lasts DanceTime / DanceSteps; for example, 2 s over 8
            // steps is 0.25 s.
            this.currentState.Enqueue(ShipState.Dancing);

            this.dance = new HappyDance(this, numberOfColumns, numberOfRows, this.settings.ShipSettings.DanceSteps, settings.ShipSettings.DanceTime / settings.ShipSettings.DanceSteps);
            this.dance.Enter();
        }

        /// <summary>
        /// Column movement relative to ship position
        /// </summary>
        public void SlideLeft()
        {
            // isSliding is set before Column changes because OnColumnChanged reads it to pick
            // Sliding over Moving and to skip the move sound, then resets it. A slide jumps to
            // column 0 but still takes MovementTime.
            this.soundPlayer.Play(SoundEffect.SlideLeft);
            this.isSliding = true;
            this.Column = 0;
        }

        public void SlideRight()
        {
            this.soundPlayer.Play(SoundEffect.SlideRight);
            this.isSliding = true;
            // Targets the last column, the right-hand edge.
            this.Column = this.Pieces.NumberOfColumns - 1;
        }

        public void RecalculateTargetedBlock() { this.CalculateBlockToAttack(); }

        /// <summary>
        /// Stunned state - ship reacts when hit by mud
        /// </summary>
        public void Stun()
        {
            // Opacity starts at 0 and flips three times (to 1, 0, 1), so the ship ends the stun
            // visible. IsStunned blocks CanFire and CanMove until the last flip dequeues the
            // state.
            this.currentState.Enqueue(ShipState.Stunned);
            this.flipCount = NumberOfFlips;
            this.timeTillFlip = TimeTillFlip;
            this.IsStunned = true;
            this.Opacity = 0;
        }

        #endregion

        public void PulseGuide() { this.ShipGuide.ShouldPulse = true; }

        #region Base abstract methods

        /// <summary>
        /// Overload to give defaults for the guide,
        /// Also queues state
        /// </summary>
        /// <param name="destroyedFromShot"></param>
        protected override void OnDestroyed(bool destroyedFromShot)
        {
            // The guide is hidden and both masks reset to 255 before Flying is queued. The throw
            // direction depends on position: column 0 gets an x velocity in [0, 2), any other edge
            // column gets (-2, 0], and interior columns get [-2, 2).
            this.ShipGuide.ShowGuide = false;
            this.ShipGuide.GuideColorMask = 255;
            this.ShipGuide.DoubleShotSecondaryGuideColorMask = 255;
            this.ClearTargetedBlocks();

            this.currentState.Enqueue(ShipState.Flying);
            this.torque = (RandomHelper.SharedRandom.NextDouble() > 0.5d) ? Ship.Torque : -60;
            this.yVelocity = StartingYVelocity;
            if (IsEdgePiece)
            {
                if (this.Column == 0)
                {
                    this.xVelocity = (float)(RandomHelper.SharedRandom.NextDouble() * 2);
                }
                else
                {
                    this.xVelocity = (float)(RandomHelper.SharedRandom.NextDouble() * -2);
                }
            }
            else
            {
                this.xVelocity = (float)(RandomHelper.SharedRandom.NextDouble() * 2 * 2 - 2);
            }
        }

        /// <summary>
        /// Order per update: guide, reload timer, late fade-up, target override descent, then the
        /// state at the front of the queue.
        /// </summary>
        protected override void OnUpdate(float elapsedTime)
        {
            this.ShipGuide.Update(elapsedTime);

            if (reloadTimer > 0)
            {
                reloadTimer -= elapsedTime;
            }

            this.timeAlive += elapsedTime;
            // Once the ship is over 2 s old, an alive ship still below full opacity gains 1 per
            // second here and drops any override, alongside whatever its current state does to
            // opacity.
            if (this.IsAlive && this.timeAlive > 2 && this.Opacity < 1)
            {
                this.Opacity = Math.Min(1, this.Opacity + elapsedTime);

                if (this.targetOverride.HasValue)
                {
                    this.targetOverride = null;
                }
            }

            // The override descent is held back while the ship is still fading in.
            if (currentState.Count == 0 || currentState.Peek() != ShipState.FadingIn)
            {
                if (!this.HideGuide)
                {
                    if (this.ShipGuide.ShowGuide)
                    {
                        if (this.targetOverrideDelay > 0)
                        {
                            this.targetOverrideDelay -= elapsedTime;
                        }
                        else if (this.targetOverride.HasValue)
                        {
                            if (this.isFirstRun)
                            {
                                this.isFirstRun = false;
                                this.soundPlayer.Play(SoundEffect.StartLevel);
                            }

                            // The override falls 30 per second. It stops at zero or at 0.1 below
                            // the block's Y, and the target is then recomputed so the block
                            // highlights appear. Example: from 8 toward a block at 3, it stops at
                            // 2.9 or lower, after about 0.17 s.
                            this.targetOverride -= elapsedTime * YAcceleration;
                            if (this.targetOverride <= 0 || (this.targetedBlock != null && this.targetOverride <= this.targetedBlock.Y - TimeTillFlip))
                            {
                                this.targetOverride = null;
                                this.RecalculateTargetedBlock();
                            }
                        }
                    }
                }
            }

            if (currentState.Count > 0)
            {
                switch (currentState.Peek())
                {
                    case ShipState.FadingIn:
                    {
                        this.isFirstRun = true;
                        // Opacity rises by elapsed / FadeInTime; a FadeInTime of 0.5 fades in over
                        // 0.5 s.
                        Opacity += elapsedTime * (1 / settings.ShipSettings.FadeInTime);
                        if (Opacity >= 1)
                        {
                            Opacity = 1;
                            currentState.Dequeue();
                            this.AnimationState = CharacterAnimationState.JustShot;
                        }
                    }
                    break;

                    case ShipState.Sliding:
                    case ShipState.Moving:
                    {
                        float timeSlicesLeft = elapsedTime;
                        float timeSlice = CalculateTimeTillNextAfterImage();
                        // X advances in whole slices of the after-image interval, so each update
                        // applies at least one slice while the ship is away from its column, and
                        // after-images stay evenly spaced.
                        while (timeSlicesLeft > 0 && Math.Abs(X - Column) > 0.0005f)
                        {
                            elapsedTime -= timeSlice;
                            timeSlicesLeft -= timeSlice;
                            this.timeTillNextParticle -= timeSlice;
                            X += (float)(slideVelocity * timeSlice);
                            if (this.timeTillNextParticle <= 0)
                            {
                                this.timeTillNextParticle += CalculateTimeTillNextAfterImage();

                                if (this.particles != null && !IsThumbnail)
                                {
                                    // After-images are skipped for thumbnails, without a particle
                                    // container, and in multiplayer unless the game service
                                    // settings allow them.
                                    if (this.settings.GameServiceSettings.AllowShotAndAfterImageParticlesInMultiplayer || !this.settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer)
                                    {
                                        particles.AddAfterImageParticle(this.CharacterIndex, X, Y, Z - TimeTillFlip, ZRotation, 0.5f);
                                    }
                                }
                            }
                        }

                        // The state ends within 0.0005 of the column; X is not snapped to Column.
                        if (Math.Abs(X - Column) <= 0.0005)
                        {
                            currentState.Dequeue();
                        }
                    }
                    break;

                    case ShipState.Flying:
                    {
                        X += xVelocity * elapsedTime;
                        Y += yVelocity * elapsedTime;
                        Z += ZVelocity * elapsedTime;

                        ZRotation += 8 * torque * elapsedTime;
                        yVelocity += YAcceleration * elapsedTime;

                        this.elapsedTime += elapsedTime;

                        float timeToFade = settings.ShipSettings.DestructionTime;
                        // This is elapsed time over DestructionTime, clamped to 0..1. With
                        // DestructionTime 1, opacity is 0.75 after 0.25 s, and at 1 s the ship
                        // removes itself from the board.
                        float destroyValue = Math.Max(0, Math.Min(1, 1 - ((timeToFade - this.elapsedTime) / timeToFade)));
                        Opacity = 1 - destroyValue;

                        if (destroyValue >= 1)
                        {
                            currentState.Dequeue();
                            Pieces.Remove(this);
                        }
                    }
                    break;

                    case ShipState.Stunned:
                    {
                        this.timeTillFlip -= elapsedTime;
                        while (this.timeTillFlip <= 0)
                        {
                            this.timeTillFlip += TimeTillFlip;
                            // Any opacity below 1 flips to 1, and 1 flips to 0.
                            this.Opacity = this.Opacity >= 1 ? 0 : 1;
                            this.flipCount--;
                            if (this.flipCount == 0)
                            {
                                this.IsStunned = false;
                                this.currentState.Dequeue();
                            }
                        }
                    }
                    break;

                    case ShipState.Dancing:
                    {
                        // The dance receives the frame time by reference. Once complete, it is
                        // flushed and released, and its state dequeued.
                        this.dance.Update(ref elapsedTime);
                        if (this.dance.IsComplete)
                        {
                            this.dance.GCFlush();
                            this.dance = null;
                            this.currentState.Dequeue();
                        }
                    }
                    break;

                    default: break;
                }
            }
        }

        private enum ShipState
        {
            FadingIn,
            Sliding,
            Flying,
            Stunned,
            Dancing,
            Moving
        };

        /// <summary>
        /// Holds the queued ShipState values; OnUpdate acts only on the front one, and CanMove
        /// requires it to be empty.
        /// </summary>
        private readonly Queue<ShipState> currentState = new Queue<ShipState>();

        protected override void OnColumnChanged(int oldColumn, int newColumn)
        {
            // A slide plays its own sound in SlideLeft or SlideRight, so the move sound is for
            // ordinary moves only.
            if (!this.isSliding)
            {
                this.soundPlayer.Play(this.moveSound);
            }

            // Movement and dust are queued only for a column inside the board, but isSliding is
            // reset and the target recomputed in every case.
            if (this.Column >= 0 && this.Column < this.Pieces.NumberOfColumns)
            {
                float offset = oldColumn < newColumn ? .5f : -.5f;

                currentState.Enqueue(this.isSliding ? ShipState.Sliding : ShipState.Moving);
                // Example: X 2, Column 5 and MovementTime 0.3 give 10 per second, so the ship
                // arrives in 0.3 s.
                slideVelocity = (float)((Column - X) / settings.ShipSettings.MovementTime);
                
                for (int i = 0; i < 2; i++)
                {
                    if (!IsThumbnail)
                    {
                        // Dust is placed half a column toward the direction of travel, and two
                        // particles are added per move.
                        this.particles.AddDustParticle(X + offset, Y + .4f, oldColumn < newColumn);
                    }
                }
            }
            this.isSliding = false;

            CalculateBlockToAttack();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Like CalculateMoveSound, an index with no avatar mapping throws ArgumentException.
        /// </summary>
        private SoundEffect CalculateFireSounds(int characterIndex)
        {
            AvatarType avatarType = (AvatarType)characterIndex;
            switch (avatarType)
            {
                case AvatarType.GoblinKing: return SoundEffect.GoblinFireWeapon;
                case AvatarType.LichKing: return SoundEffect.LichFireWeapon;
                case AvatarType.JungleKing: return SoundEffect.JungleFireWeapon;
                case AvatarType.SausageKing: return SoundEffect.SausageFireWeapon;
                case AvatarType.QueenBee: return SoundEffect.QueenBeeFireWeapon;
                case AvatarType.QueenOfTheNile: return SoundEffect.QueenOfTheNileFireWeapon;
                case AvatarType.SeaQueen: return SoundEffect.SeaQueenFireWeapon;
                case AvatarType.SnowQueen: return SoundEffect.SnowQueenFireWeapon;
                case AvatarType.DancingQueen: return SoundEffect.DancingQueenFireWeapon;
                case AvatarType.HomecomingKing: return SoundEffect.HomecomingKingFireWeapon;
                case AvatarType.QueenOfHearts: return SoundEffect.QueenOfHeartsFireWeapon;
                case AvatarType.TheKing: return SoundEffect.TheKingFireWeapon;
                case AvatarType.GrayBlob: return SoundEffect.GrayBlobFireWeapon;
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Finds the highest block in this column, excluding missiles - this is the target for the ship.
        /// </summary>
        private void CalculateBlockToAttack()
        {
            // matchPrevious is read before the target is cleared: it is true when there was no
            // target or the old target's type is not smashable, and it later allows a bounce.
            // Targeting runs only for non-touch input, with the guide shown and before the final
            // shot; otherwise the ship is left with no target.
            bool matchPrevious = (this.targetedBlock == null || !this.targetedBlock.BlockType.IsSmashable());
            this.ClearTargetedBlocks();

            if (this.player.LocalController.PlatformInputType != PlatformType.Touch)
            {
                if (this.ShipGuide.ShowGuide && !this.HasFiredFinalShot)
                {
                    int rowIndex = -1;
                    IBoardPiece highestBlock = null;
                    foreach (IBoardPiece piece in this.Pieces.Pieces)
                    {
                        // The highest row wins among alive, active blocks in this display column
                        // that are not rendered as pass-through.
                        if (piece.DisplayColumn == this.Column && piece.Row > rowIndex && piece.IsAlive && piece.IsActive && piece.PieceType == PieceType.Block && !piece.RenderAsPassThrough)
                        {
                            highestBlock = piece;
                            rowIndex = piece.Row;
                        }
                    }

                    this.DoubleShotTargetedBlock = null;

                    {
                        if (highestBlock != null)
                        {
                            targetedBlock = highestBlock as IBlock;
                            targetedBlock.BlockHighlightType = BlockHighlightType.Standard;

                            // Double-shot preview: with no missile on the board, the top solid
                            // block in the column list is removed in a simulation. Whatever solid
                            // block is then on top becomes the second target, and the two
                            // highlights are linked.
                            if (this.Pieces.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                            {
                                // dont allow the double shot if there are missiles on the board to prevent playing timing tricks to get quick double shots
                                bool anyMissilesOnBoard = false;
                                foreach (IBoardPiece piece in this.Pieces.Pieces)
                                {
                                    if (piece.PieceType == PieceType.Missile)
                                    {
                                        anyMissilesOnBoard = true;
                                        break;
                                    }
                                }

                                if (!anyMissilesOnBoard)
                                {
                                    // does another one lie in the same column? ignoring pass throughs
                                    IBlock highestSecondBlock = null;
                                    // The column list is treated as ordered bottom to top, so
                                    // scanning from the end finds the highest block that is not
                                    // pass-through.
                                    for (int i = this.Pieces.Columns[this.Column].Count - 1; i >= 0; i--)
                                    {
                                        if (!this.Pieces.Columns[this.Column][i].IsPassThrough)
                                        {
                                            highestSecondBlock = this.Pieces.Columns[this.Column][i];
                                            break;
                                        }
                                    }

                                    if (highestSecondBlock != null && highestSecondBlock.CanBeDestroyed)
                                    {
                                        // attempt to destroy... see what happens... 
                                        List<BoardAlteration> alterations = new List<BoardAlteration>();
                                        PatternMatch scratchPatternMatch = new PatternMatch(this.Pieces, true, this, null, null);
                                        BlockType? clearedType = null;
                                        int blocksCleared = 0;
                                        IBlock lastBlockCleared = null;

                                        // This mutates the real board and records every change in
                                        // alterations and the scratch match. Those same objects
                                        // must be passed to ReverseBoardAlterations below to
                                        // restore it.
                                        this.Pieces.OnRemovingFromColumn(true, null, this.Column, ref scratchPatternMatch, ref clearedType, ref blocksCleared, alterations, ref lastBlockCleared);
                                        
                                        highestSecondBlock = null;
                                        for (int i = this.Pieces.Columns[this.Column].Count - 1; i >= 0; i--)
                                        {
                                            if (!this.Pieces.Columns[this.Column][i].IsPassThrough)
                                            {
                                                highestSecondBlock = this.Pieces.Columns[this.Column][i];
                                                break;
                                            }
                                        }

                                        // If the simulated removal leaves nothing solid, there is
                                        // no second target and the first keeps its standard
                                        // highlight.
                                        if (highestSecondBlock != null)
                                        {
                                            this.DoubleShotTargetedBlock = highestSecondBlock;
                                            highestSecondBlock.BlockHighlightType = BlockHighlightType.ConnectedWithAboveBlock;
                                            targetedBlock.BlockHighlightType = BlockHighlightType.ConnectedWithBelowBlock;
                                        }

                                        // and undo
                                        this.Pieces.ReverseBoardAlterations(scratchPatternMatch, alterations);
                                    }
                                }
                            }
                        }
                    }

                    if (this.Pieces.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                    {
                        if (highestBlock != null && highestBlock.CanBeDestroyed)
                        {
                            // attempt to destroy... see what happens... 
                            List<BoardAlteration> alterations = new List<BoardAlteration>();
                            PatternMatch scratchPatternMatch = new PatternMatch(this.Pieces, true, this, null, null);
                            BlockType? clearedType = null;
                            int blocksCleared = 0;
                            IBlock lastBlockCleared = null;

                            // The pass-through flags below are set while the simulated removal is
                            // still applied, so they show the board as it would be after this
                            // shot.
                            this.Pieces.OnRemovingFromColumn(true, null, this.Column, ref scratchPatternMatch, ref clearedType, ref blocksCleared, alterations, ref lastBlockCleared);

                            // Read before the flags are reset, so a target that was already
                            // shadowed still triggers a bounce.
                            bool needsBounce = targetedBlock.WillRenderAsPassThrough;

                            // make all non pass through blocks shadowy to begin with
                            for (int col = 0; col < this.Pieces.NumberOfColumns; col++)
                            {
                                for (int i = this.Pieces.Columns[col].Count - 1; i >= 0; i--)
                                {
                                    // Each block is shadowed exactly when it would be pass-through
                                    // after the shot; the target itself is then revealed.
                                    this.Pieces.Columns[col][i].WillRenderAsPassThrough = this.Pieces.Columns[col][i].IsPassThrough;
                                }
                            }

                            // now reveal the block at which we destroy
                            targetedBlock.WillRenderAsPassThrough = false;

                            // only bounce if the previous was a double shot or a pass through
                            if (needsBounce || matchPrevious)
                            {
                                // Bounces only on shots divisible by 3, for example shot 6 but not
                                // shot 7.
                                if (this.Pieces.CurrentShot % 3 == 0) // make sure the board id not filling or being filled
                                {
                                    targetedBlock.Bounce();
                                }
                            }

                            // and undo
                            this.Pieces.ReverseBoardAlterations(scratchPatternMatch, alterations);
                        }
                        else
                        {
                            // clear the pass through rendering on all blocks
                            for (int col = 0; col < this.Pieces.NumberOfColumns; col++)
                            {
                                for (int i = this.Pieces.Columns[col].Count - 1; i >= 0; i--)
                                {
                                    // With no destroyable target, no block is shadowed.
                                    this.Pieces.Columns[col][i].WillRenderAsPassThrough = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the previous highlight, used when a new block is selected as a target
        /// </summary>
        private void ClearTargetedBlocks()
        {
            // Highlights are reset on every block on the board, not only the previous target.
            targetedBlock = null;
            foreach (IBoardPiece block in this.Pieces.Pieces)
            {
                if (block.PieceType == PieceType.Block)
                {
                    ((IBlock)block).BlockHighlightType = BlockHighlightType.None;
                }
            }
        }

        /// <summary>
        /// If sliding, after images need to be created more frequently
        /// </summary>
        private float CalculateTimeTillNextAfterImage()
        {
            // Example: a MovementTime of 0.3 gives an after-image every 0.06 s while sliding and
            // every 0.15 s otherwise.
            return currentState.Count > 0 && currentState.Peek() == ShipState.Sliding ? settings.ShipSettings.MovementTime / 5 : settings.ShipSettings.MovementTime / 2;
        }

        #endregion
    }
}
