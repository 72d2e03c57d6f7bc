using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// The profiles signed in on this machine; the first one is primary.
    /// </summary>
    public interface IPlayerProfileManager
    {
        event EventHandler ProfilesChanged;

        bool PartyMode { get; set; }

        IEnumerable<IPlayerProfile> Profiles { get; }

        IPlayerProfile PrimaryProfile { get; }

        void AddProfile(IPlayerProfile profile);

        void RemoveProfile(IPlayerProfile profile);

        void ReplaceProfile(IPlayerProfile oldProfile, IPlayerProfile newProfile);

        bool Contains(IPlayerProfile profile);
    }
}
