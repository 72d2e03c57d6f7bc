/*
 * Holds one player's end-of-game placement: an optional pedestal, whether they won alone, whether
 * they finished last, and two achievement flags.
 */
using System.Diagnostics.CodeAnalysis;

using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Players
{
    public sealed class GamePerformance
    {
        /// <summary>
        /// Chains to the main constructor with no pedestal and both placement flags false; neither
        /// constructor sets the achievement flags, so they start false.
        /// </summary>
        public GamePerformance()
            : this(null, false, false)
        {
            // init values to the default of the constructor.
        }

        public GamePerformance(
			PedestalType? pedestalType,
			bool isSoloWinner,
			bool isInLastPlace)
        {
            this.PedestalType = pedestalType;
            this.IsSoloWinner = isSoloWinner;
            this.IsInLastPlace = isInLastPlace;
        }

        public PedestalType? PedestalType
        {
            get;
            set;
        }

        public bool IsSoloWinner
        {
            get;
            set;
        }

        public bool IsInLastPlace
        {
            get;
            set;
        }

        public bool IsAchievement
        {
            get;
            set;
        }

        public bool IsClappingAchievement
        {
            get;
            set;
        }
    }
}
