/*
 * Holds one player's presence snapshot and writes its numeric part to a binary stream.
 * IsHighPriorityPresence sorts presence types into two throttling classes. IsEqual decides whether
 * a new snapshot differs enough from an earlier one to be worth sending. PresenceManager uses both
 * before it passes a snapshot to the message factory.
 */
using System.IO;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Presence
{
    public struct PresenceData
    {
        public PlayerId PlayerId;
        public PresenceType PresenceType;
        public ModeType ModeType;
        public int CurrentScore;
        public SessionState SessionState;
        public GameStateType GameStateType;
        public int LevelId;
        public int StarRating;
        public SessionPrivacy SessionPrivacy;
        public int NumberOfOpenSlots;
        public string LocalizedStringLong;
        public string LocalizedStringShort;

        /// <summary>
        /// Default value of the struct: numeric fields are 0, each enum holds its zero value,
        /// PlayerId is its default and both strings are null.
        /// </summary>
        public static readonly PresenceData Empty = new PresenceData();

        public PresenceData(PlayerId playerId, PresenceType presenceType, ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId,
            int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots, string localizedStringLong, string localizedStringShort)
        {
            PlayerId = playerId;
            this.PresenceType = presenceType;
            this.ModeType = modeType;
            this.CurrentScore = currentScore;
            this.SessionState = sessionState;
            this.GameStateType = gameStateType;
            this.LevelId = levelId;
            this.StarRating = starRating;
            this.SessionPrivacy = sessionPrivacy;
            this.NumberOfOpenSlots = numberOfOpenSlots;
            this.LocalizedStringLong = localizedStringLong;
            this.LocalizedStringShort = localizedStringShort;
        }


        /// <summary>
        /// True for the arcade, story, practice puzzle and cutscene types and for the three
        /// multiplayer types. Every other presence type falls to default and counts as low
        /// priority.
        /// </summary>
        public bool IsHighPriorityPresence
        {
            get
            {
                switch (PresenceType)
                {
                
                    case PresenceType.PlayingArcade:
                    case PresenceType.PlayingStory:
                    case PresenceType.PlayingPracticePuzzle:
                    case PresenceType.WatchingCutscene:

                    case PresenceType.PlayingLocalMultiplayer:
                    case PresenceType.PlayingFriendOnlyMultiplayer:
                    case PresenceType.PlayingPublicMultiplayer:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Writes a fixed 13-byte record: byte, byte, Int32 score, byte, byte, Int16 level, then
        /// three bytes, in BinaryWriter's little-endian order. PlayerId and both localized strings
        /// are not written. The narrowing casts keep only the low bits, so a LevelId of 70000 is
        /// written as 4464 and 300 open slots as 44.
        /// </summary>
        public void WriteData(BinaryWriter writer)
        {
            writer.Write((byte)this.PresenceType);
            writer.Write((byte)this.ModeType);
            writer.Write(CurrentScore);
            writer.Write((byte)this.SessionState);
            writer.Write((byte)this.GameStateType);
            writer.Write((short)LevelId);
            writer.Write((byte)StarRating);
            writer.Write((byte)this.SessionPrivacy);
            writer.Write((byte)this.NumberOfOpenSlots);
        }

        /// <summary>
        /// With detailed attributes, all eight passed values are compared. Otherwise only mode,
        /// game state and level count, so a change in score or open slots alone reports equal.
        /// PresenceType, PlayerId and the strings are never compared.
        /// </summary>
        public bool IsEqual(bool useDetailedAttributes, ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating,
            SessionPrivacy sessionPrivacy, int numberOfOpenSlots)
        {
            if (useDetailedAttributes)
            {
                return ModeType == modeType && CurrentScore == currentScore && this.SessionState == sessionState && this.GameStateType == gameStateType &&
                       LevelId == levelId && StarRating == starRating && this.SessionPrivacy == sessionPrivacy && NumberOfOpenSlots == numberOfOpenSlots;
            }
            else
            {
                return ModeType == modeType && this.GameStateType == gameStateType && LevelId == levelId;
            }
        }

       
    }
}
