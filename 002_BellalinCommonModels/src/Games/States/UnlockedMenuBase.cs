/*
 * Shared base for post-game unlock screens. Enter computes placements, gives each session player a
 * GamePerformance, adds one dancing avatar per human or robot character, hides match simulations,
 * brings avatars forward and snapshots the latest game's replay. Exit cancels that replay
 * recording, sends avatars back and clears achievement flags, so Enter must run before Exit.
 * Selecting continues through GoBack, which may chain to another notification state before the
 * pending one.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games.Modes;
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
    public class UnlockedMenuBase : VersusMenuGameStateBase
    {
        private readonly IPlatformServices platformServices;
        private readonly IRecordingRepository recordingRepository;
        private Replay replay;

        public override bool BringAvatarToForeground
        {
            get { return true; }
        }

        public override bool UsesStrip
        {
            get { return true; }
        }

        /// <summary>
        /// No foreground is shown when there is no current versus session.
        /// </summary>
        public override ForegroundType? ForegroundType
        {
            get 
            {
                var noVersusSessionManagershown = Versus.SessionManager.CurrentSession == null;
                if (noVersusSessionManagershown)
                {
                    return Games.ForegroundType.None;
                }
                return base.ForegroundType;
            }
        }

        public Replay Replay
        {
            get { return replay; }
        }

        public IStringDescription Header { get; protected set; }

        public IStringDescription Subheader { get; protected set; }

        /// <summary>
        /// Null when there is no session manager or current session; callers check for null before
        /// use.
        /// </summary>
        protected List<IPlayer> Players
        {
            get
            {
                if (Versus.SessionManager == null || Versus.SessionManager.CurrentSession == null)
                {
                    return null;
                }
                return Versus.SessionManager.CurrentSession.Players;
            }
        }

        protected List<ISimulation> Simulations
        {
            get
            {
                if (Versus.Match == null)
                {
                    return null;
                }
                return Versus.Match.Simulations;
            }
        }

        /// <summary>
        /// Virtual hooks with defaults that derived menus can override; ShouldClapInsteadOfDance is
        /// copied into GamePerformance for achievers.
        /// </summary>
        protected virtual bool ShowPedestal
        {
            get { return true; }
        }

        protected virtual bool ShouldClapInsteadOfDance
        {
            get { return false; }
        }

        protected override StringId BackStringId
        {
            get { return StringId.Continue; }
        }

        /// <summary>
        /// Not shown as an overlay, and touch back-input is suppressed. On touch devices the title
        /// is cleared to StringId.Null.
        /// </summary>
        public UnlockedMenuBase(GameStateType gameStateType, IController hostController, ISettings settings,
            ISoundPlayer soundPlayer, IVersus versus, StringId title,
            IPlatformServices platformServices, IRecordingRepository recordingRepository)
            : base(gameStateType, hostController, settings, soundPlayer, versus, title)
        {
            this.platformServices = platformServices;
            this.recordingRepository = recordingRepository;
            SetIsOverlay(false);

            this.SuppressBackOnTouch = true;

            if (IsTouch)
            {
                this.Title = StringId.Null;
            }
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            bool gameHasNoWinner;
            // Placements are indexed in the same order as session players, and the loops below
            // rely on that alignment.
            int[] placements = Versus.CalculatePlacements(out gameHasNoWinner);

            if (Players != null)
            {
                // Only human winners count, and the story flag in GamePerformance also requires a
                // story-mode match.
                var isHumanWinner = CalculateIsHumanWinner(placements, gameHasNoWinner);
                var numberOfActiveSimulations = CalculateNumberOfActiveSimulations();
                for (int idx = 0; idx < Players.Count; idx++)
                {
                    Players[idx].GamePerformance = new GamePerformance(
                        placements[idx].PlaceToPedestalType(numberOfActiveSimulations, placements),
                        isHumanWinner && MatchSettings.ModeType.IsStoryMode(),
                        MatchSettings.MatchPlayerSettings.IsMultiplayer && placements[idx] == numberOfActiveSimulations);

                    // A lone player always gets an achievement; in larger sessions only a big
                    // pedestal does. Exit clears the flag.
                    if (Players.Count == 1 || Players[idx].GamePerformance.PedestalType == PedestalType.Big)
                    {
                        Players[idx].GamePerformance.IsAchievement = true;
                        Players[idx].GamePerformance.IsClappingAchievement = ShouldClapInsteadOfDance;
                    }

                    // Avoids a second dancing avatar for a character index that already has one.
                    if (Players[idx].PlayerTypeForDisplay.IsHumanOrRobot())
                    {
                        var isFound = false;
                        for (int danceIdx = 0; danceIdx < Games.Versus.DancingAvatars.Count; danceIdx++)
                        {
                            if (Games.Versus.DancingAvatars[danceIdx].CharacterIndex == Players[idx].CharacterIndex)
                            {
                                isFound = true;
                                break;
                            }
                        }

                        if (!isFound)
                        {
                            DancingAvatar dancingAvatar = DancingAvatar.Create(Players[idx], isFirstRun: true);
                            Games.Versus.DancingAvatars.Add(dancingAvatar);
                        }
                    }
                }
            }

            // Any visible simulation is hidden so that the avatars, brought forward next, occupy
            // the screen.
            if (Simulations != null)
            {
                for (int idx = 0; idx < Simulations.Count; idx++)
                {
                    if (!Simulations[idx].IsHidden)
                    {
                        Simulations[idx].Hide();
                    }
                }
            }

            ToggleAvatarPosition(true);
            // Captures the latest game's replay; Exit marks this snapshot as canceled.
            replay = recordingRepository.TakeSnapshot(ReplayId.LatestGame);
        }

        public override void Exit(IGameState nextState)
        {
            base.Exit(nextState);
            replay.RecordingState = RecordingState.Canceled;
            ToggleAvatarPosition(false);

            if (Players != null)
            {
                for (var idx = 0; idx < Players.Count; idx++)
                {
                    Players[idx].GamePerformance.IsAchievement = false;
                }
            }
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            base.OnUpdate(ref elapsedTime);
        }

        /// <summary>
        /// SelectOption continues like the back command; other actions go to the base menu.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (inputType.Matches(ActionType.SelectOption))
            {
                GoBack();
                return true;
            }

            return base.OnInput(controller, inputType);
        }

        /// <summary>
        /// Unlock screens have no options, only the Continue back command.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            return new ICommand[0];
        }

        protected override ICommand GetBack()
        {
            return new SimpleCommand(StringId.Continue, GoBack);
        }

        /// <summary>
        /// When NotificationStateManager reports another state to show for this one, the previously
        /// pending request is written back so it stays queued, and this screen is replaced by the
        /// new notification. Otherwise navigation goes straight to the pending request.
        /// </summary>
        private void GoBack()
        {
            var pendingState = NotificationStateManager.PendingState;
            var nextStateRequest = pendingState;
            GameStateType showGameState;
            if (NotificationStateManager.CanShowState(this.GameStateType, this.Versus, out showGameState))
            {
                NotificationStateManager.PendingState = pendingState;
                nextStateRequest = new GameStateChangeRequest(showGameState, GameStateChangeType.Replace);
            }

            NavigateUsing(nextStateRequest, this.Versus);
        }

        private void ToggleAvatarPosition(bool bringToFront)
        {
            for (int idx = 0; idx < Games.Versus.DancingAvatars.Count; idx++)
            {
                Games.Versus.DancingAvatars[idx].BringAvatarToForeground = bringToFront;
            }
        }

        /// <summary>
        /// Reports whether any human holds place 1, and offers each player's placement to the
        /// PlaceInSession stat through TrySetMin. It reads the current session directly and is only
        /// reached after Players has been checked for null.
        /// </summary>
        private bool CalculateIsHumanWinner(int[] placements, bool gameHasNoWinner)
        {
            var isHumanWinner = false;
            var totalPlayerWins = 0;
            var players = Versus.SessionManager.CurrentSession.Players;
            for (int idx = 0; idx < placements.Length; idx++)
            {
                if (placements[idx] == 1 && players[idx].IsHuman)
                {
                    isHumanWinner = true;
                }
                totalPlayerWins += players[idx].Stats.Get(StatType.WinsInSession);
                players[idx].Stats.TrySetMin(StatType.PlaceInSession, placements[idx]);
            }
            return isHumanWinner;
        }

        /// <summary>
        /// Counts human or robot players; for three humans and one other player type, it returns 3.
        /// </summary>
        private int CalculateNumberOfActiveSimulations()
        {
            int numberOfActiveSimulations = 0;
            foreach (var player in Players)
            {
                if (player.PlayerTypeForDisplay.IsHumanOrRobot())
                {
                    numberOfActiveSimulations++;
                }
            }
            return numberOfActiveSimulations;
        }
    }
}
