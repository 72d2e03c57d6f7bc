#region Using Directives

using System;
using System.Collections.Generic;

using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;

#endregion

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Keeps track of the total amount of XP gained by the player, which
    /// in turn determines the player's level. The total is stored as a stat of the player's profile.
    /// </summary>
    public sealed class Progress : IProgress
    {
        #region Constants
        /// <summary>
        /// A public constant that no code here uses. It is kept for callers that time the level-up
        /// display.
        /// </summary>
        public const float HalfTimeDelayForLevelUp = 2f;

        #endregion

        enum ProgressState
        {
            Normal,
            AddingExperience,
            LevelingUp
        }

        readonly IPlayerProfile player;

        /// <summary>
        /// Keyed by the challenge or medal that gave the xp, using the custom comparer. At most one
        /// pending amount is held per id.
        /// </summary>
        readonly Dictionary<ChallengeAndMedalId, int> experienceToAdd = new Dictionary<ChallengeAndMedalId, int>(ChallengeAndMedalIdComparer.Instance);
        /// <summary>
        /// Keeps the FIFO order in which GetPendingAnimation hands out the amounts in
        /// experienceToAdd.
        /// </summary>
        readonly List<ChallengeAndMedalId> experiencesPending = new List<ChallengeAndMedalId>();

        /// <summary>
        /// When set, only this exact xp total is accepted, and AddExperience is ignored.
        /// RecordMatchStart clears it, so it lasts for one match.
        /// </summary>
        int? authorityXp;
        int lastRecordedXp;
        /// <summary>
        /// Seconds left before the next "experience added" sound may play. Update counts it down.
        /// </summary>
        float progressSoundTimer;

        public Progress(IPlayerProfile profile)
        {
            this.player = profile;
            this.Level = 1;
            this.LevelAtStartOfMatch = 1;
            this.authorityXp = null;
        }


        public int Level
        {
            get;
            private set;
        }


        public int LevelAtStartOfMatch
        {
            get;
            private set;
        }


        /// <summary>
        /// The fraction of the experience required for the next level that has been gained.
        /// </summary>
        public float NextLevelPercentComplete
        {
            get
            {
                int currentLevel = this.Level;
                // Level 1 starts at 0 xp. Each later level starts at the threshold of the level
                // before it.
                float levelZeroXp = currentLevel == 1 ? 0 : Progress.CalculateExperienceNeededForLevel(currentLevel - 1);

                float levelOneXp = Progress.CalculateExperienceNeededForLevel(currentLevel);

                float currentXp = this.Experience - levelZeroXp;
                float gapXp = levelOneXp - levelZeroXp;

                // For example, at level 2 with 3200 xp: (3200 - 2000) / (4400 - 2000) = 0.5. This
                // reads the animated Experience, not ExperienceImmediate.
                return currentXp / gapXp;
            }
        }


        /// <summary>
        /// This is the animated total. It trails ExperienceImmediate until AnimateExperience calls
        /// or SetExperienceImmediately catch it up.
        /// </summary>
        public int Experience
        {
            get;
            private set;
        }


        /// <summary>
        /// The portion of the total XP that has been gained since the player's current
        /// level started.
        /// </summary>
        public int LevelRelativeExperience
        {
            get
            {
                int currentLevelStart = this.Level == 1 ? 0 : Progress.CalculateExperienceNeededForLevel(this.Level - 1);
                return this.Experience - currentLevelStart;
            }
        }


        /// <summary>
        /// The level-relative number of experience points needed to reach the next level.
        /// i.e.: The level-relative XP ranges from 0 - ExperienceNeededForNextLevel
        /// </summary>
        public int ExperienceNeededForNextLevel
        {
            get
            {
                int currentLevelStart = this.Level == 1 ? 0 : Progress.CalculateExperienceNeededForLevel(this.Level - 1);
                int currentLevelEnd = Progress.CalculateExperienceNeededForLevel(this.Level);

                return currentLevelEnd - currentLevelStart;
            }
        }


        /// <summary>
        /// The total amount of xp the player has without transitioning or allowing
        /// level-up animations to come into play.
        /// </summary>
        public int ExperienceImmediate
        {
            get 
            { 
                // The profile's Experience stat is the stored total. This class keeps no separate
                // copy.
                return this.player.Stats.Get( StatType.Experience ); 
            }

            private set
            {
                // The stat is only exposed through Add, so setting a value is done as adding the
                // difference. A lower value gives a negative delta.
                int delta = value - this.ExperienceImmediate;
                this.player.Stats.Add( StatType.Experience, delta );
            }
        }


        /// <summary>
        /// Indicates the level the player is at for a given amount of experience.
        /// </summary>
        /// <param name="xp">The experience to tested.</param>
        /// <returns>The level.</returns>
        public static int CalculateLevelForExperience(int xp)
        {
            int level = 1;
            int levelXpRequired = Progress.CalculateExperienceNeededForLevel(level);
            // This walks up from level 1, so the cost grows with the level. A level is reached
            // once xp is at or above its threshold, for example 2000 xp gives level 2.
            while (levelXpRequired <= xp)
            {
                level++;
                levelXpRequired = Progress.CalculateExperienceNeededForLevel(level);
            }
            return level;
        }

        /// <summary>
        /// Indicates the amount of Xp the player must have in order to achieve a given level
        /// </summary>
        /// <param name="level">The level for which we wish to know the necessary xp.</param>
        /// <returns>The amount of xp needed.</returns>
        public static int CalculateExperienceNeededForLevel(int level)
        {
            if (level == 0)
            {
                // Since level is 1 based, this will give us the result of XP for the next level, 
                // so just return an arbitrary value indicating the user can never get there.
                Trace.Log(TraceLevel.Warning, TraceComponent.Profile, "Cannot calculate XP for level zero");
                // int.MaxValue cannot be reached, so a level-0 threshold never counts as passed.
                return int.MaxValue;
            }
            else
            {
                // The threshold for leaving a level. For example, level 1 gives
                // 100*round(2^1.5*10) - 800 = 100*28 - 800 = 2000, level 2 gives 4400, and level 3
                // gives 7200.
                return 100 * (int)Math.Round(Math.Pow(level + 1, 1.5) * 10) - 800;
            }
        }

        #region Completed Challenge Transfers, persistence and resets

        public void Restore(ChallengeData data)
        {
            // Saved data with zero or negative xp falls back to the profile's stat.
            if (data.Experience > 0)
            {
                this.lastRecordedXp = data.Experience;
                // lastRecordedXp is set first so that restoring does not itself count as a new
                // leaderboard score.
                this.SetExperienceImmediately(data.Experience);
            }
            else
            {
                this.lastRecordedXp = this.player.Stats.Get(StatType.Experience);
                this.SetExperienceImmediately(player.Stats.Get(StatType.Experience));
            }
        }

        public void Reset()
        {
            this.lastRecordedXp = 0;
            this.Level = 1;
            this.LevelAtStartOfMatch = 1;
            // The authority is cleared before the reset, or else the set to 0 would be rejected as
            // a conflict.
            this.authorityXp = null;
            this.SetExperienceImmediately(0);
        }

        #endregion Completed Challenge Transfers, persistence and resets

        #region Management Methods

        public void AnimateExperience(int xp)
        {
            // Only the displayed total moves here. The stat was already raised in AddExperience.
            this.Experience += xp;

            // Throttles the sound so that rapid calls play it at most once every 0.25 seconds of
            // Update time.
            if (this.progressSoundTimer <= 0)
            {
                Game.SoundPlayer.Play(SoundEffect.ExperienceAdded);
                this.progressSoundTimer = 0.25f;
            }

            // Level follows the animated total, so the level-up sound plays when the animation
            // crosses a threshold.
            if (this.Level < CalculateLevelForExperience(this.Experience))
            {
                Game.SoundPlayer.Play(SoundEffect.LevelUp);
                this.Level = CalculateLevelForExperience(this.Experience);

                // Check if this is the level 25 achievement
                if (this.ExperienceImmediate >= Progress.CalculateExperienceNeededForLevel(24))
                {
                    AchievementTracker.Instance.CompleteAchievementDirect(this.player, AchievementId.Rank25);
                }
            }
        }


        public bool GetPendingAnimation(out ChallengeAndMedalId challengeAndMedalId, out int xp)
        {
            if (this.experiencesPending.Count > 0)
            {
                challengeAndMedalId = this.experiencesPending[0];
                // The id is taken off the queue even if no amount is found for it. A duplicate id
                // queued by AddExperience therefore returns false the second time.
                experiencesPending.RemoveAt(0);
                if (this.experienceToAdd.ContainsKey(challengeAndMedalId))
                {
                    xp = this.experienceToAdd[challengeAndMedalId];
                    this.experienceToAdd.Remove(challengeAndMedalId);
                    return true;
                }
            }

            challengeAndMedalId = ChallengeAndMedalId.Null;
            xp = 0;
            return false;
        }


        public void AddExperience(ChallengeAndMedalId challengeAndMedalId, int xp)
        {
            // This is only a warning. The entry is overwritten below, and the id is queued a
            // second time.
            if (this.experienceToAdd.ContainsKey(challengeAndMedalId))
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Profile, "Already tracking xp for {0}. Did you forget to animate it?", challengeAndMedalId);
            }

            // The check comes after the warning, so under an authority value the xp is dropped
            // entirely, both from the stat and from the animation.
            if ( this.authorityXp != null )
            {
                // This xp should not be allowed to stack
                return;
            }

            this.experienceToAdd[challengeAndMedalId] = xp;

            // Add the experience points immediately, so that the gamer's overall XP
            // total is correct, the animation will be handled later. This way
            // the achievement unlock doesn't get confused by the experience rolling
            // over a new level.
            this.ExperienceImmediate += xp;

            experiencesPending.Add(challengeAndMedalId);
        }


        public void FlushPendingExperience()
        {
            // Pending animations are discarded without being played. The resync below brings
            // Experience and Level up to the stat.
            this.experienceToAdd.Clear();
            this.experiencesPending.Clear();
            int oldLevel = this.Level;

            // Ensure all levels that should have occurred happen, but don't play the sounds
            this.SetExperienceImmediately(this.ExperienceImmediate);
            int newLevel = this.Level;

            if (oldLevel < newLevel)
            {
                // This reports progress instead of completing the achievement, because no sound or
                // AnimateExperience check ran for these levels.
                AchievementTracker.Instance.UpdateAchievementProgress(
                    this.player, AchievementId.Rank25, newLevel);
            }
        }


        /// <summary>
        /// Forces the gamer to have the experience points specified
        /// </summary>
        /// <param name="xp">The number of xp the gamer has now</param>
        public void SetExperienceImmediately(int xp)
        {
            // While an authority is set, only that exact value is accepted, and any other request
            // is silently ignored.
            if (this.authorityXp != null && xp != this.authorityXp.Value)
            {
                // Conflicts with the set authority xp
                return;
            }

            this.ExperienceImmediate = xp;
            this.Experience = xp;
                
            this.Level = CalculateLevelForExperience(this.Experience);
            
            // Any pending animations would now add on top of a total that already includes them,
            // so they are dropped.
            this.experienceToAdd.Clear();
            this.experiencesPending.Clear();

            this.RecordToLeaderboard();
        }


        public void SetExperienceAuthority(int xp)
        {
            // Override the experience with an authority.
            this.authorityXp = xp;

            // Make sure we match it right now.
            if (xp != this.ExperienceImmediate)
            {
                this.SetExperienceImmediately(xp);
            }
        }


        public void Update(float elapsedTime)
        {
            // The timer stops at zero or a little below, so the next AnimateExperience plays the
            // sound at once.
            if (this.progressSoundTimer > 0)
            {
                this.progressSoundTimer -= elapsedTime;
            }
        }


        public void RecordToLeaderboard()
        {
            int xp = this.ExperienceImmediate;
            // Posts only when the total changed since the last post, which prevents repeated
            // identical submissions.
            if (xp != this.lastRecordedXp)
            {
                Score score = new Score( ScoreboardId.OverallXp, null, 0, player.CharacterIndex, xp, player.PlatformServicesType, this.player );

                this.lastRecordedXp = xp;

                // The score is still marked as recorded when no scoreboard service exists, so it
                // is not posted later.
                if (Game.ScoreboardService != null)
                {
                    Game.ScoreboardService.SaveHighScore(ScoreboardId.OverallXp, score);
                }
            }
        }


        public void RecordMatchStart()
        {
            // Snapshot of the level, used to compare against the level reached during the match.
            this.LevelAtStartOfMatch = this.Level;

            if (this.authorityXp != null)
            {
                this.authorityXp = null;
            }
        }

        #endregion Management Methods
    }
}
