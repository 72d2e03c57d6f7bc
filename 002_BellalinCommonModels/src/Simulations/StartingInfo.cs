namespace Bellalin.Common.Models.Simulations
{
    #region StartingInfo Structure

    /// <summary>
    /// Contains the initial layout information that drives the starting "pattern" once the active one is completed (or a new game is started). If
    /// a FirstPatternBlock or SecondPatternBlock are set to 255 it indicates no pattern pre-generated for it.
    /// </summary>
    internal struct StartingInfo
    {
        /// <summary>
        /// The block fields use 255 to mean no block was pre-generated for that position.
        /// </summary>
        public readonly bool IsVirtualBlock; 
        public readonly byte FirstPatternBlock;
        public readonly byte SecondPatternBlock;

        /// <summary>
        /// Immutable layout used to seed the next pattern: the virtual block flag and up to two
        /// pattern block values.
        /// </summary>
        public StartingInfo(bool isVirtualBlock, byte firstPatternBlock, byte secondPatternBlock)
        {
            this.IsVirtualBlock = isVirtualBlock;
            this.FirstPatternBlock = firstPatternBlock;
            this.SecondPatternBlock = secondPatternBlock;
        }
    }

    #endregion
}
