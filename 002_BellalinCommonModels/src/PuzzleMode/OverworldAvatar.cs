/*
 * A character shown on the overworld, either the player or a boss tied to a level through
 * BossLevelIndex and placed among that level's bosses by BossOffset. Its timed behaviour runs as
 * IOverworldState objects queued in its own StateManager and advanced by Update. States such as
 * MakingSpace change its X/Y offsets directly. Changing its avatar type to or from none spawns a
 * dust poof, and moving its animation into Active asks the Overworld to try starting a game.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Utilities;
namespace Bellalin.Common.Models.PuzzleMode
{
    public sealed class OverworldAvatar
    {
        /// <summary>
        /// This queue holds pending states for this avatar alone. CanAct reads its Count, so an
        /// avatar with anything queued cannot act.
        /// </summary>
        private readonly StateManager<IOverworldState> stateManager;
        private Overworld overworld;
        private AvatarType? avatarType;
        private CharacterAnimationState animationState;
        public OverworldAvatar(Overworld overworld, AvatarType avatarType)
        {
            this.overworld = overworld;
            this.avatarType = avatarType;
            // Assigned after overworld is set, because the AnimationState setter can call into the
            // Overworld.
            this.AnimationState = CharacterAnimationState.Idle;
            this.stateManager = new StateManager<IOverworldState>();
        }

        public bool IsPlayer
        {
            get;
            set;
        }
        public bool IsMainBoss
        {
            get;
            set;
        }
        public float AvatarXOffset
        {
            get;
            set;
        }
        public float AvatarYOffset
        {
            get;
            set;
        }
        /// <summary>
        /// Hidden avatars get 100 and the player gets -10. Bosses get BossOffset × -2, so offsets
        /// 0, 1 and 2 give 0, -2 and -4.
        /// </summary>
        public float AvatarZOffset
        {
            get
            {
                if (this.IsHidden)
                {
                    return 100.0f;
                }
                else if (this.IsPlayer)
                {
                    return -10.0f;
                }
                else
                {
                    return this.BossOffset * -2;
                }
            }
        }
        public Vector2 AvatarPosition
        {
            get;
            set;
        }
        public int BossOffset
        {
            get;
            set;
        }
        public bool IsUnlocked
        {
            get;
            set;
        }
        public int BossLevelIndex
        {
            get;
            set;
        }
        public bool CanAct
        {
            get
            {
                return this.stateManager.Count == 0 && !this.IsHidden;
            }
        }
        public IOverworldState CurrentState
        {
            get
            {
                return this.stateManager.Current;
            }
        }
        public bool IsMovingQuickly
        {
            get
            {
                return this.overworld.IsMovingQuickly;
            }
        }
        public bool IsHidden
        {
            get;
            set;
        }
        public IBoardParticleContainer Particles
        {
            get
            {
                return this.overworld.Particles;
            }
        }
        public AvatarType? AvatarType
        {
            get
            {
                return this.avatarType;
            }
            set
            {
                // Only an appearance (null to a type) or a disappearance (a type to null) spawns
                // the poof. Swapping one type for another just stores the new value, and setting
                // the same value does nothing.
                if (this.avatarType != value)
                {
                    bool hadPreviousAvatar = this.avatarType.HasValue;
                    this.avatarType = value;
                    if (!this.avatarType.HasValue || !hadPreviousAvatar)
                    {
                        ShockWaveSettings shockWave = new ShockWaveSettings(18, float.PositiveInfinity, 5.0f, 0.98f, 50.0f, 0.98f, -3.0f, 0.0f);
                        Vector2 rendererOffset = new Vector2(-0.15f, -0.15f);
                        // The particle position shifts the avatar position by -0.15 on each axis
                        // and scales it by 1/0.6, e.g. (0.6, 0.3) becomes (0.75, 0.25).
                        Vector2 position = (this.AvatarPosition + rendererOffset) * (1.0f / 0.6f);
                        // Spawns eight particles, each with two random values between -1 and 1, a
                        // random angle in [0, 2π) and a rotation of RotationalScalar with a random
                        // sign.
                        for (int j = 0; j < 8; j++)
                        {
                            this.overworld.Particles.AddPoofDustParticle(
                                shockWave,
                                position.X,
                                position.Y,
                                8f,
                                RandomHelper.RandomBetween(-1f, 1f),
                                RandomHelper.RandomBetween(-1f, 1f),
                                0f,
                                (float)(RandomHelper.SharedRandom.NextDouble() * Math.PI * 2),
                                (RandomHelper.SharedRandom.Next(2) == 0 ? 1 : -1) * shockWave.RotationalScalar,
                                true);
                        }
                    }
                }
            }
        }
        public CharacterAnimationState AnimationState
        {
            get
            {
                return this.animationState;
            }
            set
            {
                // The setter reacts only to a real change, so setting Active again while already
                // Active does not call TryStartGame a second time.
                if (this.animationState != value)
                {
                    this.animationState = value;

                    if (this.AnimationState == CharacterAnimationState.Active)
                    {
                        this.overworld.TryStartGame();
                    }
                }
            }
        }
        public void Update(float elapsedTime)
        {
            this.stateManager.Update(elapsedTime);
        }
        /// <summary>
        /// Internal, so only code in this assembly, such as ChangingLevel queuing MakingSpace, can
        /// add states.
        /// </summary>
        internal void Enqueue(IOverworldState state)
        {
            this.stateManager.Enqueue(state);
        }
        internal void ClearQueue()
        {
            this.stateManager.Clear();
        }
    }
}
