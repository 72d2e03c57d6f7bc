using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Brains.States;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Simulations.Animations;
using Bellalin.Common.Models.Simulations.States;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Pooling
{
    /// <summary>
    /// Hands out the board pieces, particles and states that are made many times a round, each
    /// reset with the values it is asked for.
    /// </summary>
    internal static class PoolManager
    {
        /// <summary>
        /// Every Get method builds a new instance and keeps nothing, so callers own what they
        /// receive and nothing is handed back. Six bools come in a row here, and swapped arguments
        /// still compile, so keep the order the same as Block.Reset.
        /// </summary>
        public static Block GetNewBlock(ISettings settings, IPlayerProfile profile, int col, int row, IBoard pieces, IBoardParticleContainer particles, BlockType blockType,
            bool isPuzzleSegmentDivider, bool isPassThrough, bool isBlockCreatedInModeThatUsesSegmentedWildcards, bool isThumbnail, bool isBonusBlock)
        {
            Block block = new Block();
            // All values go through Reset rather than the constructor, as in every method here.
            block.Reset(settings, profile, col, row, pieces, particles, blockType, isPuzzleSegmentDivider, isPassThrough, isBlockCreatedInModeThatUsesSegmentedWildcards, isThumbnail, isBonusBlock);
            return block;
        }

        /// <summary>
        /// isHiding picks which way the block flips.
        /// </summary>
        public static Flipping GetNewFlipping(Block block, bool isHiding)
        {
            Flipping flipping = new Flipping();
            flipping.Reset(block, isHiding);
            return flipping;
        }

        /// <summary>
        /// The order value and isFinalShot are passed through to the sparkling unchanged.
        /// </summary>
        public static Sparkling GetNewSparkling(IBlock block, int order, ISoundPlayer soundPlayer, bool isFinalShot)
        {
            Sparkling sparkling = new Sparkling();
            sparkling.Reset(block, order, soundPlayer, isFinalShot);
            return sparkling;
        }

        /// <summary>
        /// startingTransparency is the value the block after image below fixes at 1f.
        /// </summary>
        public static AfterImageParticle GetNewAfterImageParticle(uint id, int characterIndex, float x, float y, float z, float rotationZ, float startingTransparency)
        {
            AfterImageParticle particle = new AfterImageParticle();
            particle.Reset(id, characterIndex, x, y, z, rotationZ, startingTransparency);
            return particle;
        }

        /// <summary>
        /// colorMask is a byte, as in the other coloured particles.
        /// </summary>
        public static BoardParticle GetNewBoardParticle(uint id, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, byte colorMask, float scale, float opacityMultiplier)
        {
            BoardParticle particle = new BoardParticle();
            particle.Reset(id, x, y, z, vx, vy, vz, rotation, rotationalVelocity, colorMask, scale, opacityMultiplier);
            return particle;
        }

        public static DustParticle GetNewDustParticle(uint id, float x, float y, bool fireLeft)
        {
            DustParticle particle = new DustParticle();
            particle.Reset(id, x, y, fireLeft);
            return particle;
        }

        public static Match3Particle GetNewMatch3Particle(uint id, byte colorMask, float x, float y, StringId text, int value)
        {
            Match3Particle particle = new Match3Particle();
            particle.Reset(id, colorMask, x, y, text, value);
            return particle;
        }

        public static ColorIdentifierParticle GetNewColorIdentifierParticle(uint id, byte colorMask, float x, float y, StringId text)
        {
            ColorIdentifierParticle particle = new ColorIdentifierParticle();
            particle.Reset(id, colorMask, x, y, text);
            return particle;
        }

        /// <summary>
        /// The after image of a block: an after image that carries the block's type instead of a
        /// character.
        /// </summary>
        public static AfterImageParticle GetNewBlockAfterImageParticle(uint id, BlockType blockType, float x, float y, float z, float rotationZ)
        {
            AfterImageParticle particle = new AfterImageParticle();
            // -1 is passed where a character index goes, and the starting transparency is fixed at
            // 1f.
            particle.Reset(id, -1, x, y, z, rotationZ, 1f);
            // BlockType is set after Reset, since Reset takes no block type.
            particle.BlockType = blockType;
            return particle;
        }

        /// <summary>
        /// The count of a block in the shot sequence, shown like a colour identifier.
        /// </summary>
        public static ColorIdentifierParticle GetNewSequenceCountParticle(uint id, byte colorMask, float x, float y, StringId text)
        {
            // This builds exactly what GetNewColorIdentifierParticle builds; only the method name
            // differs.
            ColorIdentifierParticle particle = new ColorIdentifierParticle();
            particle.Reset(id, colorMask, x, y, text);
            return particle;
        }

        /// <summary>
        /// A completed pattern celebrates in every colour.
        /// </summary>
        public static CelebrationParticle GetNewPatternCompleteParticle(uint id, float x, float y)
        {
            CelebrationParticle particle = new CelebrationParticle();
            // The all-colours collision mask gives every colour.
            particle.Reset(id, BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK, x, y);
            return particle;
        }

        /// <summary>
        /// A broken pattern falls apart in gray.
        /// </summary>
        public static CelebrationParticle GetNewPatternBrokenParticle(uint id, float x, float y)
        {
            CelebrationParticle particle = new CelebrationParticle();
            // Gray's collision mask gives the gray.
            particle.Reset(id, BlockType.Gray.GetCollisionMask(), x, y);
            return particle;
        }

        public static ShockWaveDust GetNewShockWaveDust(uint id, ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront)
        {
            ShockWaveDust particle = new ShockWaveDust();
            // ParticleType is the only argument that differs from GetNewPoofDust.
            particle.Reset(id, ParticleType.ShockWaveDust, shockWaveSettings, x, y, z, vx, vy, vz, rotation, rotationalVelocity, isFront);
            return particle;
        }

        /// <summary>
        /// The big dust a block lays down: shock wave dust of the BigLaydownDust kind.
        /// </summary>
        public static ShockWaveDust GetNewPoofDust(uint id, ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront)
        {
            ShockWaveDust particle = new ShockWaveDust();
            particle.Reset(id, ParticleType.BigLaydownDust, shockWaveSettings, x, y, z, vx, vy, vz, rotation, rotationalVelocity, isFront);
            return particle;
        }

        public static SparkleParticle GetNewSparkleParticle(uint id, float x, float y, float theta)
        {
            SparkleParticle particle = new SparkleParticle();
            particle.Reset(id, x, y, theta);
            return particle;
        }

        /// <summary>
        /// clearForRespawn is passed through as given to IPlayer.Clear and IPlayerBrain.Clear.
        /// </summary>
        public static Clearing GetNewClearing(IBoard board, IPlayer player, SimulationStalemate simulationStalemate, ISoundPlayer soundPlayer, bool clearForRespawn)
        {
            Clearing clearing = new Clearing();
            clearing.Reset(board, player, simulationStalemate, soundPlayer, clearForRespawn);
            return clearing;
        }

        public static Entering GetNewEntering(ISimulation simulation, float targetY, float delayTime, ISoundPlayer soundPlayer)
        {
            Entering entering = new Entering();
            entering.Reset(simulation, targetY, delayTime, soundPlayer);
            return entering;
        }

        public static Thinking GetNewThinking(float totalRunTime)
        {
            Thinking thinking = new Thinking();
            thinking.Reset(totalRunTime);
            return thinking;
        }

        /// <summary>
        /// Executing and WaitingForShip both take the brain, the tick and the action to carry out.
        /// </summary>
        public static Executing GetNewExecuting(BasePlayerBrain brain, uint tick, ActionType action, float timeToWait)
        {
            Executing executing = new Executing();
            executing.Reset(brain, tick, action, timeToWait);
            return executing;
        }

        public static WaitingForShip GetNewWaitingForShip(BasePlayerBrain brain, ISimulation simulation, uint tick, ActionType action, bool waitForSimulation)
        {
            WaitingForShip waitingForShip = new WaitingForShip();
            waitingForShip.Reset(brain, simulation, tick, action, waitForSimulation);
            return waitingForShip;
        }

        public static WaitingForMissiles GetNewWaitingForMissiles(ISimulation simulation)
        {
            WaitingForMissiles waitingForMissiles = new WaitingForMissiles();
            waitingForMissiles.Reset(simulation);
            return waitingForMissiles;
        }

        public static WaitingForSimulation GetNewWaitingForSimulation(ISimulation simulation, InputConstraint inputConstraint)
        {
            WaitingForSimulation waitingForSimulation = new WaitingForSimulation();
            waitingForSimulation.Reset(simulation, inputConstraint);
            return waitingForSimulation;
        }

        /// <summary>
        /// Five bools come in a row, and swapped arguments still compile, so keep them matching
        /// SeekAndDestroy.Reset.
        /// </summary>
        public static SeekAndDestroy GetNewSeekAndDestroy(BasePlayerBrain brain, ISimulation simulation, int destinationColumn, int numberOfColumns, bool isFromNetwork, bool fire, bool fireAndMiss, bool fireAndWhiff, bool useSnapIfAvailable, uint tick)
        {
            SeekAndDestroy seekAndDestroy = new SeekAndDestroy();
            seekAndDestroy.Reset(brain, simulation, destinationColumn, numberOfColumns, isFromNetwork, fire, fireAndMiss, fireAndWhiff, useSnapIfAvailable, tick);
            return seekAndDestroy;
        }

        public static WeightedNode GetNewWeightedNode()
        {
            WeightedNode node = new WeightedNode();
            // Reset takes no values, so every node starts the same.
            node.Reset();
            return node;
        }
    }
}
