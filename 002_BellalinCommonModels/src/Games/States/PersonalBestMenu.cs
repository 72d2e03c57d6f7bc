/*
 * Builds a personal-best screen for the first match player. Enter reads the stat named by the
 * match's highscore setting, wraps it in a Score, and fills the header with the value and the
 * subheader with the mode name. Only then does it run the shared unlocked-menu entry.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class PersonalBestMenu : UnlockedMenuBase
    {
        /// <summary>
        /// Static, so it collects score values across every instance; equal scores are stored once.
        /// </summary>
        private static readonly HashSet<int> VisitedScores = new HashSet<int>();

        public IScore Score { get; private set; }

        /// <summary>
        /// Maps the scoreboard to its personal-best text, for example Marathon to
        /// PersonalBestInMarathon, and throws for any scoreboard other than the three listed.
        /// </summary>
        private StringId ModeName
        {
            get
            {
                switch (Score.ScoreboardId)
                {
                    case ScoreboardId.Heartbeat:
                        return StringId.PersonalBestInHeartbeat;
                    case ScoreboardId.Infinipuzzle:
                        return StringId.PersonalBestInInfinipuzzle;
                    case ScoreboardId.Marathon:
                        return StringId.PersonalBestInMarathon;
					default:
						throw new ArgumentOutOfRangeException("No StringId for: " + Score.ScoreboardId);
                }
            }
        }

        public PersonalBestMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus,
            ISettings settings,IPlatformServices platformServices, IRecordingRepository recordingRepository)
            : base(GameStateType.PersonalBestMenu, hostController, settings, soundPlayer, versus, StringId.NewHighScoreMedal, 
                    platformServices, recordingRepository)
        {
            // Lays out the menu horizontally.
            this.IsHorizontal = true;
        }

        public static bool CanUnlockPersonalBest(IVersus versus)
        {
            return false;
        }

        public void SetHighscore(IScore highscore)
        {
            Score = highscore;
        }

        /// <summary>
        /// Header and subheader are set before base.Enter so that they are ready when the shared
        /// entry logic runs. The score always comes from Players[0] of the match.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            var scoreType = Versus.MatchSettings.HighscoreStat.Value;
            var player = Versus.Match.Players[0];
            var score = player.Stats.Get(scoreType);
            VisitedScores.Add(score);
            SetHighscore(new Score(Versus.MatchSettings.ScoreboardId.Value, player.Name, player.Challenges.Progress.Level,
                              player.CharacterIndex, score, player.Profile.PlatformServicesType,player.Profile));
            Header = new StringDescription(StringId.MostBlocksScoreType, Score.Value);
            Subheader = new StringDescription(ModeName);

            base.Enter(previousGameState);
        }
    }
}
