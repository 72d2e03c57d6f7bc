using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.PlatformServices
{
    /// <summary>
    /// The platform's own screens over the game: sign-in, profiles, invites and dialogs.
    /// </summary>
    public interface IPlatformOverlay
    {
        event EventHandler OnIsGameInBackgroundChanged;

        bool IsGameInBackground { get; }

        /// <summary>
        /// Returns whether the sign-in screen was shown; the callback gets the signed-in profile.
        /// </summary>
        bool ShowSignInUX(IController controller, IPlayerProfile profile, bool isGuest, Action<IController, IPlayerProfile> signInComplete);

        void ShowProfileUX(IController controller, IPlayerProfile viewingProfile, IPlayerProfile profileToShow);

        void ShowInviteUX(IController controller, IPlayerProfile profile, ISession session);

        IPlatformDialog CreateDialog(string title, string description, string prompt, string prompt2);

        IPlatformDialog CreateErrorDialog(SessionState sessionState, int errorCode, string errorMessage);
    }
}
