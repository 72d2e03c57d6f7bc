using System.Collections.Generic;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Screen after a match announcing a challenge a player completed; one is shown for each
    /// challenge collected by TrackCompletedChallenges.
    /// </summary>
    public sealed class ChallengeUnlockedMenu : UnlockedMenuBase
    {
        /// <summary>
        /// Challenges waiting to be shown, in the order they were collected; each Enter takes one
        /// from the front.
        /// </summary>
        public static readonly Queue<Challenge> PendingChallenges = new Queue<Challenge>();

        /// <summary>
        /// Every challenge queued so far. Nothing here removes entries, so a challenge is queued at
        /// most once, across players and matches.
        /// </summary>
        private static readonly HashSet<Challenge> AnnouncedChallenges = new HashSet<Challenge>();

        public ChallengeUnlockedMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus,
            ISettings settings, IPlatformServices platformServices, IRecordingRepository recordingRepository)
            : base(GameStateType.ChallengeUnlockedMenu, hostController, settings, soundPlayer, versus, StringId.CompletedQuests,
                   platformServices, recordingRepository)
        {
        }

        public Challenge Challenge { get; private set; }

        /// <summary>
        /// Only the queue decides; versus is not read.
        /// </summary>
        public static bool CanUnlockChallenge(IVersus versus)
        {
            return PendingChallenges.Count > 0;
        }

        /// <summary>
        /// Queues the challenges each player of the match newly completed, each one once.
        /// </summary>
        public static void TrackCompletedChallenges(IVersus versus)
        {
            // Without a match there are no players to read, so nothing is queued.
            if (versus.Match == null)
            {
                return;
            }

            foreach (IPlayer player in versus.Match.Players)
            {
                foreach (Challenge challenge in player.Challenges.NewlyCompletedChallenges)
                {
                    // Add returns false for a challenge already announced, which keeps duplicates
                    // out of the queue.
                    if (AnnouncedChallenges.Add(challenge))
                    {
                        PendingChallenges.Enqueue(challenge);
                    }
                }
            }
        }

        public override void Enter(IGameState previousGameState)
        {
            // Entering takes one pending challenge; check CanUnlockChallenge first.
            Challenge = PendingChallenges.Dequeue();
            Header = new StringDescription(StringId.CompletedQuests);
            Subheader = new StringDescription(Challenge.Description, GetDescriptionContents(Challenge));

            base.Enter(previousGameState);
        }

        /// <summary>
        /// Keeps the contents that are set, in order 0 to 4, and drops the rest. For example, with
        /// only 0 and 2 set the result has two elements, so the indices no longer match the slot
        /// numbers.
        /// </summary>
        private static object[] GetDescriptionContents(Challenge challenge)
        {
            List<object> contents = new List<object>();
            ContentString?[] all =
            {
                challenge.DescriptionContent0, challenge.DescriptionContent1, challenge.DescriptionContent2,
                challenge.DescriptionContent3, challenge.DescriptionContent4
            };
            for (int i = 0; i < all.Length; i++)
            {
                if (all[i].HasValue)
                {
                    contents.Add(all[i].Value);
                }
            }

            return contents.ToArray();
        }
    }
}
