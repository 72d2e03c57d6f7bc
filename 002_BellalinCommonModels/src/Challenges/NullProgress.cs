#region Using Directives

using System;

using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tracing;

#endregion

namespace Bellalin.Common.Models.Challenges
{
    public sealed class NullProgress : IProgress
    {
        #region Fields

        // If someone is controlling the experience (ie: this is an AI), the game will
        // automatically set the experience of the profile to these values when the 
        // IPlayerProfile is created.
        static readonly int[] DefaultExperience =
        {
            Progress.CalculateExperienceNeededForLevel(1) - 1,
            Progress.CalculateExperienceNeededForLevel(4),
            Progress.CalculateExperienceNeededForLevel(9),
            Progress.CalculateExperienceNeededForLevel(19),
            Progress.CalculateExperienceNeededForLevel(29)
        };

        #endregion Fields

        #region Constructor

        public NullProgress(PlayerType playerType)
        {
            this.Level = 1;
            if (playerType.IsRobot())
            {
                // This assumes the robot PlayerType values are consecutive and start at 2. Any
                // robot value past the fifth would index outside DefaultExperience and throw.
                this.SetExperienceImmediately(DefaultExperience[(int)playerType - 2]);
            }
        }

        #endregion Constructor

        public int Level
        {
            get;
            private set;
        }


        /// <summary>
        /// There is no per-match snapshot, so this always equals the current Level.
        /// </summary>
        public int LevelAtStartOfMatch
        {
            get { return this.Level; }
        }


        public float NextLevelPercentComplete
        {
            get { return 0; }
        }


        public int Experience
        {
            get;
            private set;
        }


        public int BufferedExperience
        {
            get;
            private set;
        }


        public int LevelRelativeExperience
        {
            get { return 0; }
        }


        public int ExperienceNeededForNextLevel
        {
            get { return 0; }
        }


        public int ExperienceImmediate
        {
            get;
            private set;
        }


        public void AddExperience(ChallengeAndMedalId challengeAndMedalId, int xp)
        {

        }


        public void AnimateExperience(int xp)
        {

        }


        public bool GetPendingAnimation(out ChallengeAndMedalId challengeAndMedalId, out int xp)
        {
            challengeAndMedalId = ChallengeAndMedalId.Null;
            xp = 0;
            return false;
        }


        public void StartAddingExperienceFor(ChallengeAndMedalId challengeAndMedalId)
        {

        }

        /// <summary>
        /// Forces the gamer to have the experience points specified
        /// </summary>
        /// <param name="xp">The number of xp the gamer has now</param>
        public void SetExperienceImmediately(int xp)
        {
            this.ExperienceImmediate = xp;
            this.Experience = xp;
            this.Level = Progress.CalculateLevelForExperience(this.Experience);
        }


        /// <summary>
        /// No authority value is kept here. The call behaves exactly like SetExperienceImmediately,
        /// and later calls can still replace it.
        /// </summary>
        public void SetExperienceAuthority(int xp)
        {
            // Allow the authoritative set of xp to stay. This xp cannot change based on
            // what the player does.
            this.SetExperienceImmediately(xp);
        }


        public void Update(float elapsedTime)
        {

        }


        public void FlushPendingExperience()
        {

        }


        public void Restore(ChallengeData data)
        {

        }

        public void Reset()
        {

        }


        public void RecordToLeaderboard()
        {

        }


        public void RecordMatchStart()
        {

        }
    }
}
