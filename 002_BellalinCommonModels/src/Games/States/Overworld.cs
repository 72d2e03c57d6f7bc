/*
 * Drives the story-mode world map: it tracks which world and level the player's avatar stands on,
 * turns menu input into avatar moves, and launches the selected level. The profile holds the
 * selected world and level id, so most properties read through it, and CurrentLevel indexes the
 * selected world's level array, with 99 standing for that world's practice puzzle. Input flows
 * through OnInput and OnInputInternal into Move, Bump, TakeActionOnLevel or StartLevel, which
 * queue avatar states. Those states call back into ChangeLevel, ChangeWorld and TryStartGame. Each
 * level or world change rewrites the profile's level id and refreshes the puzzle settings so the
 * next launch matches the avatar's position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Entitlements;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// World-map game state. CurrentLevel and the profile's SelectedWorld together identify the
    /// spot under the player, and they must be changed only through ChangeLevel or ChangeWorld so
    /// the profile and puzzle settings stay in step.
    /// </summary>
    public class Overworld : GameStateBase
    {
        /// <summary>
        /// Process-wide flag shared by every instance; while set, IsCleared reports every level as
        /// cleared. The constructor turns it on from expo settings or a marker file, and nothing in
        /// this class turns it off.
        /// </summary>
        public static bool UnlockEverythingHack { get; set; }
        /// <summary>
        /// Static override for the transition this state reports; when set it beats the per-world
        /// transition type, and TransitionFinished resets it to null, so it lasts for one
        /// transition.
        /// </summary>
        public static TransitionType? TransitionOverride { get; set; }

        /// <summary>
        /// World units per map tile, used by ConvertColumnAndRowToVector2 to turn grid columns and
        /// rows into positions.
        /// </summary>
        public const float TileSize = 1.2f;

        /// <summary>
        /// Number of worlds GetWorld can build; indices run from 0 to NumberOfWorlds - 1, and the
        /// last world is where forward moves stop.
        /// </summary>
        public const int NumberOfWorlds = 12;
        /// <summary>
        /// Distance in levels, practice-puzzle hop included, from which TakeActionOnLevelInternal
        /// marks a move as quick.
        /// </summary>
        private const int LevelsToMoveQuickly = 4;

        private readonly IVersus versus;
        private readonly IController hostController;
        private readonly ISoundPlayer soundPlayer;
        private readonly IPlayerProfile profile;
        private readonly PuzzleAvatarSelector avatarSelector;
        private readonly PuzzleSettings puzzleSettings;
        private readonly MatchModeSettings matchModeSettings;
        private readonly List<OverworldAvatar> avatars;
        private readonly EntitlementManager entitlementManager;

        /// <summary>
        /// Set by StartLevel once the player confirms a level; it blocks further input and is what
        /// TryStartGame checks before launching. Enter resets it.
        /// </summary>
        private bool isLevelSelected;

        /// <summary>
        /// Level index the avatar is heading for, which can run ahead of CurrentLevel while
        /// ChangingLevel states are queued; MoveToNextLevel and MoveToPreviousLevel step it by one
        /// per queued move.
        /// </summary>
        private int targetLevel;
        private TransitionType transitionType;
        private Queue<ActionType> queuedActions = new Queue<ActionType>();

        private ISettings settings;
        private IRandomHelper random;
        /// <summary>
        /// True from the start of ChangeWorld until the transition finishes or the state exits;
        /// while set, input and a second world change are refused.
        /// </summary>
        private bool isChangingWorlds;
        private uint tick;
        /// <summary>
        /// Seconds of input lockout, set to 0.5 on Enter and counted down in OnUpdate; OnInput
        /// ignores actions until it reaches zero or below.
        /// </summary>
        private float lockInputTimer;

        /// <summary>
        /// Music follows the selected world, so it changes as soon as ChangeWorld bumps the
        /// profile's world index.
        /// </summary>
        public override Music? Music
        {
            get { return this.SelectedWorld.Music; }
        }

        /// <summary>
        /// The profile must be assigned before any SelectedWorld access, because SelectedWorld
        /// reads the world index from it. CurrentLevel is then derived from the saved level id
        /// before avatars are built, since their positions depend on it.
        /// </summary>
        public Overworld(IVersus versus, IController hostController, ISoundPlayer soundPlayer, IPlayerProfile profile, PuzzleAvatarSelector avatarSelector, PuzzleSettings puzzleSettings, MatchModeSettings matchModeSettings, ISettings settings, IRandomHelper random, EntitlementManager entitlementManager)
            : base(GameStateType.Overworld)
        {
            this.versus = versus;
            this.hostController = hostController;
            this.soundPlayer = soundPlayer;

            this.profile = profile;
            this.avatarSelector = avatarSelector;
            this.transitionType = TransitionType.CrossFade;
            this.puzzleSettings = puzzleSettings;
            this.matchModeSettings = matchModeSettings;
            this.Particles = new BoardParticleContainer();
            this.settings = settings;
            this.random = random;
            this.avatars = new List<OverworldAvatar>();
            this.entitlementManager = entitlementManager;

            // Level ids ending in 99 belong to a practice puzzle, so CurrentLevel takes the
            // sentinel 99 rather than an array index.
            if (this.profile.SelectedLevelId % 100 == 99)
            {
                this.CurrentLevel = 99;
            }
            else
            {
                // Linear search for the saved id in the world's level list. If no level matches,
                // CurrentLevel keeps its default of 0.
                for (Int32 i = 0; i < this.SelectedWorld.Levels.Length; i++)
                {
                    if (this.SelectedWorld.Levels[i].Id == this.profile.SelectedLevelId)
                    {
                        this.CurrentLevel = i;
                        break;
                    }
                }
            }

            // Writes the resolved id back, so the profile ends up holding a valid id for this
            // world even when the saved one did not match.
            this.profile.SelectedLevelId = this.SelectedLevelId;

            // Primes puzzle id and format for the level the map opens on, and preloads its puzzle
            // when it is a standard level.
            this.UpdatePuzzleSettings();

            // The unlock check runs only once per process: after the flag is set, later instances
            // skip the settings and file lookup and the analytics event.
            if (UnlockEverythingHack == false)
            {
                if (this.settings.ExpoSettings.AlwaysUnlockAllLevels ||
                    File.Exists("UnlockAllLevels.txt"))
                {
                    Analytics.AddEvent("UnlockedAllLevels");
                    UnlockEverythingHack = true;
                }
            }

            // Starting with targetLevel equal to CurrentLevel means no move is pending when the
            // map first shows.
            this.targetLevel = this.CurrentLevel;
            this.random = random;
            // Builds the player avatar at the current level's position; ActivelyMovingAvatar is
            // set afterwards because PlayerAvatar searches this list.
            this.ResetAvatars(true, true);
            this.ActivelyMovingAvatar = this.PlayerAvatar;
        }

        /// <summary>
        /// Resolved from the profile on every read, so changing profile.SelectedWorld changes the
        /// world at once, with no cached copy here to refresh.
        /// </summary>
        public World SelectedWorld
        {
            get { return GetWorld(this.profile.SelectedWorld); }
        }

        public Int32 SelectedWorldIndex
        {
            get { return this.profile.SelectedWorld; }
        }
        
        /// <summary>
        /// For the practice sentinel 99 this returns the practice puzzle's own id; otherwise it is
        /// the id of the level at CurrentLevel, which must be a valid index into Levels.
        /// </summary>
        public Int32 SelectedLevelId
        {
            get 
            {
                if (this.CurrentLevel == 99)
                {
                    return this.SelectedWorld.PracticePuzzleInfo.Level.Id;
                }

                return this.SelectedWorld.Levels[this.CurrentLevel].Id; 
            }
        }

        /// <summary>
        /// Either an index into SelectedWorld.Levels or 99 for the practice puzzle; code that
        /// indexes Levels with it checks for 99 first.
        /// </summary>
        public Int32 CurrentLevel { get; private set; }

        /// <summary>
        /// Keyboard hosts get the touch treatment too; only those two platform input types return
        /// true.
        /// </summary>
        public override Boolean IsTouch
        {
            get { return this.hostController.PlatformInputType == PlatformType.Touch || this.hostController.PlatformInputType == PlatformType.Keyboard; }
        }

        public override BackgroundType? BackgroundType
        {
            get { return this.SelectedWorld.Background; }
        }

        public override ForegroundType? ForegroundType
        {
            get { return Games.ForegroundType.None; }
        }

        /// <summary>
        /// TransitionOverride, when non-null, wins over the transition type picked by Enter or
        /// ChangeWorld.
        /// </summary>
        public override TransitionType TransitionType
        {
            get { return TransitionOverride ?? this.transitionType; }
        }

        public List<OverworldAvatar> Avatars
        {
            get { return this.avatars; }
        }

        /// <summary>
        /// Set by TakeActionOnLevelInternal for long or cross-world moves.
        /// </summary>
        public Boolean IsMovingQuickly { get; set; }

        public Boolean ShouldHighlightLevel { get; set; }

        public IBoardParticleContainer Particles { get; private set; }

        /// <summary>
        /// First avatar flagged as the player, or null when the list has none. Many callers
        /// dereference it directly, so ResetAvatars has to run before them.
        /// </summary>
        public OverworldAvatar PlayerAvatar
        {
            get
            {
                for (Int32 i = 0; i < this.avatars.Count; i++)
                {
                    if (this.avatars[i].IsPlayer == false)
                    {
                        continue;
                    }

                    return this.avatars[i];
                }

                return null;
            }
        }

        /// <summary>
        /// First non-player avatar flagged as main boss, or null. ChangeWorld makes it the actively
        /// moving avatar when advancing.
        /// </summary>
        public OverworldAvatar MainBossAvatar
        {
            get
            {
                for (Int32 i = 0; i < this.avatars.Count; i++)
                {
                    if (this.avatars[i].IsPlayer == true)
                    {
                        continue;
                    }

                    if (this.avatars[i].IsMainBoss == false)
                    {
                        continue;
                    }

                    return this.avatars[i];
                }

                return null;
            }
        }

        /// <summary>
        /// Avatar whose CanAct gates input in OnInput and TakeActionOnLevel; it is reset to the
        /// player after each world move.
        /// </summary>
        public OverworldAvatar ActivelyMovingAvatar { get; set; }

        /// <summary>
        /// Raised by TransitionStarted and cleared by TransitionFinished or Exit; input and level
        /// actions wait while it is true.
        /// </summary>
        public Boolean IsTransitioning { get; set; }

        /// <summary>
        /// Turned on in Enter when returning from a cutscene; input is ignored while it is set.
        /// </summary>
        public Boolean ShowSilhouette { get; set; }

        public Boolean SilhouetteStarting { get; set; }

        /// <summary>
        /// Reset on Enter; while set, OnInput ignores input.
        /// </summary>
        public Boolean StartLevelScheduled { get; set; }

        /// <summary>
        /// Whether the current world's practice puzzle may be shown, recomputed on Enter and on
        /// every world change from the clear state of a derived level id.
        /// </summary>
        public Boolean ShouldShowPracticePuzzle { get; set; }

        /// <summary>
        /// Cleared on every Enter.
        /// </summary>
        public Boolean ShouldWaitToAutoMove { get; set; }

        public Single ShakeTimer { get; set; }

        public override Boolean IsStory
        {
            get { return true; }
        }

        public Boolean SupportsCutscenes
        {
            get { return this.settings.GameServiceSettings.SupportsCutscenes; }
        }

        public PlatformType PlatformInputType
        {
            get { return this.hostController.PlatformInputType; }
        }

        public PlatformServicesType PlatformSystemType
        {
            get { return this.settings.GameServiceSettings.PlatformServicesType; }
        }

        /// <summary>
        /// Same 99 rule as SelectedLevelId: the practice puzzle's Level when on the sentinel,
        /// otherwise the array entry at CurrentLevel.
        /// </summary>
        public Level SelectedLevel
        {
            get 
            {
                if (this.CurrentLevel == 99)
                {
                    return this.SelectedWorld.PracticePuzzleInfo.Level;
                }

                return this.SelectedWorld.Levels[this.CurrentLevel]; 
            }
        }

        public Level PracticePuzzleLevel
        {
            get { return this.SelectedWorld.PracticePuzzleInfo.Level; }
        }

        /// <summary>
        /// Maps a level's grid cell to world coordinates; the result is the tile position before
        /// any avatar offset.
        /// </summary>
        public static Vector2 GetPositionFor(Level level)
        {
            return ConvertColumnAndRowToVector2(level.Column, level.Row);
        }

        public static Vector2 GetPositionFor(WorldTransitionArrow worldTransitionArrow)
        {
            return ConvertColumnAndRowToVector2(worldTransitionArrow.Column, worldTransitionArrow.Row);
        }

        /// <summary>
        /// Indices at or past NumberOfWorlds give null instead of building a world.
        /// </summary>
        public static AvatarType? ToAvatar(Int32 selectedWorld)
        {
            if (selectedWorld >= NumberOfWorlds)
            {
                return null;
            }

            return GetWorld(selectedWorld).Player;
        }

        /// <summary>
        /// Lazily builds and caches the world object for an index in the static worlds array, so
        /// every Overworld instance shares the same World objects and their per-level settings.
        /// </summary>
        public static World GetWorld(Int32 i)
        {
            if (worlds[i] == null)
            {
                switch (i)
                {
                    case 0: worlds[i] = new World1(); break;
                    case 1: worlds[i] = new World2(); break;
                    case 2: worlds[i] = new World3(); break;
                    case 3: worlds[i] = new World4(); break;
                    case 4: worlds[i] = new World5(); break;
                    case 5: worlds[i] = new World6(); break;
                    case 6: worlds[i] = new World7(); break;
                    case 7: worlds[i] = new World8(); break;
                    case 8: worlds[i] = new World9(); break;
                    case 9: worlds[i] = new World10(); break;
                    case 10: worlds[i] = new World11(); break;
                    case 11: worlds[i] = new World12(); break;
                    default: throw new ArgumentException("Cannot create world for index: " + i);
                }
            }

            return worlds[i];
        }
        /// <summary>
        /// Configures the shared puzzle settings for a practice puzzle from the static difficulty
        /// index chosen in the difficulty menu: index 0 gives the easy multiplayer band, index 1
        /// the hard multiplayer band, and any other value the full range in the difficult-practice
        /// format.
        /// </summary>
        public static void SetDifficultyBoundsBasedOnPracticePuzzleDifficultyIndex(
            PuzzleSettings puzzleSettings,
            ConfigurationModifierSettings configurationModifierSettings)
        {
            if (PracticePuzzleDifficultySelectionMenu.DifficultyIndex == 0)
            {
                puzzleSettings.PuzzleFormat = PuzzleFormat.Multiplayer;
                puzzleSettings.MinimumPuzzleDifficulty = 0.0f;
                puzzleSettings.MaximumPuzzleDifficulty = 0.3f;
                puzzleSettings.RubberBandingOverrideForPracticePuzzles = RubberBandingType.None;
            }
            else if (PracticePuzzleDifficultySelectionMenu.DifficultyIndex == 1)
            {
                // Index 1: only puzzles rated 0.8 to 1.0 qualify, and the rubber banding depends
                // on whether the world's modifiers enable DoubleShot.
                puzzleSettings.PuzzleFormat = PuzzleFormat.Multiplayer;
                puzzleSettings.MinimumPuzzleDifficulty = 0.8f;
                puzzleSettings.MaximumPuzzleDifficulty = 1.0f;
                puzzleSettings.RubberBandingOverrideForPracticePuzzles = configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) 
                    ? RubberBandingType.RubberBanding_15 
                    : RubberBandingType.DrCrushCanLose;
            }
            else
            {
                // Any index other than 0 or 1 accepts every difficulty from 0 to 1 but switches
                // format; the rubber banding again depends on DoubleShot.
                puzzleSettings.PuzzleFormat = PuzzleFormat.DifficultPracticePuzzles;
                puzzleSettings.MinimumPuzzleDifficulty = 0.0f;
                puzzleSettings.MaximumPuzzleDifficulty = 1.0f;
                // Without DoubleShot the flags are combined, so both behaviours apply to the
                // match.
                puzzleSettings.RubberBandingOverrideForPracticePuzzles = configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) 
                    ? RubberBandingType.DrCrushCanLose 
                    : RubberBandingType.YouCanLoseFast | RubberBandingType.TeddyDropsBallsForAFewMoves;
            }
        }

        /// <summary>
        /// Per-frame update: counts down the input lock, bumps the tick, and then steps particles
        /// and every avatar, whose queued states carry out the moves requested by input.
        /// </summary>
        public override void OnUpdate(ref Single elapsedTime)
        {
            // The timer is only decremented while positive, so it may end slightly below zero;
            // OnInput treats any value at or below zero as unlocked.
            if (this.lockInputTimer > 0.0f)
            {
                this.lockInputTimer -= elapsedTime;
            }

            this.tick++;

            this.DrainActionQueue();

            this.Particles.Update(elapsedTime);

            for (Int32 i = 0; i < this.avatars.Count; i++)
            {
                this.avatars[i].Update(elapsedTime);
            }
        }

        /// <summary>
        /// After a transition completes, the map keeps running its normal update.
        /// </summary>
        public override void UpdateAfterTransition(ref Single elapsedTime)
        {
            this.OnUpdate(ref elapsedTime);
        }

        /// <summary>
        /// Rebuilds the avatar list from scratch with the player on the current level. Any earlier
        /// avatars, and their queued states, are dropped.
        /// </summary>
        public void ResetAvatars(Boolean showPlayer, Boolean showBoss)
        {
            this.avatars.Clear();

            this.avatars.Add(new OverworldAvatar(this, this.SelectedWorld.Player)
            {
                IsPlayer = true,
                AvatarPosition = this.GetPositionForCurrentLevel()
            });

            // Non-player avatars are placed on their boss level. Bosses whose level the player has
            // reached sit at their target spot, and the rest sit at their start spot. Both spots
            // come from MakingSpace, using how many bosses share that level and the boss
            // orientation in the level's settings.
            for (Int32 i = 0; i < this.avatars.Count; i++)
            {
                if (this.avatars[i].IsPlayer == true)
                {
                    continue;
                }

                OverworldAvatar bossAvatar = this.avatars[i];
                bossAvatar.AvatarPosition = GetPositionFor(this.SelectedWorld.Levels[bossAvatar.BossLevelIndex]);
                Int32 numberOfAvatars = MakingSpace.GetNumberOfBossAvatarsAtLevelIndex(this.avatars, bossAvatar.BossLevelIndex);

                // Example: a boss on index 9 with the player on level 12 gets its target offset;
                // with the player on level 3 it gets its start offset.
                if (this.CurrentLevel >= bossAvatar.BossLevelIndex)
                {
                    Vector2 targetPosition = MakingSpace.GetTargetPositionFor(
                        bossAvatar,
                        numberOfAvatars,
                        ((BossBattleSettings)this.SelectedWorld.LevelSpecificMatchModeSettings[bossAvatar.BossLevelIndex]).BossOrientation);
                        
                    bossAvatar.AvatarXOffset = targetPosition.X;
                    bossAvatar.AvatarYOffset = targetPosition.Y;
                }
                else
                {
                    Vector2 startPosition = MakingSpace.GetStartPositionFor(
                        bossAvatar,
                        numberOfAvatars,
                        ((BossBattleSettings)this.SelectedWorld.LevelSpecificMatchModeSettings[bossAvatar.BossLevelIndex]).BossOrientation);

                    bossAvatar.AvatarXOffset = startPosition.X;
                    bossAvatar.AvatarYOffset = startPosition.Y;
                }
            }
        }

        /// <summary>
        /// Entering the map resets per-visit flags and the input lock, clears any finished match,
        /// and then picks one follow-up. It can push the difficulty menu, start a practice puzzle,
        /// queue a hop or move to the next level, or queue a level start. The versus one-shot flags
        /// that chose the path are cleared afterwards.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Overworld, "Entering overworld. World: {0}. Level: {1}", this.SelectedWorldIndex + 1, this.SelectedLevelId);

            base.Enter(previousGameState);
            
            // Half a second of lockout after entering.
            this.lockInputTimer = 0.5f;
            this.ShakeTimer = 0.0f;
            this.ShouldWaitToAutoMove = false;

            // Returning from a cutscene shows the silhouette, which also blocks input until it is
            // cleared.
            if (previousGameState.GameStateType == GameStateType.CutscenePlayer)
            {
                this.ShowSilhouette = true;
                this.SilhouetteStarting = true;
            }

            // Any match left from the level just played is cleared, so the map never holds a stale
            // match.
            if (this.versus.Match != null)
            {
                this.versus.ClearMatch();
            }

            this.avatarSelector.CurrentWorld = this.SelectedWorld;

            this.isLevelSelected = false;
            this.StartLevelScheduled = false;
            this.ShouldHighlightLevel = false;
            this.transitionType = TransitionType.CrossFade;

            // The flag is consumed before pushing the menu, so re-entering the map does not open
            // it again.
            if (this.versus.AutomaticallyLaunchDifficultySelectionMenu == true)
            {
                this.versus.AutomaticallyLaunchDifficultySelectionMenu = false;
                this.NavigateTo(this.versus.CreateGameState(GameStateType.PracticePuzzleDifficultySelectionMenu, this.hostController), GameStateChangeType.Push);
            }
            else
            {
                if (this.versus.AutomaticallyStartPracticePuzzle == true)
                {
                    Trace.Log(TraceLevel.Error, TraceComponent.Overworld, "This code path is defunct");

                    this.versus.AutomaticallyStartPracticePuzzle = false;

                    Overworld.SetDifficultyBoundsBasedOnPracticePuzzleDifficultyIndex(this.settings.PuzzleSettings, this.SelectedWorld.PracticePuzzleInfo.ConfigurationModifierSettings);

                    this.settings.PuzzleSettings.PuzzleId = this.versus.PuzzleFactory.GetNextPuzzleID(this.random, this.puzzleSettings, this.SelectedWorld.PracticePuzzleInfo.ConfigurationModifierSettings);

                    this.NavigateTo(this.versus.CreateGameState(GameStateType.Playing), GameStateChangeType.Push);
                }
                else
                {
                    // After a cleared level the avatar first hops and then moves on; otherwise it
                    // waits before moving. In both cases AutomaticallyStartNextMatch decides
                    // whether the next level starts by itself.
                    if (this.versus.AutomaticallyMoveToNextPuzzle == true)
                    {
                        if(this.versus.LevelJustCleared)
                        {
                            this.PlayerAvatar.Enqueue(new Hopping(this.PlayerAvatar, this, this.versus.AutomaticallyStartNextMatch, this.soundPlayer));
                        }
                        else
                        {
                            this.PlayerAvatar.Enqueue(new WaitAndMoveToNextLevel(this, this.versus.AutomaticallyStartNextMatch));
                        }
                    }
                    else if (this.versus.AutomaticallyStartNextMatch == true)
                    {
                        // Replays the current level without moving.
                        this.PlayerAvatar.Enqueue(new StartLevel(this));
                    }
                    else if (this.versus.LevelJustCleared == true)
                    {
                        // A plain return after a clear hops, except on the practice puzzle.
                        if(this.SelectedLevel.LevelType != LevelType.PracticePuzzle)
                        {
                            this.PlayerAvatar.Enqueue(new Hopping(this.PlayerAvatar, this, false, this.soundPlayer));
                        }
                    }

                    Versus.CanShowFireworks = false;
                    Versus.HideAvatars();

                    // These one-shot flags are reset here so the same follow-up does not run on
                    // the next Enter.
                    this.versus.AutomaticallyMoveToNextPuzzle = false;
                    this.versus.AutomaticallyStartNextMatch = false;
                    this.versus.LevelJustCleared = false;

                    // A CurrentLevel at or past the world's last index, other than the practice
                    // sentinel, advances to the next world.
                    if (this.CurrentLevel >= this.SelectedWorld.Levels.Length && this.CurrentLevel != 99)
                    {
                        this.MoveToNextWorld(this.SelectedWorldIndex + 1);
                    }

                    // On a boss level each non-player avatar's unlock state follows the level's
                    // clear state, with the pending-hop rule ignored.
                    if (this.SelectedLevel.LevelType == LevelType.BossBattle)
                    {
                        BossBattleSettings bossBattleSettings = (BossBattleSettings)this.SelectedWorld.LevelSpecificMatchModeSettings[this.CurrentLevel];

                        for (Int32 i = 0; i < this.avatars.Count; i++)
                        {
                            if (this.avatars[i].IsPlayer == true)
                            {
                                continue;
                            }

                            this.avatars[i].IsUnlocked = this.IsCleared(this.SelectedLevelId, true);
                        }
                    }

                    // Derived id from the world index: for index 2 it is 3 * 100 + 19 = 319. The
                    // practice puzzle is offered once that level counts as cleared.
                    Int32 practiceLevelId = (this.SelectedWorld.Index + 1) * 100 + 19;
                    this.ShouldShowPracticePuzzle = this.IsCleared(practiceLevelId);

                    // Snaps the player onto the current level, in case the level changed while the
                    // map was away.
                    this.PlayerAvatar.AvatarPosition = this.GetPositionForCurrentLevel();
                }
            }
        }

        /// <summary>
        /// Advances and queues a level start only when the caller asked for auto-start and the move
        /// succeeded; MoveToNextLevel returns false on the practice puzzle and at the world's end.
        /// </summary>
        public void AutomaticallyMoveToNextLevel(Boolean automaticallyStartNextMatch)
        {
            if (automaticallyStartNextMatch && this.MoveToNextLevel())
            {
                this.PlayerAvatar.Enqueue(new StartLevel(this));
            }
        }

        /// <summary>
        /// Leaving the map drops pending moves and world-change state, so nothing queued runs when
        /// the state is entered again.
        /// </summary>
        public override void Exit(IGameState nextGameState)
        {
            this.IsTransitioning = false;
            this.isChangingWorlds = false;
            this.queuedActions.Clear();
            this.PlayerAvatar.ClearQueue();
        }

        /// <summary>
        /// Input from a non-host controller counts only when it is linked to the host. Otherwise
        /// the method returns false, meaning the input was not handled here.
        /// </summary>
        public override Boolean OnInput(IController controller, ActionType inputType)
        {
            if (controller.IsHost == false)
            {
                if (controller.LinkedController == null || controller.LinkedController.IsHost == false)
                {
                    return false;
                }
            }

            // Input reaches the handler only when the map is idle: no transition, world change,
            // level selection, scheduled start or silhouette, and an avatar ready to act with the
            // lock timer expired.
            if (this.IsComplete == false && 
                this.IsTransitioning == false && 
                this.ActivelyMovingAvatar.CanAct == true &&
                this.isChangingWorlds == false && 
                this.isLevelSelected == false && 
                this.StartLevelScheduled == false && 
                this.ShowSilhouette == false &&
                this.lockInputTimer <= 0.0f)
            {
                this.OnInputInternal(inputType);
            }

            // Returns true even when the gate above swallowed the action, so blocked input from
            // the host is still reported as handled.
            return true;
        }

        public override void TransitionStarted()
        {
            this.IsTransitioning = true;
        }

        /// <summary>
        /// Ending a transition also ends a world change and spends the one-shot transition
        /// override.
        /// </summary>
        public override void TransitionFinished()
        {
            this.IsTransitioning = false;
            this.isChangingWorlds = false;
            TransitionOverride = null;
        }

        /// <summary>
        /// Searches only the selected world's regular levels, so the practice puzzle id or an id
        /// from another world returns null.
        /// </summary>
        public Level GetLevelFor(Int32 levelId)
        {
            for (Int32 i = 0; i < this.SelectedWorld.Levels.Length; i++)
            {
                if (this.SelectedWorld.Levels[i].Id == levelId)
                {
                    return this.SelectedWorld.Levels[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Marks the level as chosen and records its start in the profile; the actual launch
        /// happens later in TryStartGame, which needs isLevelSelected to be set.
        /// </summary>
        public void StartLevel()
        {
            this.soundPlayer.Play(SoundEffect.SelectLevel);

            Versus.CanShowFireworks = true;
            this.PlayerAvatar.AnimationState = CharacterAnimationState.JustShot;

            this.isLevelSelected = true;

            this.profile.MarkCurrentLevelAsStarted();
        }

        /// <summary>
        /// Launches the level selected by StartLevel. It copies the level into the puzzle settings,
        /// sets the infinipuzzle segment option, opens a local session, and navigates to the
        /// practice puzzle, a cutscene, the trial upsell or play. Calls made without a prior
        /// StartLevel do nothing.
        /// </summary>
        public void TryStartGame()
        {
            if (this.isLevelSelected)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Overworld, "Starting Level: {0}-{1}, {2}", this.SelectedWorldIndex + 1, this.CurrentLevel, this.SelectedLevelId);
                this.puzzleSettings.SelectedLevelIndex = this.CurrentLevel;
                this.puzzleSettings.SelectedWorld = this.SelectedWorld;

                // Guards array access, because CurrentLevel can be the practice sentinel 99;
                // infinipuzzle types map to segment options 0, 1 and 2 in the match limit setting.
                if (this.CurrentLevel < this.SelectedWorld.Levels.Length)
                {
                    if (this.SelectedWorld.Levels[this.CurrentLevel].LevelType == LevelType.InfinipuzzleThreeSegment)
                    {
                        this.SelectedWorld.LevelSpecificMatchModeSettings[this.CurrentLevel].MatchLimitSetting.SelectedOptionIndex = 0;
                    }
                    else if (this.SelectedWorld.Levels[this.CurrentLevel].LevelType == LevelType.InfinipuzzleFourSegment)
                    {
                        this.SelectedWorld.LevelSpecificMatchModeSettings[this.CurrentLevel].MatchLimitSetting.SelectedOptionIndex = 1;
                    }
                    else if (this.SelectedWorld.Levels[this.CurrentLevel].LevelType == LevelType.InfinipuzzleTwelveSegments)
                    {
                        this.SelectedWorld.LevelSpecificMatchModeSettings[this.CurrentLevel].MatchLimitSetting.SelectedOptionIndex = 2;
                    }
                }

                // A local session for the host is created on every launch, but a match is created
                // and started only for regular levels, not for the practice puzzle.
                this.versus.SessionManager.CreateLocalSession(this.hostController);

                if (this.CurrentLevel != 99)
                {
                    this.versus.CreateMatch();
                    this.versus.SessionManager.CurrentSession.StartGame();
                }

                // Completes the avatar's StartLevel state, if that is the one running, so the
                // avatar's queue can move on.
                if (this.PlayerAvatar.CurrentState != null && this.PlayerAvatar.CurrentState.Id == OverworldState.StartLevel)
                {
                    this.PlayerAvatar.CurrentState.IsComplete = true;
                }

                // Boss and infinipuzzle levels draw a fresh puzzle id from the factory using the
                // level's modifier settings, after UpdatePuzzleSettings has reset id and format.
                if (this.CurrentLevel < this.SelectedWorld.Levels.Length)
                {
                    if (this.SelectedWorld.Levels[this.CurrentLevel].LevelType == LevelType.BossBattle || 
                        this.SelectedWorld.Levels[this.CurrentLevel].LevelType == LevelType.InfinipuzzleThreeSegment || 
                        this.SelectedWorld.Levels[this.CurrentLevel].LevelType == LevelType.InfinipuzzleFourSegment ||
                        this.SelectedWorld.Levels[this.CurrentLevel].LevelType == LevelType.InfinipuzzleTwelveSegments )
                    {
                        this.UpdatePuzzleSettings();
                        this.settings.PuzzleSettings.PuzzleId = this.versus.PuzzleFactory.GetNextPuzzleID(this.random, this.puzzleSettings, this.SelectedWorld.LevelSpecificMatchModeSettings[this.CurrentLevel].MatchLimitSetting.ConfigurationModifierSettings);
                    }
                }

                // The practice puzzle copies its modifiers into the match settings and goes to the
                // modifier menu or straight to play, depending on the world's flag.
                if (this.CurrentLevel == 99)
                {
                    this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings = this.SelectedWorld.PracticePuzzleInfo.ConfigurationModifierSettings;
                    NavigateTo(versus.CreateGameState(
                        this.SelectedWorld.PracticePuzzleInfo.ShowModifierSelectionBeforStarting
                        ? GameStateType.PuzzleModifierSelectionMenu : GameStateType.Playing, 
                        this.hostController), 
                        GameStateChangeType.Push);
                }
                else
                {
                    // Tracks whether a screen other than normal play has been pushed, so play is
                    // pushed only when neither a cutscene nor the trial screen took over.
                    Boolean shouldPlayStory = false;
                    if (this.SupportsCutscenes == true && this.SelectedLevel.Cutscenes.Length > 0)
                    {
                        for (Int32 i = 0; i < this.SelectedLevel.Cutscenes.Length; i++)
                        {
                            if (this.SelectedLevel.Cutscenes[i].PlayBeforeLevel == false)
                            {
                                continue;
                            }

                            // A pre-level cutscene plays when the level's status says it has not
                            // been seen, or always under the expo setting. The cutscene carries a
                            // request to replace itself with play, and only the first qualifying
                            // cutscene is used.
                            if (this.profile.GetCurrentLevelStatus().HasSeenCutscene == false ||
                                this.settings.ExpoSettings.AlwaysPlayCutScenes == true)
                            {
                                shouldPlayStory = true;

                                GameStateChangeRequest rerequest = 
                                    new GameStateChangeRequest(GameStateType.Playing, GameStateChangeType.ReplaceNonOverlay);
                                this.NavigateTo(new CutscenePlayer(this.hostController, this.versus, this.soundPlayer, this.profile, this.SelectedLevel.Cutscenes[i], rerequest), GameStateChangeType.Push);
                                break;
                            }
                        }
                    }

                    // On a trial-only story entitlement, level ids from 110 upward push the upsell
                    // screen. That screen holds a play request for when the entitlement unlocks
                    // and a pop back to the map otherwise.
                    if (this.profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly &&
                        this.SelectedLevelId >= 110)
                    {
                        GameStateChangeRequest level1Request = 
                            new GameStateChangeRequest(GameStateType.Playing, GameStateChangeType.Replace);

                        GameStateChangeRequest worldMapRequest = 
                            new GameStateChangeRequest(GameStateType.Overworld, GameStateChangeType.Pop);

                        this.NavigateTo(new TrialExpired(
                            this.soundPlayer,
                            this.versus, 
                            this.profile,
                            this.hostController, 
                            e => e.CanPlayStory == FeatureAvailability.Unlocked,
                            level1Request,
                            worldMapRequest,
                            this.entitlementManager,
                            StringId.TrialStoryHeadline, 
                            StringId.TrialSubscriptionCTA,
                            StringId.TrialStoryDescription,
                            new IconId[] { IconId.UpsellStory, IconId.UpsellArcade, IconId.UpsellModifiers, IconId.UpsellExtras },
                            new StringId[] { StringId.TrialStoryBlurb, StringId.TrialArcadeBlurb, StringId.TrialModifiersBlurb, StringId.TrialExtrasBlurb },
                            true,
                            TrialExpired.UpsellReason.StoryModeComplete), GameStateChangeType.Push);

                        shouldPlayStory = true;
                    }

                    // Normal path: no cutscene or upsell was pushed, so play is pushed directly.
                    if (shouldPlayStory == false)
                    {
                        this.NavigateTo(this.versus.CreateGameState(GameStateType.Playing), GameStateChangeType.Push);
                    }
                }
            }
        }

        /// <summary>
        /// Default check that honours the pending-hop rule.
        /// </summary>
        public Boolean IsCleared(Int32 levelId)
        {
            return this.IsCleared(levelId, false);
        }

        /// <summary>
        /// A level counts as cleared when the unlock flag is set or the profile marks it cleared or
        /// skipped. The selected level reports not cleared while a hop is pending, unless ignoreHop
        /// is true.
        /// </summary>
        public Boolean IsCleared(Int32 levelId, Boolean ignoreHop)
        {
            if (UnlockEverythingHack)
            {
                return true;
            }

            // Keeps the selected level looking uncleared until its hop plays, so forward moves
            // stay blocked until then.
            if (levelId == this.SelectedLevelId && this.SelectedLevel.IsPendingHop && !ignoreHop)
            {
                return false;
            }

            LevelStatus levelStatus = this.profile.GetLevelStatus(levelId);
            return levelStatus.IsCleared() || levelStatus.IsSkipped;
        }

        /// <summary>
        /// Reads the skipped flag straight from the profile, without the unlock flag or the
        /// pending-hop rule.
        /// </summary>
        public Boolean IsSkipped(Int32 levelId)
        {
            LevelStatus levelStatus = this.profile.GetLevelStatus(levelId);
            return levelStatus.IsSkipped;
        }

        /// <summary>
        /// Only the selected level reports a count; every other id gives 0.
        /// </summary>
        public Int32 TimeSquashed(Int32 levelId)
        {
            if (levelId != this.SelectedLevelId)
            {
                return 0;
            }

            return this.SelectedLevel.TimesSquashed;
        }

        /// <summary>
        /// Handles a request to act on a level index, from touch or from the world-change actions.
        /// It refuses indices whose previous level is not cleared, routes 99 through the practice
        /// puzzle, pulls far-forward requests back to the first uncleared level, and then either
        /// moves at once or records the target.
        /// </summary>
        public void TakeActionOnLevel(Int32 levelId)
        {
            if (this.IsComplete)
            {
                return;
            }

            // Example: a request for index 6 is refused while level 5 is uncleared. Index 0 and
            // indices past the array skip this check.
            if (levelId > 0 && 
                levelId < this.SelectedWorld.Levels.Length && 
                !this.IsCleared(this.SelectedWorld.Levels[levelId - 1].Id))
            {
                return;
            }

            // Practice requests need the puzzle unlocked. A second request while it is already the
            // target starts it; otherwise the avatar is routed to the connecting level first, if
            // needed, and then onto the puzzle.
            if (levelId == 99)
            {
                if (!this.IsCurrentWorldPracticePuzzleUnlocked())
                {
                    return;
                }

                if (this.targetLevel == levelId)
                {
                    this.PlayerAvatar.Enqueue(new StartLevel(this));
                }
                else
                {
                    if (this.targetLevel != this.SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex)
                    {
                        this.TakeActionOnLevelInternal(this.SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex);
                    }

                    this.MoveToPracticePuzzle();
                }

                this.targetLevel = levelId;
            }
            else
            {
                // When a forward request lands past the world and the last level is not cleared,
                // the target becomes the first uncleared level. Example: levels 0 to 4 cleared and
                // level 5 not gives index 5.
                if (levelId >= this.SelectedWorld.Levels.Length && 
                    !this.IsCleared(this.SelectedWorld.Levels[this.SelectedWorld.Levels.Length - 1].Id))
                {
                    for (Int32 i = 0; i < this.SelectedWorld.Levels.Length; i++)
                    {
                        levelId = i;
                        if (!this.IsCleared(this.SelectedWorld.Levels[i].Id))
                        {
                            break;
                        }
                    }
                }

                // When the avatar is free to act, the request is carried out at once; otherwise it
                // is stored in targetLevel, and a repeat request for the same target queues a
                // level start.
                if (this.ActivelyMovingAvatar.CanAct && 
                    !this.IsTransitioning && 
                    !this.isChangingWorlds)
                {                
                    this.TakeActionOnLevelInternal(levelId);
                    return;
                }

                if (this.targetLevel == levelId)
                {
                    this.PlayerAvatar.Enqueue(new StartLevel(this));
                }
                else
                {
                    this.targetLevel = levelId;
                }
            }
        }

        /// <summary>
        /// Ids ending in 00 always count as latest. Past that guard the ternary always picks the id
        /// one lower, so 305 is latest when 304 is cleared and 305 is not.
        /// </summary>
        public Boolean IsLatestLevel(Int32 levelId)
        {
            if (levelId % 100 == 0)
            {
                return true;
            }

            Int32 levelToCheck = levelId % 100 != 0 ? levelId - 1 : levelId / 100 + 29;
            return this.IsCleared(levelToCheck) && !this.IsCleared(levelId);
        }

        /// <summary>
        /// Unlocked only when the derived level id is cleared, with the pending-hop rule ignored,
        /// and the practice flag set on Enter or world change is on.
        /// </summary>
        public Boolean IsCurrentWorldPracticePuzzleUnlocked()
        {
            Int32 levelId = (this.SelectedWorld.Index + 1) * 100 + 19;
            return this.IsCleared(levelId, true) && this.ShouldShowPracticePuzzle;
        }

        /// <summary>
        /// Only a request for exactly the next world index is accepted, and none while a change is
        /// already running. The move succeeds only when the current world is not the last, and it
        /// then advances through ChangeWorld.
        /// </summary>
        internal Boolean MoveToNextWorld(Int32 targetWorld)
        {
            if (this.profile.SelectedWorld + 1 != targetWorld || this.isChangingWorlds == true)
            {
                return false;
            }
            
            // Example: with 12 worlds, index 10 may advance to 11, but index 11 returns false.
            Boolean result = this.profile.SelectedWorld < (NumberOfWorlds - 1);
            if (result == true)
            {
                World world = Overworld.GetWorld(this.profile.SelectedWorld + 1);
                Vector2 startLocation = Overworld.GetPositionFor(world.Levels[0]);
                switch (this.SelectedWorld.TransitionOutType)
                {
                    case TransitionType.SlideDown:
                        {
                            startLocation.Y += 10.8f;
                        }
                        break;
                    case TransitionType.SlideUp:
                        {
                            startLocation.Y -= 10.8f;
                        }
                        break;
                    case TransitionType.SlideLeft:
                        {
                            startLocation.X += 19.2f;
                        }
                        break;
                    case TransitionType.SlideRight:
                        {
                            startLocation.X -= 19.2f;
                        }
                        break;
                    default:
                        break;
                }
                this.ShouldHighlightLevel = false;
                this.ChangeWorld(true);
                this.ActivelyMovingAvatar = this.PlayerAvatar;
            }

            return result;
        }

        /// <summary>
        /// Mirror of MoveToNextWorld: the target must be exactly the previous index, no change may
        /// be running, and world 0 cannot go back.
        /// </summary>
        internal Boolean MoveToPreviousWorld(Int32 targetWorld)
        {
            if (this.profile.SelectedWorld - 1 != targetWorld || this.isChangingWorlds == true)
            {
                return false;
            }

            Boolean result = this.profile.SelectedWorld > 0;
            if (result == true)
            {
                World world = Overworld.GetWorld(this.profile.SelectedWorld - 1);
                Vector2 startLocation = Overworld.GetPositionFor(world.Levels[world.Levels.Length - 1]);
                switch (world.TransitionInType)
                {
                    case TransitionType.SlideDown:
                        {
                            startLocation.Y += 10.8f;
                            startLocation.Y -= 0.5f;
                        }
                        break;
                    case TransitionType.SlideUp:
                        {
                            startLocation.Y -= 10.8f;
                            startLocation.Y += 0.5f;
                        }
                        break;
                    case TransitionType.SlideLeft:
                        {
                            startLocation.X += 19.2f;
                            startLocation.X -= 0.6f;
                        }
                        break;
                    case TransitionType.SlideRight:
                        {
                            startLocation.X -= 19.2f;
                            startLocation.X += 0.6f;
                        }
                        break;
                    default:
                        break;
                }
                this.ShouldHighlightLevel = false;
                this.ChangeWorld(false);
                this.ActivelyMovingAvatar = this.PlayerAvatar;
            }

            return result;
        }

        /// <summary>
        /// Switches the profile's world by one. Advancing lands on level 0 with the boss moving
        /// first, while going back lands on level 29. Avatars, practice flag, avatar selector,
        /// profile level id and puzzle settings are then rebuilt for the new world, so the steps
        /// after the index change must follow it.
        /// </summary>
        internal void ChangeWorld(Boolean shouldAdvance)
        {
            // Set first, so input and a second world change are refused until TransitionFinished
            // or Exit clears it.
            this.isChangingWorlds = true;
            Int32 oldWorld = this.profile.SelectedWorld;
            // The transition type is read before the index changes, so the outgoing world's
            // out-transition is used when advancing and the previous world's in-transition when
            // going back.
            if (shouldAdvance == true)
            {
                this.transitionType = this.SelectedWorld.TransitionOutType;

                this.profile.SelectedWorld++;
                this.CurrentLevel = 0;
                this.targetLevel = 0;
                
                this.ActivelyMovingAvatar = this.MainBossAvatar;
            }
            else
            {
                this.transitionType = Overworld.GetWorld(this.profile.SelectedWorld - 1).TransitionInType;

                this.profile.SelectedWorld--;
                this.CurrentLevel = 29;
                this.targetLevel = 29;
            }

            // Runs after the index and level change, so avatars are placed on the new world's map.
            this.ResetAvatars(!shouldAdvance, shouldAdvance);

            Int32 practiceLevelId = (this.SelectedWorld.Index + 1) * 100 + 19;
            this.ShouldShowPracticePuzzle = this.IsCleared(practiceLevelId);
            
            this.avatarSelector.CurrentWorld = this.SelectedWorld;                        
            this.profile.SelectedLevelId = this.SelectedLevelId;            

            this.UpdatePuzzleSettings();
            // Logs a warning when the world index ends up unchanged.
            if (oldWorld == this.profile.SelectedWorld)
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Overworld, "Old world equals new world: {0}", oldWorld);
            }
        }

        /// <summary>
        /// Applies one queued level step. A move to the practice puzzle wins, leaving the practice
        /// puzzle returns to its connecting level, and otherwise CurrentLevel steps by one. The
        /// profile, puzzle settings and player position are then updated to match.
        /// </summary>
        internal void ChangeLevel(Boolean shouldAdvance, Boolean shouldGoToPracticeLevelFromNeighboringLevel)
        {
            this.soundPlayer.Play(Ship.CalculateMoveSound((Int32)this.PlayerAvatar.AvatarType));

            if (shouldGoToPracticeLevelFromNeighboringLevel == true)
            {
                this.CurrentLevel = 99;
            }
            else if (this.CurrentLevel == 99)
            {
                this.CurrentLevel = this.SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex;
            }
            else if (shouldAdvance == true)
            {
                this.CurrentLevel++;
            }
            else
            {
                this.CurrentLevel--;
            }

            // The profile id is written before the puzzle settings are refreshed, because
            // UpdatePuzzleSettings and later launches read from the new level.
            this.profile.SelectedLevelId = this.SelectedLevelId;
            Boolean levelIsCleared = this.IsCleared(this.SelectedLevelId);

            this.UpdatePuzzleSettings();

            for (Int32 i = 0; i < this.avatars.Count; i++)
            {
                if (this.avatars[i].IsPlayer == false)
                {
                    continue;
                }

                this.avatars[i].AvatarPosition = this.GetPositionForCurrentLevel();
            }
        }

        /// <summary>
        /// Avatar position on the current level: the tile position plus an upward offset by level
        /// type. Example: a standard level in column 5, row 0 gives (0, -4.2), moved to (0, -4.65)
        /// while uncleared or (0, -4.6) once cleared.
        /// </summary>
        internal Vector2 GetPositionForCurrentLevel()
        {
            Vector2 basePosition = Overworld.GetPositionFor(this.SelectedLevel);
            Vector2 levelAvatarOffset = Vector2.Zero;
            Boolean isCleared = IsCleared(this.SelectedLevel.Id);
            Boolean isSkipped = IsSkipped(this.SelectedLevel.Id);

            // Uncleared standard and infinipuzzle levels lift the avatar higher than cleared ones.
            // Boss and any other type use a fixed -0.5.
            switch (this.SelectedLevel.LevelType)
            {
                case LevelType.Standard:
                    levelAvatarOffset = new Vector2(0.0f, -0.45f);

                    if (isCleared)
                    {
                        levelAvatarOffset = new Vector2(0.0f, -0.4f);
                    }

                    break;
                case LevelType.InfinipuzzleThreeSegment:
                case LevelType.InfinipuzzleFourSegment:
                case LevelType.InfinipuzzleTwelveSegments:
                    levelAvatarOffset = new Vector2(0.0f, -0.55f);

                    if (isCleared)
                    {
                        levelAvatarOffset = new Vector2(0.0f, -0.45f);
                    }
                    break;
                case LevelType.BossBattle:
                default:
                    levelAvatarOffset = new Vector2(0.0f, -0.5f);

                    break;
            }

            return basePosition + levelAvatarOffset;
        }

        /// <summary>
        /// Grid to world: x = -6 + 1.2 * column and y = -4.2 + 1.2 * row, so column 5 gives x = 0
        /// and row 3 gives y = -0.6.
        /// </summary>
        private static Vector2 ConvertColumnAndRowToVector2(Single column, Single row)
        {
            return new Vector2((-6.0f + TileSize * column), (-4.2f + TileSize * row));
        }

        /// <summary>
        /// Maps a menu action to a map action. Directions move when the step leads to a
        /// neighbouring or practice level and is allowed; otherwise they bump. It returns true when
        /// the action was handled.
        /// </summary>
        private Boolean OnInputInternal(ActionType inputType)
        {
            if (this.isLevelSelected || this.ShowSilhouette || this.IsTransitioning || this.isChangingWorlds)
            {
                return true;
            }

            Boolean result = false;
            
            // Selecting only marks the level as started; the launch itself happens later in
            // TryStartGame.
            if (inputType.Matches(ActionType.SelectOption))
            {
                this.StartLevel();
                result = true;
            }
            else if (inputType.Matches(ActionType.MenuUp))
            {  
                // Up is row -1; each direction is tested as a one-cell column and row step against
                // the neighbouring levels.
                if (this.IsValidMove(0, -1) && this.CanMove(0, -1))
                {
                    this.Move(0, -1);
                }
                else
                {
                    this.Bump(0, -1);
                }

                result = true;
            }
            else if (inputType.Matches(ActionType.MenuDown))
            {
                if (this.IsValidMove(0, 1) && this.CanMove(0, 1))
                {
                    this.Move(0, 1);
                }
                else
                {
                    this.Bump(0, 1);
                }
                result = true;
            }
            else if (inputType.Matches(ActionType.MenuLeft))
            {   
                if (this.IsValidMove(-1, 0) && this.CanMove(-1, 0))
                {
                    this.Move(-1, 0);
                }
                else
                {
                    this.Bump(-1, 0);
                }
                result = true;
            }
            else if (inputType.Matches(ActionType.MenuRight))
            {   
                if (this.IsValidMove(1, 0) && this.CanMove(1, 0))
                {
                    this.Move(1, 0);
                }
                else
                {
                    this.Bump(1, 0);
                }
                result = true;
            }
            else if (inputType.Matches(ActionType.CloseMenu) ||
                     inputType.Matches(ActionType.KeyboardCloseMenu))
            {
                // Back leaves the map and plays the return stinger.
                this.NavigateBack();
                this.soundPlayer.Play(SoundEffect.BackToMapStinger);
                result = true;
            }
            else if (inputType.Matches(ActionType.Change) &&
                     this.SupportsCutscenes && 
                     this.IsCleared(this.SelectedLevelId) &&
                     this.SelectedLevel.Cutscenes.Length > 0)
            {
                // On a cleared level that has cutscenes, Change replays them merged into one, and
                // the request pops back to the map afterwards.
                GameStateChangeRequest rerequest = 
                    new GameStateChangeRequest(GameStateType.Overworld, GameStateChangeType.Pop);
                this.NavigateTo(new CutscenePlayer(
                    this.hostController, 
                    this.versus,
                    this.soundPlayer,
                    this.profile,
                    CutscenePlayer.Merge(this.SelectedLevel.Cutscenes),
                    rerequest), GameStateChangeType.Push);
                result = true;
            }
            else if (inputType.Matches(ActionType.PreviousWorld))
            {
                // World-change actions go through TakeActionOnLevel with indices just outside the
                // world, -1 and 100, which TakeActionOnLevelInternal turns into world moves;
                // result stays false for them.
                this.TakeActionOnLevel(-1);
            }
            else if (inputType.Matches(ActionType.NextWorld))
            {
                this.TakeActionOnLevel(100);
            }

            return result;
        }

        /// <summary>
        /// Carries out a level request. A request for the current level starts it, or under the
        /// expo boss-skip setting leaves the last level for the next world. Any other request is
        /// clamped into the world and queued as a ChangingLevel move, or turned into a world change
        /// when clamping leaves the avatar in place.
        /// </summary>
        private void TakeActionOnLevelInternal(Int32 levelId)
        {
            // The practice sentinel is swapped for its connecting level so that distances use real
            // level indices.
            Int32 currentLevel = this.CurrentLevel == 99 ? this.SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex : this.CurrentLevel;
            Int32 targetLevel = levelId == 99 ? this.SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex : levelId;

            // A move to or from the practice puzzle adds one step to the distance.
            Int32 practicePuzzleDistance = this.CurrentLevel != 99 && levelId != 99 ? 0 : 1;
            // Example: from level 5 to level 7 the distance is |5 - 7| + 0 = 2, which is under 4,
            // so the move is not quick. Indices below 0 or from 100 up are always quick.
            this.IsMovingQuickly = levelId < 0 || levelId >= 100 || !(Math.Abs(currentLevel - (levelId + 30) % 30) + practicePuzzleDistance < LevelsToMoveQuickly);
            if (this.CurrentLevel == levelId)
            {
                // With the expo skip, the request on level 29 moves to the next world instead of
                // starting the level.
                if (this.settings.ExpoSettings.SkipBossBattleInOverworld)
                {
                    if (this.CurrentLevel == 29)
                    {
                        this.MoveToNextWorld(this.SelectedWorldIndex + 1);
                    }
                    else
                    {
                        this.PlayerAvatar.Enqueue(new StartLevel(this));
                    }
                }
                else
                {
                    this.PlayerAvatar.Enqueue(new StartLevel(this));
                }
            }
            else
            {
                Boolean isTryingToMoveToNextWorld = levelId >= this.SelectedWorld.Levels.Length;
                Boolean isTryingToMoveToPreviousWorld = levelId < 0;

                // Clamped into 0 to Length - 1. Example: -1 becomes 0, and 100 in a 30-level world
                // becomes 29.
                levelId = Math.Min(this.SelectedWorld.Levels.Length - 1, Math.Max(0, levelId));
                this.targetLevel = levelId;

                // After clamping, staying on the same level while asking for a neighbouring world
                // means the avatar is already at the edge, so the world changes directly.
                if (this.targetLevel == this.CurrentLevel)
                {
                    if (isTryingToMoveToNextWorld)
                    {
                        this.MoveToNextWorld(this.SelectedWorldIndex + 1);
                    }
                    else if (isTryingToMoveToPreviousWorld)
                    {
                        this.MoveToPreviousWorld(this.SelectedWorldIndex - 1);
                    }
                }
                else
                {                    
                    // The ChangingLevel state receives the world index and the world-change flags
                    // so it can finish the move.
                    this.PlayerAvatar.Enqueue(new ChangingLevel(this, this.targetLevel, isTryingToMoveToNextWorld, isTryingToMoveToPreviousWorld, this.SelectedWorld.Index));
                }
            }

            this.DrainActionQueue();
        }

        private void DrainActionQueue()
        {
        }

        /// <summary>
        /// Turns a slide transition into a direction action: SlideDown gives up, SlideUp gives
        /// down, and left and right keep their direction. Any other type throws.
        /// </summary>
        private ActionType ConvertTransitionTypeToAction(TransitionType transitionType)
        {
            switch (transitionType)
            {
                case TransitionType.SlideDown:
                    return ActionType.MenuUp;
                case TransitionType.SlideLeft:
                    return ActionType.MenuLeft;
                case TransitionType.SlideRight:
                    return ActionType.MenuRight;
                case TransitionType.SlideUp:
                    return ActionType.MenuDown;
                default:
                    throw new NotImplementedException("TransitionType " + transitionType + " not implemented in Overworld.ConvertTransitionTypeToAction");
            }
        }

        /// <summary>
        /// Next regular level, or null from index 29 on, including the practice sentinel 99.
        /// </summary>
        private Level GetNextLevel()
        {
            if (this.CurrentLevel >= 29)
            {
                return null;
            }

            return this.SelectedWorld.Levels[this.CurrentLevel + 1];
        }

        /// <summary>
        /// From the practice puzzle the previous level is its connecting level. Index 0 has none
        /// and returns null.
        /// </summary>
        private Level GetPreviousLevel()
        {
            if (this.CurrentLevel == 99)
            {
                return this.SelectedWorld.Levels[this.SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex];
            }

            if (this.CurrentLevel <= 0)
            {
                return null;
            }

            return this.SelectedWorld.Levels[this.CurrentLevel - 1];
        }

        /// <summary>
        /// True when the column and row step equals the grid offset from the current level to the
        /// practice puzzle.
        /// </summary>
        private Boolean IsMoveOntoPracticePuzzle(Int32 column, Int32 row)
        {
            Vector2 offset = this.SelectedWorld.PracticePuzzleInfo.Level.Position - this.SelectedLevel.Position;
            return offset.X == column && offset.Y == row;
        }

        /// <summary>
        /// A step is valid when it points backward, forward or onto the practice puzzle; CanMove
        /// then decides whether it is allowed.
        /// </summary>
        private Boolean IsValidMove(Int32 column, Int32 row)
        {
            return this.IsMoveBackward(column, row) || this.IsMoveForward(column, row) || this.IsMoveOntoPracticePuzzle(column, row);
        }

        private Boolean IsMoveBackward(Int32 column, Int32 row)
        {
            // At the first level there is no previous one, so backward is the direction opposite
            // the next level.
            Vector2 offset = this.GetPreviousLevel() != null ? this.GetPreviousLevel().Position - this.SelectedLevel.Position : this.SelectedLevel.Position - this.GetNextLevel().Position;
            return offset.X == column && offset.Y == row;
        }

        private Boolean IsMoveForward(Int32 column, Int32 row)
        {
            // On a practice level, whose id ends in 99, no step counts as forward.
            if (this.SelectedLevel.Id % 100 == 99)
            {
                return false;
            }

            // On the final level there is no next one, so forward is the direction opposite the
            // previous level.
            Vector2 offset = this.GetNextLevel() != null ? this.GetNextLevel().Position - this.SelectedLevel.Position : this.SelectedLevel.Position - this.GetPreviousLevel().Position;
            return offset.X == column && offset.Y == row;
        }

        /// <summary>
        /// A practice step needs the puzzle unlocked. Forward needs the current level cleared and
        /// somewhere to go: either not the last world or not level 29. Backward needs to be off the
        /// very first level of the first world.
        /// </summary>
        private Boolean CanMove(Int32 column, Int32 row)
        {
            if (this.IsMoveOntoPracticePuzzle(column, row))
            {
                return this.IsCurrentWorldPracticePuzzleUnlocked();
            }
            else if (this.IsMoveForward(column, row))
            {
                return this.IsCleared(this.SelectedLevelId) && (this.SelectedWorldIndex < (NumberOfWorlds - 1) || 
                    this.CurrentLevel < 29);
            }
            else
            {
                return this.SelectedWorldIndex > 0 || this.CurrentLevel > 0;
            }
        }

        /// <summary>
        /// Repeats CanMove's checks for each direction before stepping.
        /// </summary>
        private void Move(Int32 column, Int32 row)
        {
            if (this.IsMoveForward(column, row))
            {
                if (this.IsCleared(this.SelectedLevelId) && (this.SelectedWorldIndex < (NumberOfWorlds - 1) || this.CurrentLevel < 29))
                {
                    this.MoveToNextLevel();
                }
            }
            else if (this.IsMoveBackward(column, row))
            {
                if (this.SelectedWorldIndex > 0 || this.CurrentLevel > 0)
                {
                    this.MoveToPreviousLevel();
                }
            }
            else if (this.IsMoveOntoPracticePuzzle(column, row))
            {
                this.MoveToPracticePuzzle();
            }
        }

        /// <summary>
        /// Queues a bump in the given direction, used when the step is invalid or not allowed.
        /// </summary>
        private void Bump(Int32 col, Int32 row)
        {
            this.PlayerAvatar.Enqueue(new Bumping(this.PlayerAvatar, col, row, this.soundPlayer));
        }

        /// <summary>
        /// Queues one forward step and returns true. It returns false from the practice puzzle, and
        /// also at the world's last index, after first asking MoveToNextWorld to advance.
        /// </summary>
        private Boolean MoveToNextLevel()
        {
            if (this.CurrentLevel == 99)
            {
                return false;
            }
            
            if (this.CurrentLevel >= this.SelectedWorld.Levels.Length - 1)
            {
                this.MoveToNextWorld(this.SelectedWorldIndex + 1);
                return false;
            }

            // Example: with targetLevel 4 a fifth press queues a move to 5, so quick presses can
            // queue several steps ahead of CurrentLevel.
            this.targetLevel += 1;
            this.PlayerAvatar.Enqueue(new ChangingLevel(this, this.targetLevel, false, false, this.SelectedWorld.Index));
            return true;
        }

        /// <summary>
        /// Queues one backward step. From index 0 it asks for the previous world instead, and from
        /// the practice puzzle it returns to the connecting level.
        /// </summary>
        private void MoveToPreviousLevel()
        {
            // The practice sentinel 99 is checked after this guard, which it never meets.
            if (this.CurrentLevel < 1)
            {
                this.MoveToPreviousWorld(this.SelectedWorldIndex - 1);
                return;
            }

            if (this.CurrentLevel == 99)
            {
                this.targetLevel = this.SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex;
                this.PlayerAvatar.Enqueue(new ChangingLevel(this, this.targetLevel, false, false, this.SelectedWorld.Index));
                return;
            }

            this.targetLevel -= 1;
            this.PlayerAvatar.Enqueue(new ChangingLevel(this, this.targetLevel, false, false, this.SelectedWorld.Index));
        }

        /// <summary>
        /// Queues a move straight to the practice sentinel 99.
        /// </summary>
        private void MoveToPracticePuzzle()
        {
            this.PlayerAvatar.Enqueue(new ChangingLevel(this, 99, false, false, this.SelectedWorld.Index));
        }

        /// <summary>
        /// Points the puzzle settings at the current regular level and preloads standard puzzles.
        /// The practice puzzle, 99, leaves them unchanged.
        /// </summary>
        private void UpdatePuzzleSettings()
        {
            if (this.CurrentLevel != 99)
            {
                // Puzzle id is world * 30 + level: world 2, level 4 gives 64.
                this.puzzleSettings.PuzzleId = this.profile.SelectedWorld * 30 + this.CurrentLevel;
                this.puzzleSettings.PuzzleFormat = this.SelectedWorld.LevelSpecificMatchModeSettings[this.CurrentLevel].PuzzleFormat;

                if (this.SelectedWorld.Levels[this.CurrentLevel].LevelType == LevelType.Standard)
                {
                    this.versus.PuzzleFactory.PreloadPuzzle(this.puzzleSettings, this.SelectedWorld.LevelSpecificMatchModeSettings[this.CurrentLevel].MatchLimitSetting.ConfigurationModifierSettings);
                }
            }
        }

        /// <summary>
        /// Static cache filled by GetWorld and shared by every instance, with one slot per world.
        /// </summary>
        private static World[] worlds = new World[NumberOfWorlds];
    }
}
