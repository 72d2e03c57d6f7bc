using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Picks the difficulty of a world's practice puzzle (one, two or three stars), then draws a
    /// puzzle of that difficulty and starts it.
    /// </summary>
    public sealed class PracticePuzzleDifficultySelectionMenu : VersusMenuGameStateBase
    {
        private readonly ISettings settings;
        private readonly IPlayerProfile profile;
        private readonly PuzzleSettings puzzleSettings;
        private readonly IRandomHelper random;

        public PracticePuzzleDifficultySelectionMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings,
            IPlayerProfile profile, PuzzleSettings puzzleSettings, IRandomHelper random)
            : base(GameStateType.PracticePuzzleDifficultySelectionMenu, hostController, settings, soundPlayer, versus, StringId.PracticePuzzleDifficultyTitle)
        {
            this.settings = settings;
            this.profile = profile;
            this.puzzleSettings = puzzleSettings;
            this.random = random;
        }

        /// <summary>
        /// The difficulty last chosen: 0 to 2 for one to three stars. Shared, so the match, stats
        /// and medals read the one being played.
        /// </summary>
        public static int DifficultyIndex { get; set; }

        protected override ICommand[] GetOptions()
        {
            return new ICommand[]
            {
                new SimpleCommand(StringId.PracticePuzzleDifficultyEasy, () => StartPuzzle(0)),
                new SimpleCommand(StringId.PracticePuzzleDifficultyMedium, () => StartPuzzle(1)),
                new SimpleCommand(StringId.PracticePuzzleDifficultyHard, () => StartPuzzle(2))
            };
        }

        /// <summary>
        /// The order matters: the index, then the bounds, then the puzzle draw, then the match. The
        /// bounds call is not passed the index, so DifficultyIndex is set before it.
        /// </summary>
        private void StartPuzzle(int difficultyIndex)
        {
            DifficultyIndex = difficultyIndex;
            ConfigurationModifierSettings configurationModifierSettings = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
            Overworld.SetDifficultyBoundsBasedOnPracticePuzzleDifficultyIndex(puzzleSettings, configurationModifierSettings);
            // The ID is stored before CreateMatch, so the match is created after the puzzle is
            // chosen.
            puzzleSettings.PuzzleId = Versus.PuzzleFactory.GetNextPuzzleID(random, puzzleSettings, configurationModifierSettings);

            // A local session is made only when none exists, so an existing session is reused.
            if (Versus.SessionManager.CurrentSession == null)
            {
                Versus.SessionManager.CreateLocalSession(HostController);
            }

            Versus.CreateMatch();
            // Relies on CurrentSession being set here, either before or by CreateLocalSession.
            Versus.SessionManager.CurrentSession.StartGame();
            // Replace, not Push, so the puzzle does not return to this difficulty menu.
            NavigateTo(Versus.CreateGameState(GameStateType.Playing, HostController), GameStateChangeType.Replace);
        }
    }
}
