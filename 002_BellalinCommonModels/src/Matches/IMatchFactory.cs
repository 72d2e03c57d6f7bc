using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// Builds the match of a session.
    /// </summary>
    public interface IMatchFactory
    {
        IMatch CreateMatch(ISession session);
    }
}
