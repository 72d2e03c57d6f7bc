using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// The constructor sets the static Instance, so the most recently created manager replaces any
    /// earlier one.
    /// </summary>
    public class PlayerProfileManager : IPlayerProfileManager, IDisposable
    {
        /// <summary>
        /// The singleton instance. Created in the constructor
        /// </summary>
        public static IPlayerProfileManager Instance { get; private set; }

        public event EventHandler ProfilesChanged;

        public bool PartyMode { get; set; }

        public IEnumerable<IPlayerProfile> Profiles
        {
            get { return profiles; }
        }

        /// <summary>
        /// The first profile added is primary. Removing it promotes the next one.
        /// </summary>
        public IPlayerProfile PrimaryProfile
        {
            get { return (profiles.Count > 0) ? profiles[0] : null; }
        }

        private List<IPlayerProfile> profiles;

        public PlayerProfileManager()
        {
            profiles = new List<IPlayerProfile>();
            Instance = this;
        }

        /// <summary>
        /// Adds a new profile to the global list
        /// </summary>
        public void AddProfile( IPlayerProfile profile )
        {
            profiles.Add( profile );
            FireProfilesChanged();
        }

        /// <summary>
        /// Removes a profile from the global list
        /// </summary>
        public void RemoveProfile( IPlayerProfile profile )
        {
            // Disposes the profile even if it was not in the list.
            profiles.Remove( profile );
            profile.Dispose();
            FireProfilesChanged();
        }

        /// <summary>
        /// Removes the old profile and puts the new profile in its place
        /// </summary>
        public void ReplaceProfile( IPlayerProfile oldProfile, IPlayerProfile newProfile )
        {
            if( oldProfile != null )
            {
                profiles.Remove( oldProfile );
                oldProfile.Dispose();
            }
            
            if( newProfile != null )
            {
                // The new profile goes to the end, not into the old one's position, so replacing
                // the primary can change PrimaryProfile.
                profiles.Add( newProfile );
            }

            FireProfilesChanged();
        }

        /// <summary>
        /// Looks through profile list for a specific profile
        /// </summary>
        public bool Contains(IPlayerProfile profile)
        {
            return profiles.Contains( profile );
        }

        public virtual void Dispose()
        {
            foreach (IPlayerProfile profile in profiles)
            {
                profile.Dispose();
            }
            // Does not fire ProfilesChanged and does not reset Instance.
            profiles.Clear();
        }

        private void FireProfilesChanged()
        {
            if( ProfilesChanged != null )
            {
                ProfilesChanged( this, EventArgs.Empty );
            }
        }
    }
}
