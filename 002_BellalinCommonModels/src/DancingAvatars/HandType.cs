namespace Bellalin.Common.Models.DancingAvatars
{
    /// <summary>
    /// The drawing of an avatar's hand; a winner's taunt is sent as one of these in a byte.
    /// </summary>
    public enum HandType
    {
        Standard,
        HappyPhone,
        UnhappyPhone,
        Peace,
        PointFront,
        Punch,
    }
}
