namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Provides a tuple with additional data for compactly representing
    /// priority alteration conditions.
    /// </summary>
    /// <remarks>
    /// Because the challenges are stateless, we never know exactly what the challenge or mode holding the reference
    /// to a Challenge instance is doing. That being said, we can only operate with states that are completely
    /// independent. The main condition we need to check is whether we are currently-active (i.e. running a challenge session)
    /// by a bucket and medal id, or just-used (i.e. exited the session, or are about to start the session, but are no longer
    /// the "active" session) by bucket.
    /// </remarks>
    public struct ChallengeBucketPriorityCondition
    {
        public ChallengeBucketId ChallengeBucketIdToCheck;
        /// <summary>
        /// When true, the condition matches an active challenge's bucket id. When false, it matches
        /// the bucket bits in justUsedBucketBits.
        /// </summary>
        public bool IsActiveElseJustUsed;
        public int ConditionalPriority;

        public ChallengeBucketPriorityCondition(ChallengeBucketId challengeBucketIdToCheck, bool isActiveElseJustUsed, int conditionalPriority)
        {
            this.ChallengeBucketIdToCheck = challengeBucketIdToCheck;
            this.IsActiveElseJustUsed = isActiveElseJustUsed;
            this.ConditionalPriority = conditionalPriority;
        }
    }
}
