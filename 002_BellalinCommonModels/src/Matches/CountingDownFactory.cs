/*
 * Holds the settings and sound player given at construction and passes them, with the per-call
 * match and join flag, to each new CountingDown state it builds.
 */
using Bellalin.Common.Models.Matches.States;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Common.Models.Matches
{
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "Have to derive from the base class in order to match interface")]
    internal sealed class CountingDownFactory : ICountingDownFactory
    {
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;

        public CountingDownFactory(ISettings settings, ISoundPlayer soundPlayer)
        {
            this.settings = settings;
            this.soundPlayer = soundPlayer;
        }

        /// <summary>
        /// Returns a new CountingDown on every call; nothing is cached between calls.
        /// </summary>
        public CountingDown Create(IMatch match, bool isJoinInProgress)
        {
            return new CountingDown(match, isJoinInProgress, settings, soundPlayer);
        }
    }
}
