/*
 * Orders challenges by ascending Id by returning the difference of the two ids as ints.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
	class ChallengeIdComparer : IComparer<Challenge>
	{
		public static readonly ChallengeIdComparer Instance = new ChallengeIdComparer();

		#region IComparer<Challenge> Members

		public int Compare(Challenge x, Challenge y)
		{
			return (int)x.Id - (int)y.Id;
		}

		#endregion
	}
}
