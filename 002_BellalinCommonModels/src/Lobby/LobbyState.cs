namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// The page the Challenges screen opens on; SelectExtra opens it on Stats or Leaderboards.
    /// </summary>
    public enum LobbyState
    {
        Quests,
        Stats,
        Leaderboards
    }
}
