/*
 * Compares achievement ids by value and hashes each by its integer value, so dictionaries keyed by
 * AchievementId can use it; one shared Instance is exposed for reuse.
 */
#region using directives

using System;
using System.Collections.Generic;

#endregion

namespace Bellalin.Common.Models.Achievements
{
  public class AchievementIdComparer : IEqualityComparer<AchievementId>
  {
#region IEqualityComparer<AchievementId> Members

    public Boolean Equals(AchievementId x, AchievementId y)
    {
      return x == y;
    }


    public Int32 GetHashCode(AchievementId obj)
    {
      return (Int32)obj;
    }


#endregion

    public static readonly AchievementIdComparer Instance = new AchievementIdComparer();
  }
}
