/*
 * Collects presence changes for each local profile and sends them to the network service no faster
 * than two cooldowns allow. Update must be called regularly with elapsed seconds. It counts both
 * cooldowns down, pulls the latest change per profile from the presence factory into a pending
 * map, then sends pending entries whose priority class has its cooldown expired. A send is skipped
 * when the snapshot matches the last one sent for that player, and only a real send restarts both
 * cooldowns.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Network.Presence
{
    
    public class PresenceManager
    {
        /// <summary>
        /// Cooldown applied to high-priority presence after each send; the target average below is
        /// the cooldown applied to low-priority presence.
        /// </summary>
        float minSecondsBetweenPresenceChangedCalls;
        float targetAverageSecondsBetweenPresenceChangedCalls;

        INetworkTransport networkTransport;
        INetworkMessageFactory networkMessageFactory;
        IPresenceFactory presenceFactory;
        IPlayerProfileManager profileManager;

        /// <summary>
        /// Both countdowns fall by the elapsed time in Update, and a value at or below zero allows
        /// a send of that class. Starting them at zero lets the first change go out on the first
        /// Update.
        /// </summary>
        private float timeUntilNextAllowedHighPriorityChallengeCallback;
        private float timeUntilNextAllowedLowPriorityChallengeCallback;

        /// <summary>
        /// Pending change per player network id; a null value means the last pending change has
        /// already been handled.
        /// </summary>
        private Dictionary<ulong, PresenceData?> latestPresenceDataToFireWhenReady;
        /// <summary>
        /// Last snapshot actually sent per player, used only to suppress repeats.
        /// </summary>
        private Dictionary<ulong, PresenceData> previouslyFiredPresenceData;

        bool useDetailedPresenceAttributes;

        public PresenceManager(bool useDetailedPresenceAttributes,    float minSecondsBetweenPresenceChangedCalls, float targetAverageSecondsBetweenPresenceChangedCalls,
                                    INetworkTransport networkTransport, INetworkMessageFactory networkMessageFactory, 
                                    IPresenceFactory presenceFactory, IPlayerProfileManager profileManager)
        {
            this.useDetailedPresenceAttributes = useDetailedPresenceAttributes;

            this.minSecondsBetweenPresenceChangedCalls = minSecondsBetweenPresenceChangedCalls;
            this.targetAverageSecondsBetweenPresenceChangedCalls = targetAverageSecondsBetweenPresenceChangedCalls;
        
            this.networkTransport = networkTransport;
            this.networkMessageFactory = networkMessageFactory;
            
            this.presenceFactory = presenceFactory;
            this.profileManager = profileManager;

            timeUntilNextAllowedHighPriorityChallengeCallback = 0;
            timeUntilNextAllowedLowPriorityChallengeCallback = 0;
            latestPresenceDataToFireWhenReady = new Dictionary<ulong, PresenceData?>();
            previouslyFiredPresenceData = new Dictionary<ulong, PresenceData>();
        }
        public void Update(float elapsedTime)
        {
            // Counting down before the transport check keeps the cooldowns running even while
            // there is no transport.
            timeUntilNextAllowedHighPriorityChallengeCallback -= elapsedTime;
            timeUntilNextAllowedLowPriorityChallengeCallback -= elapsedTime;

            if(networkTransport == null)
            {
                return;
            }

            

            //get most recent presence
            foreach (IPlayerProfile profile in this.profileManager.Profiles)
            {
                // Null means no change since the previous query. A newer change replaces one still
                // pending, so only the latest state per player gets sent.
                var presenceData = this.presenceFactory.GetChangedPresenceDataSinceLastQuery(profile.PlayerId);
                if (presenceData != null)
                {
                    ulong networkId = profile.PlayerId.NetworkId;
                    if (latestPresenceDataToFireWhenReady.ContainsKey(networkId))
                    {
                        latestPresenceDataToFireWhenReady[networkId] = presenceData;
                    }
                    else
                    {
                        latestPresenceDataToFireWhenReady.Add(networkId, presenceData);
                    }
                }
            }

            //fire presence
            if (timeUntilNextAllowedHighPriorityChallengeCallback <= 0 || timeUntilNextAllowedLowPriorityChallengeCallback <= 0)
            {
                foreach (IPlayerProfile profile in this.profileManager.Profiles)
                {
                    ulong networkId = profile.PlayerId.NetworkId;
                    
                    if (latestPresenceDataToFireWhenReady.ContainsKey(networkId))
                    {
                        PresenceData? presenceData = latestPresenceDataToFireWhenReady[networkId];

                        if (presenceData != null)
                        {
                            // Example with 5 and 30 seconds configured: right after a send, a
                            // high-priority change can go out after 5 seconds but a low-priority
                            // one waits 30. Each send resets both timers, so a send for one
                            // profile holds back the remaining profiles in this loop until later
                            // Updates.
                            if (presenceData.Value.IsHighPriorityPresence)
                            {
                                if (timeUntilNextAllowedHighPriorityChallengeCallback <= 0)
                                {
                                    SendPresenceChangedMessage(networkId, presenceData.Value);
                                    // Cleared even when SendPresenceChangedMessage suppresses the
                                    // message as a duplicate, so that change is not retried.
                                    latestPresenceDataToFireWhenReady[networkId] = null;
                                }
                            }
                            else
                            {
                                if (timeUntilNextAllowedLowPriorityChallengeCallback <= 0)
                                {
                                    SendPresenceChangedMessage(networkId, presenceData.Value);
                                    latestPresenceDataToFireWhenReady[networkId] = null;
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Compares against the last sent snapshot with IsEqual; the first snapshot for a player
        /// always counts as different. The stored snapshot is replaced only when it differs, and
        /// the cooldowns restart only when a message is sent.
        /// </summary>
        private void SendPresenceChangedMessage(ulong playerNetworkId, PresenceData presenceData)
        {
            bool equal = true;

            if (previouslyFiredPresenceData.ContainsKey(playerNetworkId))
            {
                if (!previouslyFiredPresenceData[playerNetworkId].IsEqual(useDetailedPresenceAttributes, presenceData.ModeType, presenceData.CurrentScore, presenceData.SessionState,
                    presenceData.GameStateType, presenceData.LevelId, presenceData.StarRating, presenceData.SessionPrivacy, presenceData.NumberOfOpenSlots))
                {
                    equal = false;
                    previouslyFiredPresenceData[playerNetworkId] = presenceData;
                }
            }
            else
            {
                equal = false;
                previouslyFiredPresenceData.Add(playerNetworkId, presenceData);
            }

            if (!equal)
            {
                // The message is addressed with the PlayerId carried inside the snapshot, not the
                // network id used as the dictionary key.
                NetworkMessage message = this.networkMessageFactory.CreateNetworkPresenceChange(presenceData.PlayerId, presenceData);

                this.networkTransport.SendServiceMessage(message);

                timeUntilNextAllowedHighPriorityChallengeCallback = minSecondsBetweenPresenceChangedCalls;
                timeUntilNextAllowedLowPriorityChallengeCallback = targetAverageSecondsBetweenPresenceChangedCalls;
            }
        }
    }
}
