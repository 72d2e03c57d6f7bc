namespace Bellalin.Common.Models.Matches
{
    using Bellalin.Common.Models.States;
    using DancingAvatars;
    using Games;
    using Players;
    using Resources;
    using Sounds;

    /// <summary>
    /// Class that represents the player that has just won the match.
    /// The winner <see cref="IsVisible"/> whenever the taunt state is executing.
    /// </summary>
    internal class Winner : IWinner
    {
        private readonly StateManager<IState> states;
        private readonly ISoundPlayer soundPlayer;
        private DancingAvatar dancingAvatar;
        /// <summary>
        /// Null means no winner; the setter keeps the dancing avatar enabled only while a type is
        /// set.
        /// </summary>
        private AvatarType? avatarType;

        /// <summary>
        /// Creates a new empty Winner.
        /// </summary>
        /// <param name="soundPlayer">Sound player.</param>
        public Winner(ISoundPlayer soundPlayer)
        {
            this.soundPlayer = soundPlayer;
            this.states = new StateManager<IState>();
            this.IsVisible = false;
            this.IsLeftAligned = true;
            this.dancingAvatar = new DancingAvatar();
            this.IsLoaded = true;
        }

        /// <summary>
        /// Gets or sets the type of avatar for the winner.
        /// </summary>
        public AvatarType? AvatarType
        {
            get
            {
                return this.avatarType;
            }

            set
            {
                // Setting the same value again does nothing, so the avatar's emotion and enabled
                // state are not re-applied.
                if (this.avatarType != value)
                {
                    this.avatarType = value;

                    if (this.avatarType != null)
                    {
                        this.dancingAvatar.CharacterIndex = (int)this.avatarType;
                        this.dancingAvatar.EmotionType = EmotionType.Happy;
                        this.dancingAvatar.IsEnabled = true;
                    }
                    else
                    {
                        this.dancingAvatar.IsEnabled = false;
                    }
                }
            }
        }

        public HandType HandType { get; set; }

        /// <summary>
        /// Gets a value indicating whether the winner is visible.
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Gets a value indicating whether the winner is on the left side (assuming landscape).
        /// </summary>
        public bool IsLeftAligned { get; set; }

        /// <summary>
        /// Gets the x offset that this winner will translate by.
        /// </summary>
        public float XOffset { get; set; }

        /// <summary>
        /// Gets the y offset that this winner will translate by.
        /// </summary>
        public float YOffset { get; set; }

        /// <summary>
        /// Gets the taunt sound effect for the winner.
        /// </summary>
        public SoundEffect TauntSound
        {
            get
            {
                // With no avatar set, this falls back to the enum default's speech sound rather
                // than failing.
                return this.AvatarType.GetValueOrDefault().ToSpeechSound();
            }
        }

        /// <summary>
        /// Gets a reference to the dancingAvatar for this player.
        /// </summary>
        public DancingAvatar DancingAvatar
        {
            get
            {
                return this.dancingAvatar;
            }
        }

        /// <summary>
        /// Gets whether the winner is loaded. Always returns true.
        /// </summary>
        public bool IsLoaded { get; set; }

        /// <summary>
        /// Updates the winner informaton.
        /// </summary>
        /// <param name="elapsedTime">The time that has elapsed since the last update.</param>
        public void Update(float elapsedTime)
        {
            // The avatar animates every frame, even when the states are not updated.
            this.dancingAvatar.Update(elapsedTime);

            if (this.IsLoaded)
            {
                this.states.Update(elapsedTime);
            }
        }

        /// <summary>
        /// Marks the most recent game winner.
        /// </summary>
        /// <param name="lastWinner">The winner of most recent match.</param>
        public void MarkLastWinner(AvatarType? lastWinner)
        {
            this.AvatarType = lastWinner;
        }

        /// <summary>
        /// Marks player celebrating as the winner.
        /// </summary>
        /// <param name="newWinner">The match winner.</param>
        /// <param name="shouldLaugh">True if the winner should laugh; false otherwise.</param>
        public void MarkNewWinner(AvatarType newWinner, bool shouldLaugh)
        {
            // shouldLaugh is not used; this only records the winner's avatar.
            this.AvatarType = newWinner;
        }

        /// <summary>
        /// Makes the player "taunt" onscreen with the given name and sounds.
        /// </summary>
        /// <param name="newWinner">The winner.</param>
        /// <param name="handType">The hand type that will be used while dance motions are active.</param>
        /// <param name="isOnLeftSide">Whether this winner should be on the left side.</param>
        public void Celebrate(AvatarType newWinner, HandType handType, bool isOnLeftSide)
        {
            this.MarkNewWinner(newWinner, true);
            this.HandType = handType;
            this.IsLeftAligned = isOnLeftSide;
            // Offsets are reset before the taunt is queued; the Taunting tween then moves X to the
            // offscreen side when it builds its tweens.
            this.IsVisible = true;
            this.XOffset = 0;
            this.YOffset = 0;
            // Each call queues another taunt; earlier ones are not removed, so repeated
            // celebrations play in turn unless Clear runs.
            this.states.Enqueue(new States.Taunting(this, this.soundPlayer));
        }

        /// <summary>
        /// Clears any state from the last winner so the next game begins with a fresh slate.
        /// </summary>
        public void Clear()
        {
            // Setting null disables the dancing avatar through the AvatarType setter.
            this.AvatarType = null;
            this.states.Clear();
            this.XOffset = 0f;
            this.YOffset = 0f;
            this.IsVisible = false;
        }
    }
}
