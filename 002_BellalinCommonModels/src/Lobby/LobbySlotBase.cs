using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// What a lobby panel that belongs to one player keeps: its type, title, owner and slot.
    /// </summary>
    public abstract class LobbySlotBase : ILobbySlot
    {
        /// <summary>
        /// Sets everything but the arrows and progress, which stay false until a subclass sets
        /// them.
        /// </summary>
        protected LobbySlotBase(LobbySlotType slotType, StringId title, IPlayerProfile profile, IController controller, IChallengeMaker challengeMaker, int slot)
        {
            this.SlotType = slotType;
            this.Title = title;
            this.Profile = profile;
            this.Controller = controller;
            this.ChallengeMaker = challengeMaker;
            this.Slot = slot;
        }

        public LobbySlotType SlotType { get; private set; }

        public bool IsSelected { get; set; }

        public bool ShouldHide { get; set; }

        public int Slot { get; protected set; }

        public IPlayerProfile Profile { get; private set; }

        public IController Controller { get; private set; }

        public IChallengeMaker ChallengeMaker { get; private set; }

        public StringId Title { get; protected set; }

        public StringId Subtitle { get; set; }

        public bool IsTitleDirty { get; set; }

        public bool ShowUpArrow { get; protected set; }

        public bool ShowDownArrow { get; protected set; }

        public bool ShowProgress { get; protected set; }

        /// <summary>
        /// Empty by default; neither shown panel overrides it.
        /// </summary>
        public virtual void Update(float elapsedTime)
        {
        }

        public abstract bool OnInput(ActionType input);
    }
}
