/*
 * Models one match slot: what kind of player fills it, the profile that stores its settings and
 * stats, the brain that drives it, and the controller it listens to. Changing the player type
 * through the private setter rebuilds the player state, the profile and the brain in that order.
 * The Make and Revert methods switch a slot between local, network, robot and empty, and the
 * Advance methods step through the selectable types. A bound simulation is passed on to the brain.
 * Robots get a new brain whenever the simulation or its configuration modifiers change.
 * SerializeOutGameState turns the live board into a flat byte array.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Players
{
    #region Player Class
    
    /// <summary>
    /// This class represents the player
    /// </summary>
    internal class Player : IPlayer, IDisposable
    {
        /// <summary>
        /// Builds the brain for a player. The flag is true only for a robot bound to a simulation
        /// that is in puzzle mode.
        /// </summary>
        public delegate IPlayerBrain BrainFactory(IPlayer player, bool isPuzzleMode);

        #region Fields

        private readonly BrainFactory brainFactory;
        private readonly IPlayerProfileFactory profileFactory;

        private IPlayerBrain brain;
        private OpenState openState;
        private IPlayerProfile profile;
        private PlayerType playerType;
        private ISimulation simulation;
        /// <summary>
        /// A position waiting to be handed to the brain. It is cleared to null as soon as a brain
        /// receives it with a simulation.
        /// </summary>
        private int? position;
        private IAvatarSelector avatarSelector;
        /// <summary>
        /// The modifiers seen when the simulation was last bound or checked. Update compares
        /// against this to notice a change.
        /// </summary>
        private ConfigurationModifierSettings previousSimulationConfigurationModifierSettings;

        #endregion

        #region Initialization

        /// <summary>
        /// Creates a new instance of Player with the specified parameters.
        /// </summary>
        public Player(BrainFactory brainFactory, IPlayerProfileFactory profileFactory, IPlayerProfile profile, PlayerType playerType, IController controller, int? position)
        {
            this.brainFactory = brainFactory;
            openState = OpenState.OpenLocal;
            this.profileFactory = profileFactory;
            this.playerType = playerType;
            this.position = position;
            LocalController = controller;
            
            RandomHelperFactory = new RandomHelperFactory();

            // The player state is set from the type first. Then the profile is taken as given or
            // made by the factory, with slot 0 because there is no earlier profile. The brain is
            // built last; no simulation is bound yet, so it starts with puzzle mode off.
            UpdatePlayerState();
            if(profile != null)
            {
                this.profile = profile;
            }
            else
            {
                UpdateProfile();
            }
            UpdateBrain();

            GamePerformance = new GamePerformance();
        }

        #endregion

        #region Core Events

        /// <summary>
        /// TakeAction raises this with an args object. Handlers report what they handled through
        /// that object.
        /// </summary>
        public event EventHandler<ActionEventArgs> ActionTaken;

        public event EventHandler<EventArgs> ProfileChanged;

        #endregion

        #region Public Properties

        public string Name
        {
            get
            {
                // A null profile name becomes an empty string, so callers never see null here.
                string name = profile.Name;
                if(String.IsNullOrEmpty(name))
                {
                    return String.Empty;
                }
                return name;
            }
        }

        public int CharacterIndex
        {
            get
            {
                // The avatar selector, if one is set, may map the stored index, using the
                // profile's slot, to a different character. Without a selector the stored index is
                // returned.
                return AvatarSelector != null ? AvatarSelector.GetCharacterIndex(profile.CharacterIndex, profile.Slot) : profile.CharacterIndex;
            }
            set
            {
                // Writes go straight to the profile and the bound simulation, with no selector
                // mapping. A value set here can therefore read back differently when a selector is
                // present.
                profile.CharacterIndex = value;
                if(simulation != null)
                {
                    simulation.CharacterIndex = value;
                }
            }
        }

        public AvatarType AvatarType
        {
            get
            {
                // Casting the getter's result means the avatar type also reflects any selector
                // mapping.
                return (AvatarType)CharacterIndex;
            }
            set
            {
                CharacterIndex = (int)value;
            }
        }

        public bool IsHuman
        {
            get
            {
                return playerType.IsHuman();
            }
        }

        public bool IsRobot
        {
            get
            {
                return playerType.IsRobot();
            }
        }

        public OpenState OpenState
        {
            get
            {
                // Uses the displayed type, so a network slot is judged by its remote player's
                // type. Example: stored OpenFriendsIfNotBot with a displayed robot type gives
                // OpenLocal, and with a non-robot type it gives OpenFriends.
                PlayerType type = PlayerTypeForDisplay;
                if(PlayerTypeExtensions.IsHuman(PlayerTypeForDisplay))
                {
                    return OpenState.Used;
                }
                if(PlayerType.Closed == type)
                {
                    return OpenState.OpenLocal;
                }
                if(openState == OpenState.OpenFriendsIfNotBot)
                {
                    if(!type.IsRobot())
                    {
                        return OpenState.OpenFriends;
                    }
                    else
                    {
                        return OpenState.OpenLocal;
                    }
                }
                if (openState == OpenState.OpenPublicIfNotBot)
                {
                    if (!type.IsRobot())
                    {
                        return OpenState.OpenPublic;
                    }
                    else
                    {
                        return OpenState.OpenLocal;
                    }
                }
                return openState;
            }
            set
            {
                // The check is on the stored field, not on the derived getter. Once the field
                // itself holds Used, any further assignment throws.
                if(OpenState.Used == openState)
                {
                    throw new ArgumentException("value");
                }
                openState = value;
            }
        }

        public PlayerType PlayerTypeForDisplay
        {
            get
            {
                PlayerType displayType = playerType;
                // A network slot shows the type recorded in its remote profile's player id, so a
                // remote robot is displayed as a robot.
                if(PlayerType.Network == displayType && profile != null)
                {
                    displayType = profile.PlayerId.PlayerType;
                }
                return displayType;
            }
        }

        public PlayerType PlayerType
        {
            get
            {
                return playerType;
            }
            private set
            {
                // Assigning the current type does nothing, so the profile and brain survive no-op
                // assignments. That is why callers set PlayerState explicitly afterwards.
                if(playerType != value)
                {
                    playerType = value;
                    UpdatePlayerState();
                    UpdateProfile();
                    UpdateBrain();
                }
            }
        }

        public PlayerState PlayerState
        {
            get;
            private set;
        }
        
        public bool IsControllerDisconnected
        {
            get;
            set;
        }

        /// <summary>
        /// Order used by the Advance methods, wrapping at both ends. Types not listed here, such as
        /// Local or Network, are left unchanged by stepping.
        /// </summary>
        private static readonly PlayerType[] Cycle = new PlayerType[]
        {
            PlayerType.None,
            PlayerType.RobotBeginner,
            PlayerType.RobotEasy,
            PlayerType.RobotMedium,
            PlayerType.RobotHard,
            PlayerType.RobotNightmare,
            PlayerType.Closed,
        };

        public IController LocalController
        {
            get;
            private set;
        }

        public IPlayerProfile Profile
        {
            get
            {
                return profile;
            }
            private set
            {
                // Zero counts as unset: the new profile inherits the old character and slot only
                // where its own value is 0. The value must not be null, because its fields are
                // read.
                int oldCharacter = 0;
                int oldSlot = 0;
                if(profile != null)
                {
                    oldCharacter = profile.CharacterIndex;
                    oldSlot = profile.Slot;
                }
                
                profile = value;

                // When we switch profile instances keep those settings that are per match instead of what's stored in the profile
                if(profile.CharacterIndex == 0)
                {
                    profile.CharacterIndex = oldCharacter;
                }
                if (profile.Slot == 0)
                {
                    profile.Slot = oldSlot;
                }
                
                FireProfileChanged();
            }
        }

        public int Slot 
        {
            get { return profile.Slot; }
            set { profile.Slot = value; }
        }

        public IChallengeMaker Challenges
        {
            get
            {
                return profile.Challenges;
            }
        }

        public bool HasMoved
        {
            get
            {
                return profile.HasMoved;
            }
            set
            {
                profile.HasMoved = value;
            }
        }

        public bool HasFired
        {
            get
            {
                return profile.HasFired;
            }
            set
            {
                profile.HasFired = value;
            }
        }

        public bool HasSnapped
        {
            get
            {
                return profile.HasSnapped;
            }
            set
            {
                profile.HasSnapped = value;
            }
        }

        public bool HasRaisedMarathonGlass
        {
            get
            {
                return profile.HasRaisedMarathonGlass;
            }
            set
            {
                profile.HasRaisedMarathonGlass = value;
            }
        }

        public bool HasShownMatchExactlyThreeNote
        {
            get
            {
                return profile.HasShownMatchExactlyThreeNote;
            }
            set
            {
                profile.HasShownMatchExactlyThreeNote = value;
            }
        }

        public IRandomHelperFactory RandomHelperFactory
        {
            get;
            private set;
        }

        public IStatTracker Stats
        {
            get
            {
                return profile.Stats;
            }
        }

        public VoiceState VoiceState
        {
            get
            {
                return profile.VoiceState;
            }
            set
            {
                profile.VoiceState = value;
            }
        }

        public IPlayerBrain Brain
        {
            get
            {
                return brain;
            }
        }

        public GamePerformance GamePerformance { get; set; }

        public bool HasShownOutOfGames { get; set; }

        public bool HasShownAlmostOutOfGames { get; set; }

        public IAvatarSelector AvatarSelector
        {
            get { return avatarSelector; }
            set
            {
                if (avatarSelector != value)
                {
                    avatarSelector = value;
                }
            }
        }

        #endregion

        #region Public Methods

        public void Dispose()
        {
            // The brain is disposed and set to null. Update and Clear both depend on the brain,
            // and only Update calls it without a null check.
            if(brain != null)
            {
                brain.Dispose();
                brain = null;
            }
        }

        /// <summary>
        /// Updates the local controlling device. When hintOnly is set, a human player keeps its current controller.
        /// </summary>
        public void UpdateControllerHint(IController controller, bool hintOnly)
        {
            // A non-human player always takes the new controller. Any successful switch also marks
            // the controller as connected again.
            if (!IsHuman || !hintOnly)
            {
                LocalController = controller;
                IsControllerDisconnected = false;
            }
        }

        public void MakeLocal(IPlayerProfile profile, IController controller, int? position)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Profile, "Making PlayerType.Local {0}/{1}/\"{2}\"", this.PlayerType, this.LocalController, this.Name);

            LocalController = controller;
            
            // With no profile, the type setter builds a fresh profile and brain, but only if the
            // type actually changes. With a profile, the field is set directly so that no
            // throwaway profile is made before the given one is assigned.
            if(profile == null)
            {
                PlayerType = PlayerType.Local;
            }
            else
            {
                playerType = PlayerType.Local;
                Profile = profile;
            }

            // Forced after either path, because the type setter does not run when the player is
            // already Local.
            PlayerState = PlayerState.Waiting;
            // Position is only overwritten when a new one is supplied; otherwise any pending one
            // is kept.
            if(position != null)
            {
                this.position = position;
            }
            
            // When profile is null, any brain rebuild ran before this position was stored. The new
            // position then waits for the next SetSimulation or brain rebuild.
            if(profile != null)
            {
                UpdateBrain();
            }
        }

        public void MakeNetwork(IPlayerProfile profile, IController controller, int? position)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Profile, "Making PlayerType.Network {0}/{1}/\"{2}\"", this.PlayerType, this.LocalController, this.Name);
            
            // Goes through the CharacterIndex setter, so the current profile and any bound
            // simulation get the incoming character before the profile is replaced. The profile
            // must not be null.
            CharacterIndex = profile.CharacterIndex;
            LocalController = controller;
            playerType = PlayerType.Network;
            
            PlayerState = PlayerState.Waiting;
            Profile = profile;
            // Unlike MakeLocal, the position is always replaced, even with null. The brain rebuild
            // below then hands it over if a simulation is bound.
            this.position = position;
            UpdateBrain();
        }

        public void MakeRobot()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Profile, "Making PlayerType.RobotEasy {0}/{1}/\"{2}\"", this.PlayerType, this.LocalController, this.Name);
            
            // A network slot had no local device of its own, so it is given the null controller
            // before it becomes a robot.
            if(playerType == PlayerType.Network)
            {
                LocalController = NullController.Instance;
            }
            PlayerType = PlayerType.RobotEasy;
            // Set explicitly because the type setter skips its state update when the player is
            // already RobotEasy.
            PlayerState = PlayerState.Ready;
        }

        public void Confirm()
        {
            PlayerState = PlayerState.Ready;
        }

        public void Unconfirm()
        {
            PlayerState = PlayerState.Waiting;
        }

        public void RevertToNone(bool makeClosed)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Profile, "Making PlayerType.None {0}/{1}/\"{2}\"", this.PlayerType, this.LocalController, this.Name);

            if (playerType == PlayerType.Network)
            {
                LocalController = NullController.Instance;
            }
            // The type setter rebuilds the profile and brain for the empty or closed type when the
            // type changes.
            PlayerType = makeClosed ? PlayerType.Closed : PlayerType.None;
            PlayerState = PlayerState.None;
        }

        public void AdvanceToNextType()
        {
            StepThroughCycle(1);
        }
        
        public void AdvanceToPreviousType()
        {
            StepThroughCycle(-1);
        }

        public ActionType TakeAction(UInt32 tick, ActionType action, bool testingOnly)
        {
            ActionType actionsHandled = ActionType.None;
            
            // With no subscribers nothing is handled and None is returned. With several
            // subscribers the result is whatever the shared args hold after the last one.
            if(ActionTaken != null)
            {
                ActionEventArgs args = new ActionEventArgs(tick, action, testingOnly);
                ActionTaken(this, args);
                actionsHandled = args.ActionsHandled;
            }
            return actionsHandled;
        }

        public void Clear(bool clearForRespawn)
        {
            if (brain != null)
            {
                brain.Clear(clearForRespawn);
            }
        }

        /// <summary>
        /// Updates the state of the player
        /// </summary>
        public void Update(float elapsedTime)
        {
            // A change in the simulation's configuration modifiers is recorded. It rebuilds the
            // brain only for robots, whose brain is made with those settings.
            if(simulation != null && !previousSimulationConfigurationModifierSettings.Equals(simulation.ConfigurationModifierSettings))
            {
                previousSimulationConfigurationModifierSettings = simulation.ConfigurationModifierSettings;
                if(IsRobot)
                {
                    UpdateBrain();
                }
            }
            brain.Think(elapsedTime);
        }
        
        public void SetSimulation(ISimulation simulation)
        {
            if (simulation != null)
            {
                previousSimulationConfigurationModifierSettings = simulation.ConfigurationModifierSettings;

                // Robots get a brain rebuilt for the new simulation, because puzzle mode is
                // decided when the brain is built. Other players keep their brain and are simply
                // pointed at the simulation.
                if (IsRobot)
                {
                    this.simulation = simulation;
                    UpdateBrain();
                }
                else
                {
                    this.simulation = simulation;

                    brain.SetSimulation(simulation, position);
                    // The pending position is used once and then discarded.
                    position = null;
                }
            }
            else
            {
                // Unbinding rebuilds only a robot's brain, with puzzle mode now off. A human's
                // brain is not told.
                this.simulation = null;
                if (IsRobot)
                {
                    UpdateBrain();
                }
            }
        }

        public void Rumble(RumbleLevel level, float howLong)
        {
            // Only local players with a connected controller whose profile allows vibration feel
            // rumble. Network and robot slots are skipped.
            if(PlayerType == PlayerType.Local && !IsControllerDisconnected && profile.ShouldVibrate)
            {
                LocalController.Rumbler.Rumble(level, howLong);
            }
        }

        public void PauseRumble(bool isPaused)
        {
            if (PlayerType == PlayerType.Local && !IsControllerDisconnected)
            {
                LocalController.Rumbler.PauseRumble(isPaused);
            }
        }

        /// <summary>
        /// Writes the board into gameState, reusing the caller's buffer when it is large enough.
        /// The cells come first, column + row * columnCount, each holding BlockType + 1 so that 0
        /// means empty. After them come the ship column, the virtual-block flag and two pattern
        /// block types. Example: 6 columns by 12 rows gives 72 + 4 = 76 bytes. A block at column 2,
        /// row 3 goes to 2 + 3 * 6 = 20, and the tail fills 72 to 75.
        /// </summary>
        public void SerializeOutGameState(ref byte[] gameState)
        {
            int byteArraySize = 0;
            int columnCount = 0;
            byte[] bytes = gameState;
            if(simulation != null && simulation.SimulationState == SimulationState.Playing)
            {
                columnCount = simulation.Board.NumberOfColumns;

                byteArraySize = columnCount * simulation.Board.NumberOfRows;
                // Add 4 more for the current ship column, the virtual block flag and the two pattern blocks.
                byteArraySize += 4;
            }
            // A larger caller buffer is kept, and its bytes past the needed size stay zero. When
            // the simulation is not playing the size is 0: an existing buffer is zeroed and
            // returned, and a null one stays null.
            if((bytes == null && byteArraySize > 0) || (bytes != null && bytes.Length < byteArraySize))
            {
                // Creates the byte array. If it already exists inside bytes, the data within doesn't matter since every byte is set to zero.
                bytes = new byte[byteArraySize];
            }
            if(bytes != null)
            {
                // Regardless of whether we expand bytes above or keep reusing it, clear out the buffer.
                for (int i = 0; i < bytes.Length; ++i)
                {
                    bytes[i] = 0;
                }
                if(byteArraySize > 0)
                {
                    List<IBlock>[] columns = simulation.Board.Columns;
                    
                    for (int i = 0; i < columns.Length; ++i)
                    {
                        for (int j = 0; j < columns[i].Count; ++j)
                        {
                            IBlock block = columns[i][j];
                            // Only active, living pieces of the Block type are written. Other
                            // pieces leave their cell at 0.
                            if(block.IsActive && block.IsAlive && block.PieceType == PieceType.Block)
                            {
                                int block1dLocationForRowCol = i + j * columnCount;
                                byte blockByte = (byte)(block.BlockType + 1);
                                // A block outside the buffer is logged and skipped instead of
                                // throwing.
                                if(block1dLocationForRowCol < 0 || block1dLocationForRowCol >= bytes.Length)
                                {
                                    Trace.Log(TraceLevel.Info, TraceComponent.Profile, "Offending block details: Column: {0}. Row: {1}. Bytes length: {2}. Block Type: {3}", i, j, bytes.Length, blockByte);
                                    Trace.Log(TraceLevel.Error, TraceComponent.Profile, "Block position does not fit in bytes.");
                                }
                                else
                                {
                                    bytes[block1dLocationForRowCol] = blockByte;
                                }
                            }
                        }                        
                    }
                    
                    // Add the current ship column location to the fourth-last spot in the array
                    bytes[byteArraySize - 4] = (byte)simulation.Ship.Column;
                    // Flag whether the pattern begins with a virtual block
                    bytes[byteArraySize - 3] = simulation.DoesPatternBeginWithVirtualBlock ? (byte)1 : (byte)0;
                    // The tail offsets are counted from byteArraySize, not from the buffer's
                    // length, so an oversized buffer still has them at the same places.
                    int patternIndex = byteArraySize - 2;
                    // Append the pattern segment information
                    foreach(IBlock patternBlock in simulation.Pattern.Pattern)
                    {
                        // At most two pattern blocks fit; any more are logged and dropped.
                        if(patternIndex >= byteArraySize)
                        {
                            Trace.Log(TraceLevel.Error, TraceComponent.Profile, "More than two items in a non-completed pattern?");
                            break;
                        }
                        byte patternBlockType = (byte)(patternBlock.BlockType + 1);
                        bytes[patternIndex] = patternBlockType;
                        ++patternIndex;
                    }
                    
                    // Clear out the rest
                    for (; patternIndex < byteArraySize; ++patternIndex)
                    {
                        bytes[patternIndex] = 0;
                    }
                }
            }
            gameState = bytes;
        }

        public override string ToString()
        {
            return String.Format("{0} ({1})", this.Name, this.playerType);
        }
        
        #endregion

        #region Private Methods

        private void FireProfileChanged()
        {
            // Only raised from the Profile setter. The constructor assigns a supplied profile
            // directly and does not raise it.
            if(ProfileChanged != null)
            {
                ProfileChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves one step through Cycle in the given direction, wrapping around. While the slot is
        /// open locally, Closed is treated as None and skipped. The new state is then set to match
        /// the type.
        /// </summary>
        private void StepThroughCycle(int direction)
        {
            PlayerType currentPlayerType = PlayerType;

            // A closed slot counts as an empty one while the slot is open locally.
            if(OpenState.OpenLocal == openState)
            {
                if(currentPlayerType == PlayerType.Closed)
                {
                    currentPlayerType = PlayerType.None;
                }
            }
            
            for(int i = 0; i < Cycle.Length; i++)
            {
                // Find the starting point
                if(currentPlayerType == Cycle[i])
                {
                    // If the step lands on Closed while the slot is open locally, the loop goes
                    // on. It then finds Closed at its own index and steps again. Example: +1 from
                    // RobotNightmare (5) lands on Closed (6), and the next match gives (6 + 1) % 7
                    // = 0, None. -1 from None gives 6, then 5.
                    int checkExtraPosition = (i + direction + Cycle.Length) % Cycle.Length;
                    currentPlayerType = Cycle[checkExtraPosition];
                    // Skip the closed type while the slot is open locally.
                    if(currentPlayerType != PlayerType.Closed || OpenState.OpenLocal != openState)
                    {
                        break;
                    }
                }

            }
            
            // The type setter rebuilds the state, profile and brain only when the type changed.
            PlayerType = currentPlayerType;
            
            switch(PlayerType)
            {
                case PlayerType.None:
                case PlayerType.Closed:
                    PlayerState = PlayerState.None;
                    break;

                default:
                    // Robots are ready at once. A type reached here that is not a robot keeps
                    // whatever state it had.
                    if(IsRobot)
                    {
                        PlayerState = PlayerState.Ready;
                    }
                    break;
            }
        }

        private void UpdateBrain()
        {
            // The old brain is disposed before it is replaced, so at most one brain is live per
            // player.
            if(brain != null)
            {
                brain.Dispose();
            }
            // Puzzle mode is on only for a robot bound to a simulation in puzzle mode.
            brain = brainFactory(this, simulation != null && (IsRobot && simulation.IsPuzzleMode));
            if(simulation != null)
            {
                // A pending position is handed over with the simulation and then cleared, so it is
                // used only once.
                brain.SetSimulation(simulation, position);
                position = null;
            }
        }

        private void UpdatePlayerState()
        {
            switch(playerType)
            {
                case PlayerType.Local:
                case PlayerType.Network:
                    PlayerState = PlayerState.Waiting;
                    break;

                case PlayerType.None:
                case PlayerType.Closed:
                    PlayerState = PlayerState.None;
                    break;
                
                default:
                    // Every type other than the listed human and empty ones, such as the robot
                    // levels, counts as ready at once.
                    PlayerState = PlayerState.Ready;
                    break;
            }
        }

        private void UpdateProfile()
        {
            int oldSlot = 0;
            if(Profile != null)
            {
                // Read through Slot from the current profile before it is replaced. With no
                // profile the slot is 0.
                oldSlot = this.Slot;
            }
            
            Profile = profileFactory.CreateProfile(PlayerType);
            // Overrides whatever slot the setter kept or the factory chose. Example: old slot 2
            // and a new profile with slot 5 end with slot 2. The character index is only inherited
            // by the setter, and only when the new profile's index is 0.
            profile.Slot = oldSlot;
        }

        #endregion
    }

    #endregion
}
