/*
 * A record of one match event: its type and tick, a byte snapshot of game state, scores, the
 * source and target players, and two extra integers. The fields are readonly and set only by the
 * constructors.
 */
using Bellalin.Common.Models.Players;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Common.Models.Matches
{
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "Needed for base class")]
    public class MatchAction
    {
        #region Constructors

        public MatchAction(MatchActionType matchActionType, uint tick,
            byte[] gameState, int[] scores, IPlayer sourcePlayer, IPlayer targetPlayer,
            int additionalInfo1, int additionalInfo2)
        {
            MatchActionType = matchActionType;
            Tick = tick;
            GameState = gameState;
            Scores = scores;
            SourcePlayer = sourcePlayer;
            TargetPlayer = targetPlayer;
            AdditionalInfo1 = additionalInfo1;
            AdditionalInfo2 = additionalInfo2;
        }

        /// <summary>
        /// Leaves both extra integers at 0.
        /// </summary>
        public MatchAction(MatchActionType matchActionType, uint tick,
            byte[] gameState, int[] scores, IPlayer sourcePlayer, IPlayer targetPlayer)
            : this(matchActionType, tick, gameState, scores, sourcePlayer, targetPlayer, 0, 0)
        {
        }
        #endregion

        #region Properties

        public readonly MatchActionType MatchActionType;

        public readonly uint Tick;

        /// <summary>
        /// The array is stored as passed in, so readonly fixes only the reference; anyone holding
        /// the same array can still change its contents.
        /// </summary>
        public readonly byte[] GameState;

        public readonly int[] Scores;

        public readonly IPlayer SourcePlayer;

        public readonly IPlayer TargetPlayer;

        public readonly int AdditionalInfo1;

        public readonly int AdditionalInfo2;
        #endregion
    }
}
