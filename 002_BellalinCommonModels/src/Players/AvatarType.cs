namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// The avatars, in character index order.
    /// </summary>
    public enum AvatarType
    {
        GoblinKing = 0,
        LichKing = 1,
        JungleKing = 2,
        SausageKing = 3,
        QueenBee = 4,
        QueenOfTheNile = 5,
        SeaQueen = 6,
        SnowQueen = 7,
        DancingQueen = 8,
        HomecomingKing = 9,
        QueenOfHearts = 10,
        TheKing = 11,
        GrayBlob = 12,
        /// <summary>
        /// Goblin and SeaKing are aliases of GoblinKing and share the value 0. A switch cannot have
        /// cases for both, and ToString cannot tell them apart.
        /// </summary>
        Goblin = GoblinKing,
        SeaKing = GoblinKing
    }
}
