/*
 * Fetches one page of a scoreboard over the network transport and exposes it once the reply
 * arrives. The constructor subscribes to incoming messages and sends the query at once, leaving
 * the result Pending. The first score list for the same scoreboard id and type fills Scores, moves
 * Offset to the lowest rank received, takes the reply's state and unsubscribes. Disposing before
 * that also unsubscribes and turns Pending into Error. TryCancel sends a single cancel request
 * while still waiting.
 */
namespace Bellalin.Common.Models.Stats
{
    using System.Collections.Generic;

    using Bellalin.Common.Models.Network;
    using Bellalin.Common.Models.Network.Messages;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.Tracing;

    public class NetworkScoreboardResult : IScoreboardGetResult
    {
        private readonly INetworkMessageFactory networkMessageFactory;

        private readonly IPlayerProfileFactory playerProfileFactory;

        /// <summary>
        /// Set to null once the result stops listening; the null checks treat that as finished or
        /// disposed.
        /// </summary>
        private INetworkTransport networkTransport;

        /// <summary>
        /// Kept only so the cancel request repeats the page size of the query.
        /// </summary>
        private int pageSize;

        /// <summary>
        /// Limits TryCancel to one cancel message per result.
        /// </summary>
        private bool cancelAttempted;

        public NetworkScoreboardResult(
            IPlayerProfile profile,
            int pageOffset,
            int pageSize,
            ScoreboardId scoreboardId,
            ScoreboardType scoreboardType,
            INetworkMessageFactory networkMessageFactory,
            INetworkTransport networkTransport,
            IPlayerProfileFactory playerProfileFactory)
        {
            this.Offset = pageOffset;

            this.ScoreboardResultState = ScoreboardResultState.Pending;

            this.ScoreboardId = scoreboardId;
            this.ScoreboardType = scoreboardType;

            this.Scores = new List<IScore>();

            this.networkMessageFactory = networkMessageFactory;
            this.networkTransport = networkTransport;

            // The handler is attached before the query goes out, so replies raised from then on
            // reach HandleMessage.
            this.networkTransport.MessageReceived += this.OnMessageReceived;

            this.playerProfileFactory = playerProfileFactory;

            this.PlayerId = profile.PlayerId;
            this.pageSize = pageSize;

            NetworkMessage queryMessage = this.networkMessageFactory.CreateNetworkQueryScores(this.PlayerId, scoreboardId, scoreboardType, pageOffset, pageSize);

            this.networkTransport.SendServiceMessage(queryMessage);
        }

        public int Offset { get; private set; }

        public ScoreboardResultState ScoreboardResultState { get; private set; }

        public ScoreboardId ScoreboardId { get; private set; }

        public ScoreboardType ScoreboardType { get; private set; }
        
        public PlayerId PlayerId { get; private set; }

        public List<IScore> Scores { get; private set; }

        public void Dispose()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Scores, "Disposing network result");
            this.CleanUpManagedResources();
        }

        /// <summary>
        /// Does nothing once the result has left Pending, after disposal, or after a first attempt.
        /// The cancel request repeats the query's parameters, and the state stays Pending until a
        /// reply or disposal changes it.
        /// </summary>
        public void TryCancel()
        {
            if (this.ScoreboardResultState == ScoreboardResultState.Pending)
            {
                if (this.networkTransport != null)
                {
                    if (!this.cancelAttempted)
                    {
                        Trace.Log(TraceLevel.Info, TraceComponent.Scores, "Attempting cancel of {0} {1}", this.ScoreboardId, this.ScoreboardType);
                        this.cancelAttempted = true;

                        NetworkMessage message = this.networkMessageFactory.CreateNetworkQueryScoresCancel(
                            this.PlayerId,
                            this.ScoreboardId,
                            this.ScoreboardType,
                            this.Offset,
                            pageSize);
                        this.networkTransport.SendServiceMessage(message);
                    }
                }
            }
        }


        /// <summary>
        /// Calls after the first do nothing because the transport has been nulled. A result still
        /// Pending at this point becomes Error, so it never keeps waiting on a reply it can no
        /// longer receive; finished states are kept.
        /// </summary>
        private void CleanUpManagedResources()
        {
            if (this.networkTransport != null)
            {
                this.networkTransport.MessageReceived -= this.OnMessageReceived;
                this.networkTransport = null;
                if (ScoreboardResultState == ScoreboardResultState.Pending)
                    ScoreboardResultState = ScoreboardResultState.Error;
            }
        }

        private void OnMessageReceived(object sender, NetworkMessageEventArgs args)
        {
            this.HandleMessage(args.Message);
        }

        /// <summary>
        /// Messages are ignored once the result has left Pending, and only score lists are handled.
        /// </summary>
        private void HandleMessage(NetworkMessage networkMessage)
        {
            if (this.ScoreboardResultState == ScoreboardResultState.Pending)
            {
                switch (networkMessage.MessageType)
                {
                    case NetworkMessageType.NetworkScoreList:
                        {
                            var scoreListMessage = networkMessage as NetworkScoreListNetworkMessage;

                            this.OnScoreListMessage(scoreListMessage);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Lists for another scoreboard id or type are ignored and leave the result Pending. Offset
        /// becomes the smallest rank in the page, or 0 for an empty page; ranks 11 to 20 give 11.
        /// Each entry gets a network profile built from its player id.
        /// </summary>
        private void OnScoreListMessage(NetworkScoreListNetworkMessage message)
        {
            if (message.ScoreboardId == this.ScoreboardId
                && message.ScoreboardType == this.ScoreboardType)
            {
                var lowestReturnedRank = int.MaxValue;

                for (var i = 0; i < message.Scores.Count; i++)
                {
                    NetworkScoreNetworkMessage score = message.Scores[i];

                    if (score.Rank < lowestReturnedRank)
                    {
                        lowestReturnedRank = score.Rank;
                    }

                    IPlayerProfile profile = this.playerProfileFactory.CreateNetworkProfile(score.Player);

                    var newScore = new Score(this.ScoreboardId, null, score.Rank, score.Character, score.Score, score.PlatformType, profile);

                    this.Scores.Add(newScore);
                }

                if (lowestReturnedRank == int.MaxValue)
                {
                    lowestReturnedRank = 0;
                }

                this.Offset = lowestReturnedRank;

                this.ScoreboardResultState = message.ScoreboardResultState;

                this.CleanUpManagedResources();
            }
        }
    }
}
