/*
 * Builds a Match for a connected session. It wires in the settings and services plus a new
 * CountingDownFactory and ScoreKeeper. It then adds each session player with a slot and an entry
 * time. The times form an evenly spaced series that is shuffled across players, boss battle levels
 * shift every slot, and single-player story mode adds players without a time.
 */
using System;
using System.Collections.Generic;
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
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Common.Models.Matches
{
    public sealed class MatchFactory : IMatchFactory
    {
        private readonly ISettings settings;
        private readonly ISimulationFactory simulationFactory;
        private readonly IScoreboardService scoreboardService;
        private readonly ISoundPlayer soundPlayer;
        private readonly IEventTracker eventTracker;
        private readonly IPlatformOverlay platformOverlay;
        private readonly IRecordingRepository recordingRepository;
        
        public MatchFactory(ISettings settings, ISimulationFactory simulationFactory, IScoreboardService scoreboardService,
            ISoundPlayer soundPlayer, IPlatformOverlay platformOverlay, IRecordingRepository recordingRepository, IEventTracker eventTracker)
        {
            this.settings = settings;
            this.simulationFactory = simulationFactory;
            this.scoreboardService = scoreboardService;
            this.soundPlayer = soundPlayer;
            this.platformOverlay = platformOverlay;
            this.recordingRepository = recordingRepository;
            this.eventTracker = eventTracker;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        public IMatch CreateMatch(ISession session)
        {
            // A session that is not connected is rejected with UnauthorizedAccessException before
            // anything is built.
            if (!session.IsSessionConnected)
            {
                throw new UnauthorizedAccessException("Session not ready");
            }

            List<IPlayer> players = session.Players;
            int index = 0;
            for (; index < players.Count; index++)
            {
                if (players[index].LocalController.IsHost)
                {
                    break;
                }
            }

            var countingDownFactory = new CountingDownFactory(settings, soundPlayer);
            // The ScoreKeeper's scoreboard id is derived from the settings by
            // Configuring.CalculateScoreboardId.
            var match = new Match(session, settings, simulationFactory, countingDownFactory, new ScoreKeeper(scoreboardService, Configuring.CalculateScoreboardId(settings)), soundPlayer, recordingRepository, eventTracker);

            var times = new List<float>();
            // Example: base 2, step 0.5 and three players give 2, 2.5 and 3 before the shuffle.
            float timeToEnterBase = settings.SimulationSettings.TimeToEnterBase;
            int slotOffset = 0;
            
            // An offset applies only when a puzzle world is selected, the level index is below the
            // level count and that level is a BossBattle; the cast throws InvalidCastException if
            // its settings are not BossBattleSettings.
            if (settings.PuzzleSettings != null && settings.PuzzleSettings.SelectedWorld != null)
            {
                int currentLevel = settings.PuzzleSettings.SelectedLevelIndex;
                if (currentLevel < settings.PuzzleSettings.SelectedWorld.Levels.Length && settings.PuzzleSettings.SelectedWorld.Levels[currentLevel].LevelType == LevelType.BossBattle)
                {
                    var bossBattleSettings = (BossBattleSettings)settings.PuzzleSettings.SelectedWorld.LevelSpecificMatchModeSettings[currentLevel];
                    slotOffset = bossBattleSettings.SlotOffset;
                }
            }
            for (int i = 0; i < players.Count; i++)
            {
                times.Add(timeToEnterBase);
                timeToEnterBase += settings.SimulationSettings.TimeToEnterStep;
            }
                        
            // After the shuffle, which player gets which time no longer follows session order.
            RandomHelper.SharedRandom.Shuffle(times);
            
            for (int i = 0; i < players.Count; i++)
            {
                // Outside multiplayer, story mode passes null instead of a time.
                float? timeToEnter = times[i];
                if (!settings.MatchPlayerSettings.IsMultiplayer)
                {
                    if (settings.MatchModeSettings.ModeType.IsStoryMode())
                    {
                        timeToEnter = null;
                    }
                }

                // Slot is list index plus offset, so an offset of 1 puts two players in slots 1
                // and 2.
                match.AddPlayer(players[i], i + slotOffset, timeToEnter);
            }

            return match;
        }
    }
}
