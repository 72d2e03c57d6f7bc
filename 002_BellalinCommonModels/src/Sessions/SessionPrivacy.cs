namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Who may find and join a session.
    /// </summary>
    public enum SessionPrivacy
    {
        Public,
        FriendsOnly,
        Private,
        Online
    }
}
