using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The settings that every mode, board and menu reads.
    /// </summary>
    public interface ISettings
    {
        AttractSettings AttractSettings { get; }

        AudioSettings AudioSettings { get; }

        LocalPlayerSettings LocalPlayerSettings { get; }

        AISettings[] AISettings { get; }

        AvatarType[] AvatarsAvailable { get; }

        /// <summary>
        /// AvatarsAvailableInts is a separate int array, and nothing in this interface ties it to
        /// AvatarsAvailable.
        /// </summary>
        int[] AvatarsAvailableInts { get; }

        ShipSettings ShipSettings { get; }

        BlockSettings BlockSettings { get; }

        MissileSettings MissileSettings { get; }

        BoardSettings BoardSettings { get; }

        ShockWaveSettings ShockWaveSettings { get; }

        BoardPieceFactorySettings BoardPieceFactorySettings { get; }

        GameServiceSettings GameServiceSettings { get; }

        ConfiguringSettings ConfiguringSettings { get; }

        MatchSettings MatchSettings { get; }

        ModeType[] SinglePlayerModes { get; }

        ModeType[] MultiPlayerModes { get; }

        ModeType[] OnlineMultiPlayerModes { get; }

        MatchModeSettings[] MatchModesAvailable { get; }

        MatchPlayerSettings MatchPlayerSettings { get; }

        /// <summary>
        /// PuzzleSettings, RoundSettings and MatchModeSettings are the only members with setters;
        /// every other setting is read-only through this interface.
        /// </summary>
        PuzzleSettings PuzzleSettings { get; set; }

        RoundSettings RoundSettings { get; set; }

        SimulationSettings SimulationSettings { get; }

        ExpoSettings ExpoSettings { get; }

        MatchModeSettings MatchModeSettings { get; set; }

        void CreateMatchModeSettings();

        void DisableLockedModifiers(uint unlockedModifiers);

        void SetToExpoMode();
    }
}
