/*
 * Implements IChallengeMaker for a player with no challenges. ActiveChallenges is empty,
 * ShouldShow is false for every challenge, IconFor returns IconId.None, and the gameplay enhancer
 * lookup gives -1 for every input. The progress object is the one member set up from real data,
 * and the constructor picks it once from the player type. No shown method alters the active
 * challenges or the progress after construction.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Challenges {
    public sealed class NullChallengeMaker : IChallengeMaker {
        public event EventHandler<ChallengeEventArgs> ChallengeCompleted;
        public NullChallengeMaker(IPlayerProfile profile, PlayerType playerType) {
            // A zero-length array rather than null, so iterating ActiveChallenges does nothing and
            // reading its Length gives 0.
            this.ActiveChallenges = new Challenge[0];
            // A human player gets a Progress built from the profile. Any other player type gets a
            // NullProgress built from that type, and the profile is not used.
            this.Progress = playerType.IsHuman() ? (IProgress)new Progress(profile) : new NullProgress(playerType);
            // Starts as an empty list, and no shown method adds to it.
            this.NewlyCompletedChallenges = new List<Challenge>();
        }
        public bool HasChanges { get; set; }
        public Challenge[] ActiveChallenges { get; private set; }
        public IEnumerable<Challenge> CompletedChallenges { get; private set; }
        public int NumberOfCompletedChallenges { get; set; }
        public bool HasEverCompletedAChallenge { get; set; }
        public List<Challenge> NewlyCompletedChallenges { get; set; }
        public List<ChallengeAndMedalId> CompletedChallengeIds { get; set; }
        public IEnumerable<Challenge> AllChallenges { get; private set; }
        /// <summary>
        /// A constant 1, unrelated to ActiveChallenges, which always has length 0.
        /// </summary>
        public int TotalChallengeCount { get { return 1; } }
        public IProgress Progress { get; private set; }
        public bool HasCompletedChallenges { get; private set; }
        public string GetDescriptionFor(Challenge challenge) { throw new NotImplementedException(); }
        /// <summary>
        /// Does nothing, so ActiveChallenges stays empty after a recalculation.
        /// </summary>
        public void RecalculateActiveChallenges() { }
        /// <summary>
        /// Returns -1 for every enhancer type, mode, level, mismatch flag, settings object and
        /// player list, and reads none of its arguments.
        /// </summary>
        public int GetGameplayEnhancerValue(ChallengeGameplayEnhancerType enhancerType, ModeType modeType, int storyLevelId, bool hasMadeMismatch, bool isRubberBandingEnabled, ConfigurationModifierSettings configurationModifierSettings, IPlayer activePlayer, List<IPlayer> allPlayersInMatch) { return -1; }
        public bool ShouldShow(Challenge challenge) { return false; }
        public IconId IconFor(Challenge challenge) { return IconId.None; }
        public void CopyFrom(ChallengeData data) { throw new NotImplementedException(); }
        public void Reset() { throw new NotImplementedException(); }
        private void FireChallengeEvent(ChallengeEventArgs args) {
            if (this.ChallengeCompleted != null)
                ChallengeCompleted(this, args);
        }
    }
}
