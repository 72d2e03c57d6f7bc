/*
 * Submits one score to a scoreboard over the network transport and waits for the server's
 * personal-best reply. The constructor subscribes to incoming messages, then sends the score with
 * its player, character, platform, rank and value, leaving the result Pending. The first
 * personal-best score list for the same scoreboard sets the state from the reply and unsubscribes.
 * If the reply carries this player's ranked entry, it also updates Score and IsNewHighScore.
 * Dispose only unsubscribes and leaves the state as it is.
 */
namespace Bellalin.Common.Models.Stats
{
    using Bellalin.Common.Models.Network;
    using Bellalin.Common.Models.Network.Messages;
    using Bellalin.Common.Models.Players;

    public class NetworkScoreboardSetResult : IScoreboardSetResult
    {
        private readonly INetworkMessageFactory networkMessageFactory;

        /// <summary>
        /// Null once the result stops listening, which makes cleanup run only once.
        /// </summary>
        private INetworkTransport networkTransport;

        public NetworkScoreboardSetResult(
            ScoreboardId scoreboardId,
            IScore score,
            INetworkMessageFactory networkMessageFactory,
            INetworkTransport networkTransport)
        {
            this.ScoreboardResultState = ScoreboardResultState.Pending;

            this.ScoreboardId = scoreboardId;
            this.Score = score;
            this.networkMessageFactory = networkMessageFactory;
            this.networkTransport = networkTransport;

            this.networkTransport.MessageReceived += this.OnMessageReceived;

            NetworkMessage addScoreMessage = this.networkMessageFactory.CreateNetworkScoreAdd(
                score.PlayerProfile.PlayerId,
                score.CharacterIndex,
                score.PlatformType,
                scoreboardId,
                score.Rank,
                score.Value);

            this.networkTransport.SendServiceMessage(addScoreMessage);
        }

        public ScoreboardResultState ScoreboardResultState { get; private set; }

        public ScoreboardId ScoreboardId { get; private set; }

        public bool IsNewHighScore { get; private set; }

        public IScore Score { get; private set; }

        public void Dispose()
        {
            this.CleanUpManagedResources();
        }

        private void CleanUpManagedResources()
        {
            if (this.networkTransport != null)
            {
                this.networkTransport.MessageReceived -= this.OnMessageReceived;
                this.networkTransport = null;
            }
        }

        private void OnMessageReceived(object sender, NetworkMessageEventArgs args)
        {
            this.HandleMessage(args.Message);
        }

        /// <summary>
        /// Messages are ignored once no longer Pending; only score lists are handled.
        /// </summary>
        private void HandleMessage(NetworkMessage networkMessage)
        {
            if (this.ScoreboardResultState == ScoreboardResultState.Pending)
            {
                switch (networkMessage.MessageType)
                {
                    case NetworkMessageType.NetworkScoreList:
                        var scoreListMessage = networkMessage as NetworkScoreListNetworkMessage;

                        this.OnScoreListMessage(scoreListMessage);

                        break;
                }
            }
        }

        /// <summary>
        /// Only personal-best lists for this scoreboard count; any other list leaves the result
        /// Pending.
        /// </summary>
        private void OnScoreListMessage(NetworkScoreListNetworkMessage message)
        {
            if (message.ScoreboardId == this.ScoreboardId
                && message.ScoreboardType == ScoreboardType.PersonalBest)
            {
                // Pull out the score for this user, and if the rank is
                // valid (not -1) then update the score to be the sent
                // one. The score packet contains the updated rank even
                // if the player has a high score that is lower on the
                // table.
                if (message.Scores.Count == 1)
                {
                    NetworkScoreNetworkMessage score = message.Scores[0];

                    // Replaces Score with the server's rank, character, value and platform while
                    // keeping the original profile, and marks IsNewHighScore. A reply for another
                    // player, with rank -1, or with more or fewer than one entry leaves both
                    // untouched.
                    if (score.Player == this.Score.PlayerProfile.PlayerId
                        && score.Rank != -1)
                    {
                        this.Score = new Score(
                            this.ScoreboardId,
                            null,
                            score.Rank,
                            score.Character,
                            score.Score,
                            score.PlatformType,
                            this.Score.PlayerProfile);
                        this.IsNewHighScore = true;
                    }
                }
                
                // The reply's state is adopted whether or not the score was updated, and then the
                // handler is detached.
                this.ScoreboardResultState = message.ScoreboardResultState;
                this.CleanUpManagedResources();
            }
        }
    }
}
