using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Entitlements
{
	/// <summary>
	/// Simple entitlement manager, used when no entitlement is needed.
	/// </summary>
	public class NullEntitlementManager : EntitlementManager
	{
		public static readonly NullEntitlementManager Instance = new NullEntitlementManager();

		public override EntitlementRequest AttemptToUpgrade(PlayerId playerId)
		{
			// The request is already finished, so callers waiting on it never wait.
			return new EntitlementRequest { IsFinished = true };
		}

		protected override Entitlement GetPlayersEntitlement(PlayerId playerId)
		{
			return CurrentEntitlement;
		}
	}
}
