using System;
using System.Collections.Generic;

using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Challenges
{
	/// <summary>
	/// This class specifies a bucket, whether implemented as a group of 
	/// puzzles within a piece of requested content or a group of puzzles
	/// across the board.
	/// </summary>
	public class ChallengeBucket
	{
		private int basePriority;
		private ChallengeBucketPriorityCondition[] priorityAlterationConditions;
		private Func<List<ChallengeAndMedalId>> challengesFactory;
		private List<ChallengeAndMedalId> challenges;

		public ChallengeBucket(ChallengeBucketId challengeBucketId, int basePriority, ChallengeBucketPriorityCondition[] priorityAlterationConditions, Func<List<ChallengeAndMedalId>> challengesFactory)
		{
			this.ChallengeBucketId = challengeBucketId;
			this.basePriority = basePriority;
			this.priorityAlterationConditions = priorityAlterationConditions;
			this.challengesFactory = challengesFactory;

			this.Priority = this.basePriority;
		}

		public int Priority { get; private set; }

		public ChallengeBucketId ChallengeBucketId { get; private set; }

		public List<ChallengeAndMedalId> Challenges
		{
			get
			{
				if (this.challenges == null)
				{
					// The list is built on first access and the factory is then released. Later
					// reads always return the same list instance.
					this.challenges = this.challengesFactory();
					this.challengesFactory = null;
				}
				return this.challenges;
			}
		}

		/// <summary>
		/// Recomputes Priority from scratch, where lower means preferred. A bucket with no usable
		/// challenge gets int.MaxValue, so the manager treats it as nothing to offer.
		/// </summary>
		public void CalculatePriority(IPlayerProfile profile, Challenge[] activeChallenges, ushort justUsedBucketBits, Challenge[] allChallengesById)
		{
			// if none of our challenges is available, make sure the priority reflects that
			if (this.GetFirstUnusedApplicableChallenge(activeChallenges, profile, allChallengesById) == null)
			{
				this.Priority = int.MaxValue;
				return;
			}

			// starting value
			this.Priority = this.basePriority;

			// alter by conditions. this is pretty verbose, but is done to avoid alloc-heavy approaches.
			for (var i = 0; i < this.priorityAlterationConditions.Length; i++)
			{
				var priorityAlterationCondition = this.priorityAlterationConditions[i];

				if (priorityAlterationCondition.IsActiveElseJustUsed)
				{
					var found = false;

					for (var j = 0; j < activeChallenges.Length; j++)
					{
						var active = activeChallenges[j];

						if (active != null && priorityAlterationCondition.ChallengeBucketIdToCheck == active.ChallengeBucketId)
						{
							found = true;

							this.Priority = priorityAlterationCondition.ConditionalPriority;
							break;
						}
					}

					// if we found it, we need to wait until this loop is over
					// before claiming we need to stop...
					if (found)
					{
						break;
					}
				}
				else
				{
					// Here the bucket id is used as a bit mask. The condition holds only when
					// every bit of that id is set in justUsedBucketBits.
					var b = (ushort) priorityAlterationCondition.ChallengeBucketIdToCheck;

					if ((justUsedBucketBits & b) == b)
					{
						this.Priority = priorityAlterationCondition.ConditionalPriority;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Returns the first challenge, in bucket list order, that reports itself available.
		/// Returns null when the bucket is empty or none is available.
		/// </summary>
		public Challenge GetFirstUnusedApplicableChallenge(Challenge[] activeChallenges, IPlayerProfile profile, Challenge[] allChallengesById)
		{
			for (var i = 0; i < this.Challenges.Count; i++)
			{
				var challengeToTest = ChallengeFactory.GetChallenge(this.Challenges[i], allChallengesById, false);

				if (challengeToTest.IsAvailable(activeChallenges, profile))
				{
					return challengeToTest;
				}
			}

			return null;
		}
	}
}
