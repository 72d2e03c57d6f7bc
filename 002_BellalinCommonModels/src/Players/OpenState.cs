namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// Who may take a slot that no human holds. The IfNotBot states open the slot only while no
    /// robot sits in it.
    /// </summary>
    public enum OpenState
    {
        Used,
        OpenLocal,
        OpenFriends,
        OpenPublic,
        OpenFriendsIfNotBot,
        OpenPublicIfNotBot,
    }
}
