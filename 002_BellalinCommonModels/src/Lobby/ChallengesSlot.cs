using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// Panel listing a player's active challenges; up and down move the selection through them.
    /// </summary>
    public class ChallengesSlot : LobbySlotBase
    {
        private readonly ISoundPlayer soundPlayer;

        public ChallengesSlot(IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, ISoundPlayer soundPlayer)
            : base(LobbySlotType.Challenges, StringId.Challenges, profile, controller, challengeMaker, slot)
        {
            this.soundPlayer = soundPlayer;
            // Unlike the medals panel, this one shows progress.
            this.ShowProgress = true;
            // Set before the first input so the arrows match the initial selection.
            this.UpdateArrows();
        }

        public Challenge[] Challenges
        {
            get { return this.ChallengeMaker.ActiveChallenges; }
        }

        public int SelectedChallengeIndex { get; private set; }

        /// <summary>
        /// Returns true only when the selection moved; a press at either end is not handled.
        /// </summary>
        public override bool OnInput(ActionType input)
        {
            if (input.Matches(ActionType.MenuUp) && this.SelectedChallengeIndex > 0)
            {
                this.SelectedChallengeIndex--;
                this.soundPlayer.Play(SoundEffect.MenuUp);
                this.UpdateArrows();
                return true;
            }

            // With no challenges, Length - 1 is -1, so down never moves and the index stays 0.
            if (input.Matches(ActionType.MenuDown) && this.SelectedChallengeIndex < this.Challenges.Length - 1)
            {
                this.SelectedChallengeIndex++;
                this.soundPlayer.Play(SoundEffect.MenuDown);
                this.UpdateArrows();
                return true;
            }

            return false;
        }

        private void UpdateArrows()
        {
            this.ShowUpArrow = this.SelectedChallengeIndex > 0;
            this.ShowDownArrow = this.SelectedChallengeIndex < this.Challenges.Length - 1;
        }
    }
}
