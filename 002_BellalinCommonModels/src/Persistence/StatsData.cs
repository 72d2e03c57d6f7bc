/*
 * Data contract that stores each tracked stat's value keyed by StatType, plus a version string.
 * Create reads every StatType from 0 to StatType.Length - 1 from the tracker into a dictionary
 * built with StatTypeComparer.Instance.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Persistence
{
   [DataContract]
   public class StatsData
   {
      public const string CurrentVersion = "1";

      public StatsData()
      {
          Stats = new Dictionary<StatType, int>(StatTypeComparer.Instance);
      }

      [DataMember]
      public Dictionary<StatType, int> Stats { get; set; }
      
      [DataMember]
      public string Version { get; set; }

      public static StatsData Create(IStatTracker statTracker)
      {
          // StatType.Length serves as the count, so it is not stored itself.
          const int length = (int)StatType.Length;

          var result = new StatsData();
          for (int i = 0; i < length; ++i)
          {
              StatType statType = (StatType)i;
              result.Stats[statType] = statTracker.Get(statType);
          }
          result.Version = CurrentVersion;
          return result;
      }
   }
}
