/*
 * Holds match limit settings in a data-contract form for persistence and copies them to and from
 * the live MatchModeLimitSettings. CreateFromMatchModeLimitSettings takes a snapshot and stores
 * the configuration modifiers as an integer packet. UpdateMatchModeLimitSettings writes a stored
 * snapshot back onto an existing settings object and rebuilds the modifiers from that packet.
 */
using System.Runtime.Serialization;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Persistence
{
    [DataContract]
    public sealed class LimitSettings
    {
        [DataMember]
        public int SelectedOptionIndex { get; set; }
        
        [DataMember]
        public bool IsRubberBandingEnabled { get; set; }
        
        [DataMember]
        public bool UseSameBoards { get; set; }
        
        /// <summary>
        /// Stored as the int from GetPacketForPersistance, unlike the 8-byte value the network
        /// message carries.
        /// </summary>
        [DataMember]
        public int ConfigurationModifierSettingsPacket { get; set; }

        [DataMember]
        public bool BlockBadMoves { get; set; }

        [DataMember]
        public bool SlowDownFinalShot { get; set; }

        /// <summary>
        /// The argument must not be null, since each property is read from it directly.
        /// </summary>
        public static LimitSettings CreateFromMatchModeLimitSettings(MatchModeLimitSettings matchModeLimitSettings)
        {
            return new LimitSettings
            {
                IsRubberBandingEnabled = matchModeLimitSettings.IsRubberBandingEnabled,
                UseSameBoards = matchModeLimitSettings.UseSameBoards,
                SelectedOptionIndex = matchModeLimitSettings.SelectedOptionIndex,
                ConfigurationModifierSettingsPacket = matchModeLimitSettings.ConfigurationModifierSettings.GetPacketForPersistance(),
                BlockBadMoves = matchModeLimitSettings.BlockBadMoves,
                SlowDownFinalShot = matchModeLimitSettings.SlowDownFinalShot,
            };
        }

        public static void UpdateMatchModeLimitSettings(LimitSettings limitSettings, MatchModeLimitSettings matchModeLimitSettings)
        {
            // A null snapshot leaves the target unchanged. When the snapshot is present, the
            // target must be non-null.
            if (limitSettings != null)
            {
                matchModeLimitSettings.SelectedOptionIndex = limitSettings.SelectedOptionIndex;
                matchModeLimitSettings.IsRubberBandingEnabled = limitSettings.IsRubberBandingEnabled;
                matchModeLimitSettings.UseSameBoards = limitSettings.UseSameBoards;
                // A new modifier object replaces the old one instead of editing it in place.
                matchModeLimitSettings.ConfigurationModifierSettings = new ConfigurationModifierSettings(limitSettings.ConfigurationModifierSettingsPacket, true);
                matchModeLimitSettings.BlockBadMoves = limitSettings.BlockBadMoves;
                matchModeLimitSettings.SlowDownFinalShot = limitSettings.SlowDownFinalShot;
            }
        }
    }
}
