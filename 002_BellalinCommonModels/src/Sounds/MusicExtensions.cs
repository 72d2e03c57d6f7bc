/*
 * Maps a level background to its music and ambience tracks. Each of the twelve themed background
 * pairs (a base value and its Puzzle variant) has three tracks. ToMusic rotates through them using
 * static state shared by every caller: the last background queried, the last level id that caused
 * an advance, a rotation index and a one-shot ShouldAdvanceMusic flag. Any background outside
 * those pairs gets Music.Default and leaves the rotation where it is. ToAmbience is a plain lookup
 * with no state.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Sounds
{
    public static class MusicExtensions
    {
        /// <summary>
        /// Updated on every ToMusic call, themed or not, so coming back from any other background
        /// to a themed one counts as a change.
        /// </summary>
        private static BackgroundType lastQueried;
        /// <summary>
        /// Only written when the rotation advances, so it holds the level of the last advance
        /// rather than the last query.
        /// </summary>
        private static int lastLevelQueried;

        /// <summary>
        /// Rotation position, always 0, 1 or 2. It starts at 0 and only changes through the
        /// modulo-3 step below.
        /// </summary>
        private static int gameMusicIndex = 0;

        /// <summary>
        /// One-shot request to move the rotation on. Every ToMusic call clears it, including calls
        /// for backgrounds that cannot advance.
        /// </summary>
        public static bool ShouldAdvanceMusic
        {
            get;
            set;
        }

        /// <summary>
        /// Picks the track for the current rotation index, then moves the index on if the
        /// background or selected level changed or an advance was requested. The track returned
        /// comes from the index as it was on entry, so an advance only affects later calls.
        /// Example: with index 0 and a stored level of 0, a call for GoblinKing on level 5 returns
        /// GoblinKing, advances to index 1 and stores level 5. A repeat call with the same inputs
        /// then returns GoblinKing2 without advancing.
        /// </summary>
        public static Music ToMusic(this BackgroundType background)
        {
            // Any one of three triggers is enough; the level id is read from the primary profile
            // on each call.
            bool shouldAdvance = background != lastQueried ||
                PlayerProfileManager.Instance.PrimaryProfile.SelectedLevelId != lastLevelQueried ||
                ShouldAdvanceMusic;

            // Cleared before the switch so the request is spent even when the background is
            // unthemed.
            ShouldAdvanceMusic = false;
            lastQueried = background;

            // Fallback track, kept only when no themed case matches.
            Music music = Music.Default;
            // Base and Puzzle variants fall through to the same branch, so they share tracks and
            // the same rotation.
            switch (background)
            {
                case BackgroundType.GoblinKing:
                case BackgroundType.GoblinKingPuzzle:
                    // Same index-to-track pattern in every themed case: 0 picks the first track, 1
                    // the second, and 2 (sharing its branch with the default label) the third.
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.GoblinKing;
                            break;
                        case 1:
                            music = Music.GoblinKing2;
                            break;
                        default:
                        case 2:
                            music = Music.GoblinKing3;
                            break;
                    }

                    break;
                case BackgroundType.LichKing:
                case BackgroundType.LichKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.LichKing;
                            break;
                        case 1:
                            music = Music.LichKing2;
                            break;
                        default:
                        case 2:
                            music = Music.LichKing3;
                            break;
                    }

                    break;
                case BackgroundType.JungleKing:
                case BackgroundType.JungleKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.JungleKing;
                            break;
                        case 1:
                            music = Music.JungleKing2;
                            break;
                        default:
                        case 2:
                            music = Music.JungleKing3;
                            break;
                    }

                    break;
                case BackgroundType.SausageKing:
                case BackgroundType.SausageKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.SausageKing;
                            break;
                        case 1:
                            music = Music.SausageKing2;
                            break;
                        default:
                        case 2:
                            music = Music.SausageKing3;
                            break;
                    }

                    break;
                case BackgroundType.QueenBee:
                case BackgroundType.QueenBeePuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.QueenBee;
                            break;
                        case 1:
                            music = Music.QueenBee2;
                            break;
                        default:
                        case 2:
                            music = Music.QueenBee3;
                            break;
                    }

                    break;
                case BackgroundType.QueenOfTheNile:
                case BackgroundType.QueenOfTheNilePuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.QueenOfTheNile;
                            break;
                        case 1:
                            music = Music.QueenOfTheNile2;
                            break;
                        default:
                        case 2:
                            music = Music.QueenOfTheNile3;
                            break;
                    }

                    break;
                case BackgroundType.SeaQueen:
                case BackgroundType.SeaQueenPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.SeaQueen;
                            break;
                        case 1:
                            music = Music.SeaQueen2;
                            break;
                        default:
                        case 2:
                            music = Music.SeaQueen3;
                            break;
                    }

                    break;
                case BackgroundType.SnowQueen:
                case BackgroundType.SnowQueenPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.SnowQueen;
                            break;
                        case 1:
                            music = Music.SnowQueen2;
                            break;
                        default:
                        case 2:
                            music = Music.SnowQueen3;
                            break;
                    }

                    break;
                case BackgroundType.DancingQueen:
                case BackgroundType.DancingQueenPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.DancingQueen;
                            break;
                        case 1:
                            music = Music.DancingQueen2;
                            break;
                        default:
                        case 2:
                            music = Music.DancingQueen3;
                            break;
                    }

                    break;
                case BackgroundType.HomecomingKing:
                case BackgroundType.HomecomingKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.HomecomingKing;
                            break;
                        case 1:
                            music = Music.HomecomingKing2;
                            break;
                        default:
                        case 2:
                            music = Music.HomecomingKing3;
                            break;
                    }

                    break;
                case BackgroundType.QueenOfHearts:
                case BackgroundType.QueenOfHeartsPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.QueenOfHearts;
                            break;
                        case 1:
                            music = Music.QueenOfHearts2;
                            break;
                        default:
                        case 2:
                            music = Music.QueenOfHearts3;
                            break;
                    }

                    break;
                case BackgroundType.TheKing:
                case BackgroundType.TheKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            music = Music.TheKing;
                            break;
                        case 1:
                            music = Music.TheKing2;
                            break;
                        default:
                        case 2:
                            music = Music.TheKing3;
                            break;
                    }
                    break;
                default:
                    // Unthemed backgrounds never advance the rotation and never record a level,
                    // though lastQueried was already updated above.
                    shouldAdvance = false;
                    music = Music.Default;
                    break;
            }

            if (shouldAdvance)
            {
                // Cycles 0, 1, 2, then back to 0.
                gameMusicIndex = (gameMusicIndex + 1) % 3;
                // Stored so the same level does not advance again on the next query unless the
                // background changes or the flag is set.
                lastLevelQueried = PlayerProfileManager.Instance.PrimaryProfile.SelectedLevelId;
            }

            return music;
        }

        /// <summary>
        /// Returns the ambience loop for each themed pair, using the same pairs as ToMusic, without
        /// touching the rotation state.
        /// </summary>
        public static Music? ToAmbience(this BackgroundType background)
        {
            switch (background)
            {
                case BackgroundType.GoblinKing:
                case BackgroundType.GoblinKingPuzzle:
                    return Music.GoblinKingAmbience;
                case BackgroundType.LichKing:
                case BackgroundType.LichKingPuzzle:
                    return Music.LichKingAmbience;
                case BackgroundType.JungleKing:
                case BackgroundType.JungleKingPuzzle:
                    return Music.JungleKingAmbience;
                case BackgroundType.SausageKing:
                case BackgroundType.SausageKingPuzzle:
                    return Music.SausageKingAmbience;
                case BackgroundType.QueenBee:
                case BackgroundType.QueenBeePuzzle:
                    return Music.QueenBeeAmbience;
                case BackgroundType.QueenOfTheNile:
                case BackgroundType.QueenOfTheNilePuzzle:
                    return Music.QueenOfTheNileAmbience;
                case BackgroundType.SeaQueen:
                case BackgroundType.SeaQueenPuzzle:
                    return Music.SeaQueenAmbience;
                case BackgroundType.SnowQueen:
                case BackgroundType.SnowQueenPuzzle:
                    return Music.SnowQueenAmbience;
                case BackgroundType.DancingQueen:
                case BackgroundType.DancingQueenPuzzle:
                    return Music.DancingQueenAmbience;
                case BackgroundType.HomecomingKing:
                case BackgroundType.HomecomingKingPuzzle:
                    return Music.HomecomingKingAmbience;
                case BackgroundType.QueenOfHearts:
                case BackgroundType.QueenOfHeartsPuzzle:
                    return Music.QueenOfHeartsAmbience;
                case BackgroundType.TheKing:
                case BackgroundType.TheKingPuzzle:
                    return Music.TheKingAmbience;
            }

            // Backgrounds outside the themed pairs have no ambience, signalled by null.
            return null;
        }
    }
}
