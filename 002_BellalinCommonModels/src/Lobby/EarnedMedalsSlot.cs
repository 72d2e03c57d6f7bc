using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// Panel showing how often a player was awarded each medal; up and down move through them.
    /// </summary>
    public class EarnedMedalsSlot : LobbySlotBase
    {
        /// <summary>
        /// Display and navigation order. SelectedMedalIndex indexes this array, from 0 to 20 for
        /// its 21 entries.
        /// </summary>
        public static readonly StatType[] MedalStats =
        {
            StatType.Medal_Winner_Awarded,
            StatType.Medal_SecondPlace_Awarded,
            StatType.Medal_ThirdPlace_Awarded,
            StatType.Medal_FastestFingers_Awarded,
            StatType.Medal_FlawlessRound_Awarded,
            StatType.Medal_WinFirstRound_Awarded,
            StatType.Medal_RubberBander_Awarded,
            StatType.Medal_WinningStreak_Awarded,
            StatType.Medal_ShutOut_Awarded,
            StatType.Medal_Invincible_Awarded,
            StatType.Medal_TripletStreak_Awarded,
            StatType.Medal_ComeBack_Awarded,
            StatType.Medal_EpicComeBack_Awarded,
            StatType.Medal_Marksman_Awarded,
            StatType.Medal_LongestLifespan_Awarded,
            StatType.Medal_BoardCleared_Awarded,
            StatType.Medal_Razzmatazz_Awarded,
            StatType.Medal_NewHighScore_Awarded,
            StatType.Medal_PuzzleSolved_Awarded,
            StatType.Medal_PuzzleSolvedFlawlessly_Awarded,
            StatType.Medal_BlockBreaker_Awarded
        };

        private readonly ISoundPlayer soundPlayer;

        public EarnedMedalsSlot(IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, ISoundPlayer soundPlayer)
            : base(LobbySlotType.EarnedMedals, StringId.EarnedMedals, profile, controller, challengeMaker, slot)
        {
            this.soundPlayer = soundPlayer;
            // Starts at the first medal, so the up arrow is hidden and the down arrow shown.
            this.UpdateArrows();
        }

        public int SelectedMedalIndex { get; private set; }

        /// <summary>
        /// Reads the profile's stats, so any StatType may be passed, not only the medals.
        /// </summary>
        public int GetTimesAwarded(StatType medalStat)
        {
            return this.Profile.Stats.Get(medalStat);
        }

        /// <summary>
        /// Returns true only when the selection moved; at either end the press is not handled.
        /// </summary>
        public override bool OnInput(ActionType input)
        {
            if (input.Matches(ActionType.MenuUp) && this.SelectedMedalIndex > 0)
            {
                this.SelectedMedalIndex--;
                this.soundPlayer.Play(SoundEffect.MenuUp);
                this.UpdateArrows();
                return true;
            }

            // The array is never empty, so the index stays between 0 and MedalStats.Length - 1.
            if (input.Matches(ActionType.MenuDown) && this.SelectedMedalIndex < MedalStats.Length - 1)
            {
                this.SelectedMedalIndex++;
                this.soundPlayer.Play(SoundEffect.MenuDown);
                this.UpdateArrows();
                return true;
            }

            return false;
        }

        private void UpdateArrows()
        {
            this.ShowUpArrow = this.SelectedMedalIndex > 0;
            this.ShowDownArrow = this.SelectedMedalIndex < MedalStats.Length - 1;
        }
    }
}
