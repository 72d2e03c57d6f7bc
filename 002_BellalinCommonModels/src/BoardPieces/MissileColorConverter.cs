namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// The colour a missile flies in: the colour of the block it is sent to pick up, which is the
    /// colour the ship holds next; with no block, the colour of the ship's guide.
    /// </summary>
    public static class MissileColorConverter
    {
        public static byte GetNextMissileColorMask(IBlock blockToDestroy, byte guideColorMask)
        {
            if (blockToDestroy == null)
            {
                return guideColorMask;
            }

            return blockToDestroy.BlockTypeCollisionMask;
        }
    }
}
