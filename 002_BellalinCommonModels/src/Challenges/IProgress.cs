using Bellalin.Common.Models.Persistence;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// A player's experience and level, with the experience still to be animated.
    /// </summary>
    public interface IProgress
    {
        int Level { get; }

        int LevelAtStartOfMatch { get; }

        float NextLevelPercentComplete { get; }

        int Experience { get; }

        int LevelRelativeExperience { get; }

        int ExperienceNeededForNextLevel { get; }

        int ExperienceImmediate { get; }

        void Restore(ChallengeData data);

        void Reset();

        void AnimateExperience(int xp);

        /// <summary>
        /// The two out values are always assigned when this returns. AddExperience takes the same
        /// challenge and medal id, so a pending amount stays tied to its challenge.
        /// </summary>
        bool GetPendingAnimation(out ChallengeAndMedalId challengeAndMedalId, out int xp);

        void AddExperience(ChallengeAndMedalId challengeAndMedalId, int xp);

        void FlushPendingExperience();

        void SetExperienceImmediately(int xp);

        void SetExperienceAuthority(int xp);

        void Update(float elapsedTime);

        void RecordToLeaderboard();

        void RecordMatchStart();
    }
}
