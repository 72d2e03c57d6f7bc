/*
 * Data contract that holds challenge progress for saving: a version, experience, active challenge
 * ids with their starting values, and completed challenge ids as strings. Create fills a new
 * instance from an IChallengeMaker, and CopyFrom overwrites an existing instance from another one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Bellalin.Common.Models.Challenges;

namespace Bellalin.Common.Models.Persistence
{
    [DataContract]
    public class ChallengeData
    {//if you change this value data may be lost when saving and loading!
        public const string CurrentVersion = "1.2";

        public ChallengeData()
        {
            CompletedChallenges = null;
        }

        [DataMember]
        public string Version { get; set; }
        [DataMember]
        public int Experience {get;set;}
        [DataMember]
        public string[] ActiveChallenges { get; set; }
        /// <summary>
        /// Not a DataMember, so the serializer neither writes nor reads it; in this code only
        /// CopyFrom sets it.
        /// </summary>
        public ChallengeAndMedalId[] ActiveChallengeIds { get; set; }
        [DataMember]
        public int[] ActiveChallengeStartingValues { get; set; }
        /// <summary>
        /// Optional in the contract, so saved data without completed challenges still loads.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string[] CompletedChallenges { get; set; }
        /// <summary>
        /// Like ActiveChallengeIds, this is kept outside the serialized form.
        /// </summary>
        public ChallengeAndMedalId[] CompletedChallengeIds { get; set; }

        public static ChallengeData Create(IChallengeMaker challengeMaker)
        {
            var result = new ChallengeData();

            result.Version = CurrentVersion;
            result.Experience = challengeMaker.Progress.ExperienceImmediate;

            // With no active challenges, both active arrays stay null rather than empty.
            if (challengeMaker.ActiveChallenges.Length > 0)
            {
                result.ActiveChallenges = new string[challengeMaker.ActiveChallenges.Length];
                result.ActiveChallengeStartingValues = new int[challengeMaker.ActiveChallenges.Length];

                for (int i = 0; i < challengeMaker.ActiveChallenges.Length; i++)
                {
                    // A null slot is kept as an empty id with starting value 0, so both arrays
                    // stay index-aligned with the maker's slots.
                    if (challengeMaker.ActiveChallenges[i] != null)
                    {
                        result.ActiveChallenges[i] = challengeMaker.ActiveChallenges[i].Id.ToString();
                        result.ActiveChallengeStartingValues[i] = challengeMaker.ActiveChallenges[i].StartingValue;
                    }
                    else
                    {
                        result.ActiveChallenges[i] = string.Empty;
                        result.ActiveChallengeStartingValues[i] = 0;
                    }
                }
            }

            result.CompletedChallenges = null;
            // Completed ids are stored as strings, and the array stays null when none are
            // completed.
            if (challengeMaker.CompletedChallengeIds.Count > 0)
            {
                var list = new System.Collections.Generic.List<string>();
                foreach (var completedAchievement in challengeMaker.CompletedChallengeIds)
                {
                    list.Add(completedAchievement.ToString());
                }
                result.CompletedChallenges = list.ToArray();
            }

            return result;
        }

        /// <summary>
        /// Copies every field except Version by reference, so both instances share the same arrays
        /// afterwards; a null source leaves this one unchanged.
        /// </summary>
        public void CopyFrom(ChallengeData from)
        {
            if (from == null)
            {
                return;
            }
            
            this.Experience = from.Experience;
            this.ActiveChallenges = from.ActiveChallenges;
            this.ActiveChallengeStartingValues = from.ActiveChallengeStartingValues;
            this.CompletedChallenges = from.CompletedChallenges;
            this.ActiveChallengeIds = from.ActiveChallengeIds;
            this.CompletedChallengeIds = from.CompletedChallengeIds;
        }
    }
}
