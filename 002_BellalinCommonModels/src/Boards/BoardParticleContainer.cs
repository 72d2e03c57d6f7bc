/*
 * Collects live board particles of many kinds, each taken from PoolManager with a fresh id, and
 * tracks which ones were added since the caller last fetched them. While IsEnabled is false, every
 * Add method does nothing. Otherwise it pre-increments lastId and passes the pooled particle to
 * AddParticle, which appends it to both the live list and the new-particle list. Update advances
 * active particles and drops inactive ones, so a particle leaves the list on the first Update
 * after its IsActive turns false. GetNewParticlesAdded and AddParticle share a lazy-reset flag, so
 * the new-particle list survives until the next fetch or add.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Boards
{
    public class BoardParticleContainer : IBoardParticleContainer
    {
        /// <summary>
        /// Pre-incremented before each use, so ids are consumed even if the pooled particle turns
        /// out null.
        /// </summary>
        private uint lastId;
        private List<IBoardParticle> particles;
        private List<IBoardParticle> newParticles;
        /// <summary>
        /// Set by a fetch of newParticles; the next fetch or add clears the list first, so each
        /// fetch sees only particles added after the previous one.
        /// </summary>
        private Boolean resetNewParticles;

        public BoardParticleContainer()
        {
            this.lastId = 0; // valid uints start at 1
            this.particles = new List<IBoardParticle>();
            this.newParticles = new List<IBoardParticle>();
            this.IsEnabled = true;
        }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// Returns the internal list itself, not a copy, and its contents stay as returned until
        /// the next call or the next AddParticle clears it. Example: add A then fetch gives [A];
        /// add B, which clears the list and then holds [B]; fetch gives [B]; fetch again with no
        /// adds gives an empty list.
        /// </summary>
        public IEnumerable<IBoardParticle> GetNewParticlesAdded()
        {
            if (this.resetNewParticles)
            {
                this.resetNewParticles = false;
                this.newParticles.Clear();
            }

            this.resetNewParticles = true;
            return this.newParticles;
        }
        public void Update(float elapsedTime)
        {
            // Walks backwards so RemoveAt does not shift entries not yet visited; an inactive
            // particle is removed without a final Update.
            for (int i = this.particles.Count - 1; i >= 0; --i)
            {
                IBoardParticle p = this.particles[i];
                if (p.IsActive)
                {
                    p.Update(elapsedTime);
                }
                else
                {
                    this.particles.RemoveAt(i);
                }
            }
        }

        public void AddAfterImageParticle(int characterIndex, float x, float y, float z, float rotationZ, float startingTransparency)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewAfterImageParticle(++this.lastId, characterIndex, x, y, z, rotationZ, startingTransparency));
            }
        }

        public void AddBlockAfterImageParticle(BlockType blockType, float x, float y, float z, float rotationZ)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewBlockAfterImageParticle(++this.lastId, blockType, x, y, z, rotationZ));
            }
        }

        public void AddBoardParticle(float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, byte colorMask, float scale, float opacityMultiplier)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewBoardParticle(++this.lastId, x, y, z, vx, vy, vz, rotation, rotationalVelocity, colorMask, scale, opacityMultiplier));
            }
        }

        public void AddDustParticle(float x, float y, bool fireLeft)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewDustParticle(++this.lastId, x, y, fireLeft));
            }
        }

        public void AddMatch3Particle(byte colorMask, float x, float y, StringId text, int value)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewMatch3Particle(++this.lastId, colorMask, x, y, text, value));
            }
        }

        public void AddColorIdentifierParticle(byte colorMask, float x, float y, StringId text)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewColorIdentifierParticle(++this.lastId, colorMask, x, y, text));
            }
        }

        public void AddSequenceCountParticle(byte colorMask, float x, float y, StringId text)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewSequenceCountParticle(++this.lastId, colorMask, x, y, text));
            }
        }

        public void AddShockWaveDustParticle(ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewShockWaveDust(++this.lastId, shockWaveSettings, x, y, z, vx, vy, vz, rotation, rotationalVelocity, isFront));
            }
        }

        public void AddPoofDustParticle(ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewPoofDust(++this.lastId, shockWaveSettings, x, y, z, vx, vy, vz, rotation, rotationalVelocity, isFront));
            }
        }

        public void AddPatternCompleteParticle(float x, float y, int order)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewPatternCompleteParticle(++this.lastId, x, y));
            }
        }

        public void AddPatternBrokenParticle(float x, float y, int order)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewPatternBrokenParticle(++this.lastId, x, y));
            }
        }

        public void AddSparkleParticle(float x, float y, float theta)
        {
            if (this.IsEnabled)
            {
                this.AddParticle(PoolManager.GetNewSparkleParticle(++this.lastId, x, y, theta));
            }
        }

        /// <summary>
        /// Removes and deactivates only the particles in newParticles. These are the ones added
        /// since the last fetch, or the ones returned by the last fetch if nothing was added since.
        /// Older particles stay in the live list.
        /// </summary>
        public void Clear()
        {
            foreach (IBoardParticle particle in this.newParticles)
            {
                this.particles.Remove(particle);
                particle.ForceInactive();
            }
            this.newParticles.Clear();
        }

        /// <summary>
        /// A null from the pool is dropped here, after the caller has already taken its id.
        /// </summary>
        private void AddParticle(IBoardParticle particle)
        {
            if (particle == null)
            {
                return;
            }

            // Same lazy reset as in GetNewParticlesAdded, so the first add after a fetch starts a
            // new batch.
            if (this.resetNewParticles)
            {
                this.resetNewParticles = false;
                this.newParticles.Clear();
            }

            this.particles.Add(particle);
            this.newParticles.Add(particle);
        }
    }
}
