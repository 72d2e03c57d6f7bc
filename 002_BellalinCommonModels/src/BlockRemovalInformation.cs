/*
 * Value struct recording how a block was removed and the round state at that moment: the removal
 * type, a pattern color mask, the count of blocks shot in sequence, the count of consecutive
 * matches, and whether a bonus block was included.
 */
#region using directives

#endregion

namespace Bellalin.Common.Models
{
  public struct BlockRemovalInformation
  {
    /// <summary>
    /// Copies each argument into its field; the fields are public, so any of them can be
    /// overwritten later.
    /// </summary>
    public BlockRemovalInformation(BlockRemovalType removalType, byte patternColorMaskWhenRemoved, int numberOfBlocksShotInSequenceWhenRemoved, int numberOfConsecutiveMatchesInRoundWhenRemoved, bool containsBonusBlock)
    {
      RemovalType = removalType;
      PatternColorMaskWhenRemoved = patternColorMaskWhenRemoved;
      NumberOfBlocksShotInSequenceWhenRemoved = numberOfBlocksShotInSequenceWhenRemoved;
      NumberOfConsecutiveMatchesInRoundWhenRemoved = numberOfConsecutiveMatchesInRoundWhenRemoved;
      ContainsBonusBlock = containsBonusBlock;
    }

    public BlockRemovalType RemovalType;
    public byte PatternColorMaskWhenRemoved;
    public int NumberOfBlocksShotInSequenceWhenRemoved;
    public int NumberOfConsecutiveMatchesInRoundWhenRemoved;
    public bool ContainsBonusBlock;
  }
}
