/*
 * Stands in for a remote player's controller, fed by ScheduleAction instead of hardware. Each
 * scheduled action is queued with its tick, and TestForInput hands out the live queue. The queue
 * is emptied lazily through clearPendingInputs: the first ScheduleAction or TestForInput after a
 * delivery discards what was already delivered. Callers therefore have to consume a returned list
 * before the next call. PauseInput holds queued actions back, Disconnect drops the connection, and
 * the rumble calls do nothing.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// NetworkController class.
    /// </summary>
    public sealed class NetworkController : INetworkController
    {
        #region Fields

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "Singleton pattern")]
        private static readonly List<InputEventArgs> EmptyList = new List<InputEventArgs>();

        /// <summary>
        /// Set once the queue has been handed out; the next ScheduleAction or unpaused TestForInput
        /// empties it first.
        /// </summary>
        private bool clearPendingInputs;
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "This is how it needs to be")]
        private List<InputEventArgs> pendingInputs;
        /// <summary>
        /// The IsConnected value seen at the previous TestForControllerConnected, starting true
        /// like IsConnected.
        /// </summary>
        private bool wasConnected;

        #endregion

        #region Methods

        #region Clear

        /// <summary>
        /// Empties the queue now, also sets the marker (the later clear finds nothing), and resumes
        /// input.
        /// </summary>
        public void Clear()
        {
            pendingInputs.Clear();
            clearPendingInputs = true;
            PauseInput = false;
        }

        #endregion

        #region Disconnect

        /// <summary>
        /// The next TestForControllerConnected reports this change once.
        /// </summary>
        public void Disconnect()
        {
            IsConnected = false;
            pendingInputs.Clear();
        }

        #endregion

        #region ScheduleAction

        /// <summary>
        /// Example: schedule A, poll returns [A], schedule B, and the list becomes [B] rather than
        /// [A, B].
        /// </summary>
        public void ScheduleAction(uint tick, ActionType action, InputConstraint inputConstraint)
        {
            if (clearPendingInputs)
            {
                pendingInputs.Clear();
                clearPendingInputs = false;
            }

            pendingInputs.Add(new InputEventArgs(this, tick, action, inputConstraint));
        }

        #endregion

        #region Update

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        public void Update(float elapsedTime)
        {

        }
        #endregion

        #region TestForInput

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "This is how it needs to be")]
        public List<InputEventArgs> TestForInput()
        {
            if (PauseInput)
            {
                return EmptyList;
            }

            if (clearPendingInputs)
            {
                pendingInputs.Clear();
                clearPendingInputs = false;
            }

            clearPendingInputs = true;
            return pendingInputs;
        }

        #endregion

        #region Rumble

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "level", Justification = "Meant to be an overridable method")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "howLong", Justification = "Meant to be an overridable method")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Meant to be an overrideable method")]
        public void Rumble(RumbleLevel level, float howLong)
        {
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "isPaused", Justification = "Meant to be an overridable method")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Meant to be an overrideable method")]
        public void PauseRumble(bool isPaused)
        {
        }

        #endregion

        #region TestForControllerConnected

        /// <summary>
        /// Compares the stored value with IsConnected and stores the new one, so a Disconnect is
        /// reported as a change exactly once.
        /// </summary>
        public bool TestForControllerConnected()
        {
            bool lastTestWasNotConnected = wasConnected;
            wasConnected = IsConnected;

            return lastTestWasNotConnected != wasConnected;
        }

        #endregion

        #region Equals

        /// <summary>
        /// Id is always Network here, so the PlayerId comparison is what tells remote players
        /// apart.
        /// </summary>
        public bool Equals(IController other)
        {
            if (other == null)
            {
                return false;
            }

            return Id == other.Id
                && PlayerId == (other as INetworkController).PlayerId;
        }
        #endregion

        #region Equals

        public override bool Equals(object obj)
        {
            IController controller = obj as IController;
            return controller != null && Equals(controller);
        }
        #endregion

        #region GetHashCode

        /// <summary>
        /// Every instance hashes alike because Id is constant; this agrees with Equals but puts all
        /// network controllers in one hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Starts connected with both connection fields true, so the first
        /// TestForControllerConnected reports no change.
        /// </summary>
        public NetworkController(PlayerId playerId)
        {
            pendingInputs = new List<InputEventArgs>();
            wasConnected = true;
            IsConnected = true;
            PlayerId = playerId;
            Rumbler = NullRumbler.Instance;
        }

        #region ControllerId

        public ControllerId Id
        {
            get { return ControllerId.Network; }
        }

        #endregion

        #region IsConnected

        public bool IsConnected
        {
            get;
            private set;
        }

        #endregion

        #region PlayerId

        public PlayerId PlayerId
        {
            get;
            private set;
        }

        #endregion

        #region PlatformInputType

        public PlatformType PlatformInputType
        {
            get { return PlatformType.Network; }
        }

        #endregion

        #region IsHost

        public bool IsHost { get; set; }

        #endregion

        #region IsJoining

        public bool IsJoining { get; set; }

        #endregion

        #region TimeSinceLastInput

        public float TimeSinceLastInput { get; private set; }

        #endregion

        #region PauseInput

        /// <summary>
        /// Checked only by TestForInput and turned off by Clear.
        /// </summary>
        public bool PauseInput { get; set; }

        #endregion

        #region Rumbler

        /// <summary>
        /// Set to the null rumbler in the constructor.
        /// </summary>
        public IRumbler Rumbler { get; set; }

        #endregion

        #region ControllerConnection

        public IControllerConnection ControllerConnection { get; set; }

        #endregion

        #region LinkedController
        public IController LinkedController { get; private set; }
        #endregion
        #endregion
    }
}
