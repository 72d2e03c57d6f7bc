/*
 * Equality comparer for SoundEffect that tests values with == and hashes each to its integer
 * value; the shared Instance can be handed to hash-based collections keyed by SoundEffect.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Sounds
{
    public class SoundEffectComparer : IEqualityComparer<SoundEffect>
    {
        public static readonly SoundEffectComparer Instance = new SoundEffectComparer();

        #region IEqualityComparer<SoundEffect> Members

        public bool Equals(SoundEffect x, SoundEffect y)
        {
            return x == y;
        }

        public int GetHashCode(SoundEffect obj)
        {
            return (int) obj;
        }

        #endregion
    }
}
