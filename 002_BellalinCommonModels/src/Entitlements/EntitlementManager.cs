/*
 * Base for entitlement managers that works out the active entitlement from party mode or from the
 * first human profile. Each player's entitlement is cached in a static dictionary for one minute.
 * Subclasses supply the upgrade request and may override how an entitlement is fetched or when a
 * cache entry is dropped.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Entitlements
{
	/// <summary>
	/// Abstract class that defines an entity that will manage all operations related
	/// to entitlements and marketplace interaction.
	/// </summary>
	public abstract class EntitlementManager : IDisposable
	{
		static readonly TimeSpan CacheExpirationAge = TimeSpan.FromMinutes(1);
		/// <summary>
		/// Static, so every manager instance shares it; each entry pairs the UTC time it was stored
		/// with the entitlement.
		/// </summary>
		static readonly Dictionary<PlayerId, Utilities.Tuple<DateTime, Entitlement>> EntitlementCache = new Dictionary<PlayerId, Utilities.Tuple<DateTime, Entitlement>>(PlayerComparer.Instance);

		public static Entitlement CurrentEntitlement = Entitlement.FullEntitlement;
		public static bool PartyModeEnabled { get; private set; }

		// the variables
		IPlayerProfileManager profileManager;

		public virtual void Dispose() { }

		public void SetProfileManager(IPlayerProfileManager profileManager)
		{
			this.profileManager = profileManager;
		}

		public void SetPartyMode(bool isEnabled)
		{
			PartyModeEnabled = isEnabled;
		}

		/// <summary>
		/// Needs SetProfileManager first unless party mode is on. Example: an entry stored 30
		/// seconds ago is reused, while one stored 90 seconds ago is removed and fetched again.
		/// </summary>
		public virtual Entitlement GetEntitlementFor(PlayerId playerId)
		{
			var baseEntitlement = Entitlement.ViralEntitlement;

			if (PartyModeEnabled)
			{
				baseEntitlement = Entitlement.PartyModeEntitlement;
			}
			else
			{
				var foundPlayerOne = false;

				// Only the first human profile counts; the cache is keyed by that profile's id,
				// while the playerId argument is used only in the ForceInvalidateCacheFor call.
				foreach (var profile in this.profileManager.Profiles)
				{
					if (profile.PlayerId.PlayerType.IsHuman())
					{
						foundPlayerOne = true;
						var entitlement = (Entitlement)null;

						if (EntitlementCache.ContainsKey(profile.PlayerId))
						{
							var ageEntitlement = EntitlementCache[profile.PlayerId];
							var age = DateTime.UtcNow - ageEntitlement.One;

							if (age > CacheExpirationAge || this.ForceInvalidateCacheFor(playerId))
							{
								EntitlementCache.Remove(profile.PlayerId);
							}
							else
							{
								entitlement = ageEntitlement.Two;
							}
						}

						if (entitlement == null)
						{
							entitlement = this.GetPlayersEntitlement(profile.PlayerId);

							EntitlementCache.Add(profile.PlayerId, new Utilities.Tuple<DateTime, Entitlement>(DateTime.UtcNow, entitlement));
						}

						baseEntitlement = entitlement;
						break;
					}
				}

				// With no human profile the viral entitlement is returned and CurrentEntitlement
				// is left as it was.
				if (foundPlayerOne)
				{
					CurrentEntitlement = baseEntitlement;
				}
			}

			return baseEntitlement;
		}

		public virtual void Update(float elapsedTime)
		{
		}

		protected virtual bool ForceInvalidateCacheFor(PlayerId playerId) { return false; }

		/// <summary>
		/// The default returns the last stored CurrentEntitlement, which starts as the full
		/// entitlement.
		/// </summary>
		protected virtual Entitlement GetPlayersEntitlement(PlayerId playerId)
		{
			return CurrentEntitlement;
		}

		public abstract EntitlementRequest AttemptToUpgrade(PlayerId playerId);
	}
}
