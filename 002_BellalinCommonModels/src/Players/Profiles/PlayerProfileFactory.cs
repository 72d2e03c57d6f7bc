/*
 * Owns a PlayerProfileManager and hands out profiles for players. Construction registers the
 * manager with both the given and the null entitlement managers, then installs a primary profile
 * from the virtual CreatePrimaryProfile. CreateProfile gives the primary profile to the first
 * local player asked for after a reset when party mode is off, and a NullProfile with a new id to
 * everyone else; ResetProfiles clears that flag. Subclasses can override primary and network
 * profile creation and the handling of additional profile data.
 */
using System;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Players.Profiles
{
    public class PlayerProfileFactory : IPlayerProfileFactory,
        IDisposable
    {
        private readonly PlayerProfileManager playerProfileManager;
        private readonly IPlayerRepository playerRepository;
        private readonly ISettings settings;

        protected readonly EntitlementManager EntitlementManager;

        public PlayerProfileFactory(IPictureFactory pictureFactory, ISettings settings, IPlayerRepository playerRepository,
            EntitlementManager entitlementManager)
        {
            this.PictureFactory = pictureFactory;
            this.playerProfileManager = new PlayerProfileManager();
            this.playerRepository = playerRepository;
            this.settings = settings;
            this.EntitlementManager = entitlementManager;

            // Registration comes before UpdatePrimaryProfile, so both entitlement managers know
            // the profile manager by the time the primary profile is installed.
            EntitlementManager.SetProfileManager(this.ProfileManager);
            NullEntitlementManager.Instance.SetProfileManager(this.ProfileManager);
            // This calls a virtual method from the constructor, so an override runs before a
            // subclass constructor body and cannot rely on fields set there.
            this.UpdatePrimaryProfile();
        }

        public IPlayerProfileManager ProfileManager
        {
            get
            {
                return this.playerProfileManager;
            }
        }

        protected IPlayerProfile PrimaryProfile
        {
            get
            {
                return this.playerProfileManager.PrimaryProfile;
            }
        }

        protected bool PrimaryProfileUsed { get; set; }

        protected IPictureFactory PictureFactory { get; private set; }

        protected IPlayerRepository PlayerRepository
        {
            get
            {
                return this.playerRepository;
            }
        }

        protected ISettings Settings
        {
            get
            {
                return this.settings;
            }
        }

        public virtual INetworkProfile CreateNetworkProfile(PlayerId playerId)
        {
            return new NetworkProfile(playerId, null, null, this.EntitlementManager);
        }

        public IPlayerProfile CreateProfile(PlayerType playerType)
        {
            // Without a primary profile, new ids are derived from PlayerId.Empty.
            PlayerId primaryPlayerId = PrimaryProfile != null ? PrimaryProfile.PlayerId : PlayerId.Empty;
            switch (playerType)
            {
                case PlayerType.Local:
                    // Example: with a primary profile and party mode off, the first Local request
                    // returns the primary and a second returns a NullProfile; in party mode every
                    // Local request gets a NullProfile.
                    if (PrimaryProfile != null && !this.PrimaryProfileUsed && !ProfileManager.PartyMode)
                    {
                        this.PrimaryProfileUsed = true;
                        return this.PrimaryProfile;
                    }
                    else
                    {
                        return new NullProfile(PlayerId.GetNewPlayerId(PlayerType.Local, primaryPlayerId));
                    }
                default:
                    return new NullProfile(PlayerId.GetNewPlayerId(playerType, primaryPlayerId));
            }
        }

        public virtual void UpdateProfileAdditionalData(INetworkProfile profile, byte[] additionalData, bool isGuestCreation)
        {
        }

        public void ResetProfiles()
        {
            // Only the hand-out flag is cleared; the profile manager and its primary profile are
            // kept.
            this.PrimaryProfileUsed = false;
        }

        public virtual void Dispose()
        {
            this.playerProfileManager.Dispose();
        }

        protected virtual IPlayerProfile CreatePrimaryProfile(ISettings settings)
        {
            // The default primary profile is a network profile with id (Network, 1, 0), backed by
            // the player repository and the given settings.
            return new NetworkProfile(new PlayerId(PlayerType.Network, 1, 0), null, this.PlayerRepository, settings,
                PlatformServicesType.Other, EntitlementManager);
        }

        protected void UpdatePrimaryProfile()
        {
            IPlayerProfile newProfile = this.CreatePrimaryProfile(this.settings);
            IPlayerProfile oldProfile = this.PrimaryProfile;
            // Replacement happens when exactly one of the two is null, or both exist with
            // different ids; an equal id keeps the current profile and discards the new one. If
            // the old profile is null and the new one is not, the first clause is true, so
            // oldProfile.PlayerId is never read.
            if (newProfile == null != (oldProfile == null) || (newProfile != null && newProfile.PlayerId != oldProfile.PlayerId))
            {
                this.playerProfileManager.ReplaceProfile(oldProfile, newProfile);
            }
        }
    }
}
