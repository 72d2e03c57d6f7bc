using System;
using System.Collections.Generic;
using System.Diagnostics;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Session analytics helper class.
    /// </summary>
    internal sealed class SessionAnalytics
    {
        /// <summary>
        /// Log game start.
        /// </summary>
        /// <param name="settings">Main settings manager.</param>
        /// <param name="sessionPrivacy">Current session privacy.</param>
        /// <param name="players">All local players in current session.</param>
        /// <param name="isLocalPlayerHost">Is the local player hosting this session( as of the start).</param>
        /// <param name="joinInProgress">Are we joining an existing game.</param>
        [Conditional("TRACE")]
        public static void LogGameStart(
            ISettings settings, SessionPrivacy sessionPrivacy, IEnumerable<IPlayer> players, 
            bool isLocalPlayerHost, bool joinInProgress)
        {
            // With Conditional("TRACE"), calls to this method, including evaluation of their
            // arguments, are removed from builds that do not define TRACE. isLocalPlayerHost and
            // joinInProgress are not passed on.
            LogGameInfo(settings, "Started", sessionPrivacy, players);
        }

        /// <summary>
        /// Log the start of a game that was not joined in progress.
        /// </summary>
        [Conditional("TRACE")]
        public static void LogGameStart(ISettings settings, SessionPrivacy sessionPrivacy, IEnumerable<IPlayer> players, bool isLocalPlayerHost)
        {
            LogGameStart(settings, sessionPrivacy, players, isLocalPlayerHost, false);
        }

        /// <summary>
        /// Log game end location.
        /// </summary>
        /// <param name="settings">Main settings manager.</param>
        /// <param name="sessionPrivacy">Current session privacy.</param>
        /// <param name="players">All local players in current session.</param>
        [Conditional("TRACE")]
        public static void LogGameEnd(ISettings settings, SessionPrivacy sessionPrivacy, IEnumerable<IPlayer> players)
        {
            // This is likewise compiled out without TRACE. It differs from LogGameStart only in
            // the state text passed.
            LogGameInfo(settings, "Ended", sessionPrivacy, players);
        }

        /// <summary>
        /// Log game start or end.
        /// </summary>
        /// <param name="settings">Main settings manager.</param>
        /// <param name="gameState">Unique state identifier.</param>
        /// <param name="sessionPrivacy">Current session privacy.</param>
        /// <param name="players">All local players in current session.</param>
        private static void LogGameInfo(ISettings settings, string gameState, SessionPrivacy sessionPrivacy, IEnumerable<IPlayer> players)
        {
        }

        /// <summary>
        /// Get session privacy identifier.
        /// </summary>
        /// <param name="sessionPrivacy">Session privacy.</param>
        /// <returns>Identifier character.</returns>
        private static char GetCharacterForSessionPrivacy(SessionPrivacy sessionPrivacy)
        {
            // Privacy maps to one character: FriendsOnly gives 'f', Public gives 'p', Private
            // gives 'l'. Any other value, such as an undefined cast enum, throws
            // ArgumentException.
            switch (sessionPrivacy)
            {
                case SessionPrivacy.FriendsOnly:
                    return 'f';
                case SessionPrivacy.Public:
                    return 'p';
                case SessionPrivacy.Private:
                    return 'l';
                default:
                    throw new ArgumentException("sessionPrivacy");
            }
        }
    }
}
