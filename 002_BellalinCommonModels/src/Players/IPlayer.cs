using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// A player in a slot: its type, profile, controller and brain.
    /// </summary>
    public interface IPlayer : IDisposable
    {
        event EventHandler<ActionEventArgs> ActionTaken;

        event EventHandler<EventArgs> ProfileChanged;

        string Name { get; }

        /// <summary>
        /// CharacterIndex and AvatarType are both settable; AvatarType values follow character
        /// index order.
        /// </summary>
        int CharacterIndex { get; set; }

        AvatarType AvatarType { get; set; }

        /// <summary>
        /// IsHuman and IsRobot are separate properties, not one the negation of the other.
        /// </summary>
        bool IsHuman { get; }

        bool IsRobot { get; }

        OpenState OpenState { get; set; }

        /// <summary>
        /// PlayerTypeForDisplay is a member of its own beside PlayerType, so the two are read
        /// separately.
        /// </summary>
        PlayerType PlayerTypeForDisplay { get; }

        PlayerType PlayerType { get; }

        PlayerState PlayerState { get; }

        bool IsControllerDisconnected { get; set; }

        IController LocalController { get; }

        IPlayerProfile Profile { get; }

        int Slot { get; set; }

        IChallengeMaker Challenges { get; }

        bool HasMoved { get; set; }

        bool HasFired { get; set; }

        bool HasSnapped { get; set; }

        bool HasRaisedMarathonGlass { get; set; }

        bool HasShownMatchExactlyThreeNote { get; set; }

        IRandomHelperFactory RandomHelperFactory { get; }

        IStatTracker Stats { get; }

        VoiceState VoiceState { get; set; }

        IPlayerBrain Brain { get; }

        GamePerformance GamePerformance { get; set; }

        bool HasShownOutOfGames { get; set; }

        bool HasShownAlmostOutOfGames { get; set; }

        IAvatarSelector AvatarSelector { get; set; }

        void UpdateControllerHint(IController controller, bool showControllerHint);

        /// <summary>
        /// The position is optional here but must be passed to MakeNetwork, even if only as null.
        /// </summary>
        void MakeLocal(IPlayerProfile profile, IController controller, int? position = null);

        void MakeNetwork(IPlayerProfile profile, IController controller, int? position);

        void MakeRobot();

        void Confirm();

        void Unconfirm();

        /// <summary>
        /// makeClosed picks whether the slot also becomes closed on reverting.
        /// </summary>
        void RevertToNone(bool makeClosed);

        void AdvanceToNextType();

        void AdvanceToPreviousType();

        /// <summary>
        /// testingOnly defaults to false, and the call returns an ActionType rather than nothing.
        /// </summary>
        ActionType TakeAction(uint tick, ActionType action, bool testingOnly = false);

        void Clear(bool clearForRespawn);

        void Update(float elapsedTime);

        void SetSimulation(ISimulation simulation);

        void Rumble(RumbleLevel level, float howLong);

        void PauseRumble(bool isPaused);

        /// <summary>
        /// gameState is passed by ref, so the method may replace the array; callers must read it
        /// after the call rather than keep the old reference.
        /// </summary>
        void SerializeOutGameState(ref byte[] gameState);
    }
}
