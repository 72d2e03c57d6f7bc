/*
 * Holds one immutable leaderboard row: scoreboard, rank, character index, value, platform and
 * owning profile, all set once in the constructor. The display name prefers the name passed in and
 * falls back to the profile's name, and the picture comes from the profile when one is present.
 */
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    public class Score : IScore
    {
        /// <summary>
        /// Name given to the constructor; ScoreKeeper passes null so the profile's name is shown.
        /// </summary>
        private readonly string nameOverride;

        public Score(ScoreboardId scoreboardId, 
            string playerName, 
            int rank,
            int characterIndex, 
            int value, 
            PlatformServicesType platformType,
            IPlayerProfile playerProfile)
        {
            ScoreboardId = scoreboardId;
            nameOverride = playerName;
            Rank = rank;
            CharacterIndex = characterIndex;
            Value = value;
            PlatformType = platformType;
            PlayerProfile = playerProfile;
        }

        public ScoreboardId ScoreboardId { get; private set; }
        public int CharacterIndex { get; private set; }
        public PlatformServicesType PlatformType { get; private set; }
        public IPlayerProfile PlayerProfile { get; private set; }
        public int Rank { get; private set; }
        public int Value { get; private set; }

        public string PlayerName
        {
            get
            {
                // A null or empty name falls back to the profile; with no profile the override is
                // returned as-is, possibly null or empty.
                if (string.IsNullOrEmpty(nameOverride) && PlayerProfile != null)
                {
                    return PlayerProfile.Name;
                }
                else
                {
                    return nameOverride;
                }
            }
        }

        public IPicture ProfilePicture
        {
            get
            {
                if (PlayerProfile == null)
                {
                    return null;
                }
                else
                {
                    return PlayerProfile.Picture;
                }
            }
        }
    }
}
