using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// One panel of the lobby or of the challenges screen.
    /// </summary>
    public interface ILobbySlot
    {
        LobbySlotType SlotType { get; }

        bool IsSelected { get; set; }

        bool ShouldHide { get; set; }

        int Slot { get; }

        IPlayerProfile Profile { get; }

        IController Controller { get; }

        IChallengeMaker ChallengeMaker { get; }

        StringId Title { get; }

        StringId Subtitle { get; }

        bool IsTitleDirty { get; set; }

        bool ShowUpArrow { get; }

        bool ShowDownArrow { get; }

        bool ShowProgress { get; }

        void Update(float elapsedTime);

        /// <summary>
        /// True when the panel used the input; the shown panels return false when the selection is
        /// already at that end.
        /// </summary>
        bool OnInput(ActionType input);
    }
}
