using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// A stat shown on a stats panel and the label shown beside its value.
    /// </summary>
    public struct StatValuePair
    {
        public StatValuePair(StatType stat, StringId label)
        {
            this.Stat = stat;
            this.Label = label;
        }

        public StatType Stat { get; private set; }

        public StringId Label { get; private set; }
    }
}
