/*
 * Keeps five float timings for block movement, destruction, dispersal, collection and falling,
 * plus a constant default movement time of 0.1.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class BlockSettings
    {
        public const float DefaultMovementTime = 0.1f;

        public BlockSettings(float minTurnTime, float additionalRandomTurnTime, float durationInBlastedState, float shockWaveCooldownMilliseconds)
        {
            // Parameters map by position to differently named properties; FallTime takes
            // minTurnTime too, so FallTime and MovementTime start equal.
            DisperseTime = durationInBlastedState;
            MovementTime = minTurnTime;
            DestructionTime = additionalRandomTurnTime;
            CollectionTime = shockWaveCooldownMilliseconds;

            FallTime = minTurnTime;
        }

        #region Public Properties

        public float MovementTime { get; set; }

        public float DestructionTime { get; set; }

        public float DisperseTime { get; set; }

        public float CollectionTime { get; set; }

        public float FallTime { get; set; }

        #endregion
    }
}
