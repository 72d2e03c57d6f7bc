namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// Which panel a slot is; each subclass passes its own type to the base.
    /// </summary>
    public enum LobbySlotType
    {
        Simulation,
        Leaderboard,
        Challenges,
        Stats,
        EarnedMedals
    }
}
