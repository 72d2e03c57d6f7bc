/*
 * Converts a match mode's limit setting to LimitSettings and stores it in the player profile field
 * belonging to that mode.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Settings;
using System;

namespace Bellalin.Common.Models.Players.Profiles
{
    public static class Extension
    {
        public static void UpdatePlayerSettings(this IPlayerProfile profile, MatchModeSettings matchModeSettings)
        {
            LimitSettings matchModeLimit =
                LimitSettings.CreateFromMatchModeLimitSettings( matchModeSettings.MatchLimitSetting ); // convert matchLimit to LimitSettings
            // Six modes have a profile field; any other ModeType throws
            // ArgumentOutOfRangeException after the conversion, leaving the profile unchanged.
            switch (matchModeSettings.ModeType)
            {
                case ModeType.Freeplay:
                    profile.FreeplaySettings = matchModeLimit;
                    break;

                case ModeType.Elimination:
                    profile.EliminationSettings = matchModeLimit;
                    break;

                case ModeType.PuzzleRace:
                    profile.PuzzleRaceSettings = matchModeLimit;
                    break;

                case ModeType.TugOfWar:
                    profile.TugOfWarSettings = matchModeLimit;
                    break;

                case ModeType.InfinitePuzzle:
                    profile.InfinipuzzleSettings = matchModeLimit;
                    break;

                case ModeType.PracticePuzzle:
                    profile.PracticePuzzleSettings = matchModeLimit;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
