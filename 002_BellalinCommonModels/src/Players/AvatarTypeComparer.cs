/*
 * Equality comparer for AvatarType that compares values with == and uses the integer value as the
 * hash; a shared Instance can be reused.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Players
{
    public class AvatarTypeComparer : IEqualityComparer<AvatarType>
    {
        public static readonly AvatarTypeComparer Instance = new AvatarTypeComparer();

        #region IEqualityComparer<AvatarType> Members

        public bool Equals(AvatarType x, AvatarType y)
        {
            return x == y;
        }

        public int GetHashCode(AvatarType obj)
        {
            return (int)obj;
        }

        #endregion
    }
}
