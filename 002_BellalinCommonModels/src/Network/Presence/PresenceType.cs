namespace Bellalin.Common.Models.Network.Presence
{
    /// <summary>
    /// What a player is doing, as reported to the online service.
    /// </summary>
    public enum PresenceType
    {
        InMenu,
        PlayingArcade,
        PlayingStory,
        PlayingPracticePuzzle,
        WatchingCutscene,
        PlayingLocalMultiplayer,
        PlayingFriendOnlyMultiplayer,
        PlayingPublicMultiplayer
    }
}
