/*
 * Drives one player's board through a match: the ship, the PatternMatch of shot blocks, a queue of
 * animation sub-states, respawning, rubber-banding, messages and the stats that shooting produces.
 * Setup places or reuses a ship and moves to WaitingToStart or WaitingForPlayer. Start turns
 * WaitingToStart into Playing, fills the board and subscribes to board and player events, which
 * Stop removes. Update advances sub-states, board, collisions, respawn countdown and timers by the
 * elapsed time. Shots flow from FireWeapon through LaunchMissile, or through the board's
 * MissileRemoved event, into ExecuteMissileRemovedLogic and OnBlockDestroyed, which score and may
 * add rows or bonuses.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Collisions;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Simulations.Animations;
using Bellalin.Common.Models.Simulations.States;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Simulations
{
	/// <summary>
	/// Besides ISimulation it acts as the player's host: the constructor hands itself to
	/// Player.SetSimulation, so the player and this board refer to each other for their whole
	/// lifetime.
	/// </summary>
	internal class Simulation : ISimulation, IPlayerHost
	{
		private readonly ISoundPlayer soundPlayer;
		private readonly ISettings settings;
		private readonly IBoard board;
		private readonly ICollider collider;
		/// <summary>
		/// Patterns handed over through CollectPattern that are still animating away. An entry
		/// leaves the list when its Collected event fires, or when ClearPatterns sends them all off
		/// and empties the list.
		/// </summary>
		private readonly List<PatternMatch> collectingPatterns;
		/// <summary>
		/// Queue of timed sub-states such as Entering, Clearing, Hide, Dancing and ShuttingDown.
		/// Update advances it only while ShowBoard is true, and the respawn countdown waits until
		/// its current item is null.
		/// </summary>
		private readonly StateManager<IState> stateManager;
		/// <summary>
		/// Blocks currently sparkling because of OfferHint. Update drops entries that are no longer
		/// active, and InterruptHint cancels the sparkle and empties the list when a destroyed
		/// block no longer fits the hint.
		/// </summary>
		private readonly List<IBlock> sparklingBlocks;

		private readonly HelpManager helpManager;

		/// <summary>
		/// Rows requested through AddPendingRow while respawning. They are added in one loop right
		/// after the respawn's Start, and CanAddRows caps them at MaxPendingRowsDuringRespawn.
		/// </summary>
		private int pendingRows;
		/// <summary>
		/// The in-progress match of shot blocks. It is replaced rather than emptied, and it is
		/// passed by ref to board.OnRemovingFromColumn, so the board can swap it during a shot.
		/// </summary>
		private PatternMatch pattern;
		/// <summary>
		/// Starts at NumberOfMistakesAllowed and is passed by ref to the board on each removal. A
		/// mismatch with this at zero or below defeats the board, but only when the mistakes
		/// setting is zero or more.
		/// </summary>
		private int mistakesRemaining;
		private float y;
		private float z;
		/// <summary>
		/// State saved by TogglePaused(true) and restored by TogglePaused(false).
		/// </summary>
		private SimulationState pastSimulationState;
		/// <summary>
		/// Last seen CanJoin value, so Update refreshes the join text only on a change.
		/// </summary>
		private bool lastCanJoin;
		/// <summary>
		/// Seconds left before a respawn. It counts down only while Respawning with no sub-state
		/// running, and SecondsTillRespawn truncates it.
		/// </summary>
		private float timeTillRespawn;
		/// <summary>
		/// Seconds left of the rainbow effect; RainbowIsActive turns off when this reaches zero.
		/// </summary>
		private float rainbowTimer;
		/// <summary>
		/// Seconds since the last successful shot, compared with ShotSilentIgnoreTime and
		/// ResetSilentIgnoreTime to decide whether a quick follow-up shot or reset is silently
		/// swallowed.
		/// </summary>
		private float timeSinceLastFire;
		private bool hasShotBlockSinceLastReset;
		/// <summary>
		/// When true, the next shot cannot be silently ignored. It is set back to true whenever a
		/// shot is swallowed, so pressing again goes through.
		/// </summary>
		private bool skipNextSilentShotIgnore;
		/// <summary>
		/// Same as the shot flag, but for ResetPuzzle; a swallowed reset sets it back to true.
		/// </summary>
		private bool skipNextSilentResetIgnore;
		/// <summary>
		/// Blocked (dud) shots since the last good shot. Once it reaches
		/// BadBlockHitsBeforeResultingInFailure, ShouldBlockNextBadMove stops guarding and the bad
		/// shot is fired for real.
		/// </summary>
		private int numberOfConcurrentDuds;
		/// <summary>
		/// Chosen by SetRubberBanding from ScoreGreaterThanLowestScore. It feeds row generation
		/// and, through RubberBandToDelay, the respawn time.
		/// </summary>
		private RubberBandingType currentRubberBandType;
		private float timeSinceLastColorIdentifierParticleAdd;
		/// <summary>
		/// Grows only while shouldShowResetUIAfterDelay holds. ShouldDisplayResetUI compares it
		/// with the quick or the long wait.
		/// </summary>
		private float timeSinceNoMoveAvailableInPuzzleMode;
		/// <summary>
		/// Set to 2 when the marathon clear check fires; each destroyed block decrements it, and
		/// the clear check only runs again once it is zero or below.
		/// </summary>
		private int blocksToShootBeforeRaisingGlassFromClearing;
		/// <summary>
		/// Seconds before another full puzzle reset is accepted; only local players get a non-zero
		/// cooldown.
		/// </summary>
		private float resetCooldown;
		/// <summary>
		/// Starts at 100 so HasRecentlyPaused is false until the first pause; TogglePaused sets it
		/// to 0.
		/// </summary>
		private int updatesSinceLastPause;
		/// <summary>
		/// Set by Start and cleared by Shutdown. It gates replaying earlier attempts, NewBoard and
		/// RecordNumberOfAttempts.
		/// </summary>
		private bool hasStarted;
		/// <summary>
		/// Passed by ref to pattern.Add and the board's removal logic; cleared whenever the pattern
		/// is discarded or the board cleared.
		/// </summary>
		private BlockType? previousVirtualBlockType;
		private bool shouldShowResetUIAfterDelay;
		private bool showResetUIQuickly;
		private bool hasSetNewHighscore;
		/// <summary>
		/// Set by Clear and reset by Setup; HideScore reads it. This differs from the IsClearing
		/// property, which looks for a Clearing state in the queue.
		/// </summary>
		private bool isClearing;
		/// <summary>
		/// Starts counting after the first successful shot of the match. It drives ElapsedPlayTime,
		/// the deciseconds stats and the countdown text, and Start uses a zero value to pick
		/// BoardStart over BoardRestart.
		/// </summary>
		private float timeSinceFirstBlockShotInMatch;
		/// <summary>
		/// Holds the fraction of a second not yet added to TotalPlaytime.
		/// </summary>
		private float playtimeTimer;
		/// <summary>
		/// Becomes true once a shot leaves the centre column (columns / 2); until then each
		/// destroyed block counts toward BlocksRemovedBeforeRemovingFromCenter.
		/// </summary>
		private bool hasRemovedFromCenterColumn;
		private bool hasFiredSinceMatchStart;
		/// <summary>
		/// Set after a rainbow triplet when no row guide is visible. The next AddRow without an
		/// explicit block type uses wildcards and then clears it.
		/// </summary>
		private bool forceNextRowOfRandomBlocksToBeWildcards;
		/// <summary>
		/// Set by StartWithCheckpoint together with startingInfo and consumed by the next Start
		/// that enters Playing.
		/// </summary>
		private bool startWithBonus;
		private StartingInfo startingInfo;
		/// <summary>
		/// Block dropped by the final shot. Update ends the final-shot state once this block is
		/// gone or inactive.
		/// </summary>
		private IBlock finalShotFiredBlock;

		/// <summary>
		/// Shared across all instances. While true, no other board marks its own final shot; the
		/// owning board releases it in Start, Restart, Clear, Shutdown or Update.
		/// </summary>
		public static bool FinalShotLocked { get; set; }

		public static ISimulation FinalShotSimulation { get; set; }

		/// <summary>
		/// Player is assigned before CanJoin, ShowBoard and the help manager are read, because
		/// those all go through Player.
		/// </summary>
		public Simulation(ISoundPlayer soundPlayer, ISettings settings, IBoard board, ICollider collider, IPlayer player, float? animateEnter, bool delayedEnter, int slot, bool isThumbnail, int thumbnailSlot)
		{
			this.soundPlayer = soundPlayer;
			this.settings = settings;

			this.board = board;
			// The thumbnail flag is pushed to the board before anything else uses it.
			this.board.IsThumbnail = isThumbnail;
			this.collider = collider;
			collectingPatterns = new List<PatternMatch>();

			IsActive = true;

			stateManager = new StateManager<IState>();

			Player = player;
			Player.SetSimulation(this);

			DropOutTime = 0f;
			Opacity = 1f;

			SimulationState = SimulationState.Configuring;

			RainbowIsActive = false;

			SimulationStalemate = new SimulationStalemate(board, settings);

			lastCanJoin = CanJoin;
			// Refilled on each Start that enters Playing.
			mistakesRemaining = settings.MatchModeSettings.NumberOfMistakesAllowed;

			timeTillRespawn = 0f;

			sparklingBlocks = new List<IBlock>(3);

			timeSinceLastFire = 0f;
			timeSinceLastColorIdentifierParticleAdd = 0f;
			timeSinceNoMoveAvailableInPuzzleMode = 0f;

			hasShotBlockSinceLastReset = false;

			// Both start true so the first shot and the first reset are never swallowed.
			skipNextSilentShotIgnore = true;
			skipNextSilentResetIgnore = true;

			numberOfConcurrentDuds = 0;

			currentRubberBandType = RubberBandingType.None;

			blocksToShootBeforeRaisingGlassFromClearing = 0;

			// HasRecentlyPaused is true only at 2 or below, so 100 reads as long ago.
			updatesSinceLastPause = 100;

			// A delayed entry stays hidden; Show later makes it visible, re-enables particles and
			// sound and enqueues Entering.
			IsHidden = delayedEnter;

			previousVirtualBlockType = null;

			shouldShowResetUIAfterDelay = false;
			showResetUIQuickly = false;

			IsThumbnail = isThumbnail;
			ThumbnailSlot = thumbnailSlot;

			timeSinceFirstBlockShotInMatch = 0f;
			playtimeTimer = 0f;

			hasFiredSinceMatchStart = false;

			// Particles and a SourcedSoundPlayer are muted while entry is delayed; Show turns them
			// back on.
			if (delayedEnter)
			{
				this.board.ParticleContainer.IsEnabled = false;

				if (this.soundPlayer is SourcedSoundPlayer)
				{
					((SourcedSoundPlayer)this.soundPlayer).IsEnabled = false;
				}
			}

			// An animated entry starts the board at Y = -18 and, unless delayed, enqueues an
			// Entering state toward GroundY. When the board is not shown the delay is dropped to
			// zero.
			if (animateEnter != null && !IsThumbnail)
			{
				Y = -18f;

				if (!delayedEnter)
				{
					float delay = animateEnter.Value;
					if (!ShowBoard)
					{
						delay = 0f;
					}
					stateManager.Enqueue(PoolManager.GetNewEntering(this, this.settings.BoardSettings.GroundY, delay, this.soundPlayer));
				}
			}
			else
			{
				// Non-animated boards and thumbnails sit at GroundY. Thumbnails start fully
				// transparent, and Update raises Opacity by the elapsed time up to 1.
				Y = this.settings.BoardSettings.GroundY;
				if (IsThumbnail)
				{
					Opacity = 0.0f;
				}
			}

			// Marathon gets a real row guide and other modes a null guide, so RowGuide is called
			// without checking the mode.
			if (CurrentSettings.ModeType == ModeType.Marathon)
			{
				RowGuide = new RequiredRowGuide(CurrentSettings.RequiredNumberOfRows, this.board.NumberOfColumns, this.board.NumberOfRows, this, this.soundPlayer);
			}
			else
			{
				RowGuide = new NullRequiredRowGuide();
			}
			Slot = slot;

			// MessageQueue is built first because the help manager takes it. The last help
			// argument is true for boards wider than five columns.
			MessageQueue = new SimulationMessageQueue(CharacterIndex, Board);
			helpManager = new HelpManager(this.soundPlayer, Player, MessageQueue, this.settings.MatchModeSettings.NumberOfColumns > 5);
			helpManager.Reset(Player.PlayerType == PlayerType.Local);
		}

		public SimulationState SimulationState { get; set; }

		public event EventHandler<EventArgs> PatternComplete;

		public event EventHandler<EventArgs> PuzzleBonus;

		public event EventHandler<EventArgs> PuzzleSegmentRemoved;

		public event EventHandler<EventArgs> Defeated;

		public event EventHandler<EventArgs> Emptied;

		public event EventHandler<EventArgs> PrimaryStatChanged;

		public event EventHandler<SpawningEventArgs> Spawning;

		public event EventHandler<EventArgs> PatternBroken;

		public int PlacementNumber { get; set; }

		public bool IsActive { get; private set; }

		public IPlayer Player { get; private set; }

		public ModeType ModeType
		{
			get { return CurrentSettings.ModeType; }
		}

		/// <summary>
		/// Changing the index for a human or robot rebuilds the ship in its current column, or
		/// passes -1 when there is no ship. AddShip destroys the old ship and resets the pattern.
		/// </summary>
		public int CharacterIndex
		{
			get
			{
				return board.CharacterIndex;
			}
			set
			{
				if (value != board.CharacterIndex)
				{
					board.CharacterIndex = value;
					if (Player.PlayerType.IsHumanOrRobot())
					{
						int column = Ship == null ? -1 : Ship.Column;
						AddShip(column);
					}
				}
			}
		}

		public int Slot { get; private set; }

		public float Y
		{
			get
			{
				return y;
			}
			set
			{
				y = value;
			}
		}

		public float Z
		{
			get
			{
				return z;
			}
			set
			{
				z = value;
			}
		}

		public float DropOutTime { get; set; }

		/// <summary>
		/// The marathon line drops in from the top when a round starts, and moves a row at a time
		/// when the glass is pushed.
		/// </summary>
		public float TimeBeforeDropMarathonLine => 0.5f;

		public float TimeToDropMarathonLine => 1f;

		public float TimeBeforePushMarathonLine => 0f;

		public float TimeToPushMarathonLine => 0.5f;

		public float Opacity { get; set; }

		/// <summary>
		/// False once the board is leaving or waiting to be removed, so the slot can be reused.
		/// </summary>
		public bool UsingSlot
		{
			get
			{
				return SimulationState != SimulationState.WaitingToBeRemoved && SimulationState != SimulationState.WaitingToLeave;
			}
		}

		public bool IsSelected { get; set; }

		public IState SubState
		{
			get
			{
				return stateManager.Current;
			}
		}

		/// <summary>
		/// Reports 0 when no pattern exists yet.
		/// </summary>
		public int CurrentBlocksShotInSequence
		{
			get
			{
				if (pattern == null)
				{
					return 0;
				}

				return pattern.CurrentBlocksShotInSequence;
			}
		}

		public PatternMatch Pattern
		{
			get
			{
				return pattern;
			}
		}

		/// <summary>
		/// Reads pattern without a null check, so it needs a pattern, as after Setup or AddShip.
		/// </summary>
		public bool DoesPatternBeginWithVirtualBlock
		{
			get
			{
				return pattern.Pattern.Count > 0 && pattern.Pattern[0].IsVirtualBlock;
			}
		}

		public IBoard Board
		{
			get
			{
				return board;
			}
		}

		public IShip Ship { get; private set; }

		public SimulationStalemate SimulationStalemate { get; private set; }

		/// <summary>
		/// While respawning, rows are queued instead of added. For example, with a maximum of 3,
		/// pendingRows of 0, 1 or 2 still accepts one more.
		/// </summary>
		public bool CanAddRows
		{
			get
			{
				return (SimulationState == SimulationState.Playing && !board.IsFull) || (SimulationState == SimulationState.Respawning && pendingRows < settings.SimulationSettings.MaxPendingRowsDuringRespawn);
			}
		}

		public bool RainbowIsActive { get; private set; }

		/// <summary>
		/// Truncates toward zero, so 2.7 seconds shows as 2.
		/// </summary>
		public int SecondsTillRespawn
		{
			get
			{
				return (int)timeTillRespawn;
			}
		}

		public bool ShowCountdown
		{
			get
			{
				return timeTillRespawn > 0f;
			}
		}

		public bool IsActivelyPlaying
		{
			get
			{
				return SimulationState == SimulationState.Playing || SimulationState == SimulationState.Paused || SimulationState == SimulationState.Respawning;
			}
		}

		public bool CanConsiderForRankings
		{
			get
			{
				return SimulationState == SimulationState.GameOverScreen || SimulationState == SimulationState.Playing || SimulationState == SimulationState.Paused || SimulationState == SimulationState.Respawning || SimulationState == SimulationState.WaitingForData;
			}
		}

		public bool CanSetup
		{
			get
			{
				return SimulationState == SimulationState.Configuring || SimulationState == SimulationState.WaitingToJoin || SimulationState == SimulationState.Defeated || SimulationState == SimulationState.WaitingForData || (SimulationState == SimulationState.WaitingForPlayer && Player.PlayerType.IsHumanOrRobot());
			}
		}

		public bool CanTakeInput
		{
			get
			{
				return SimulationState == SimulationState.Playing || SimulationState == SimulationState.WaitingToJoin || SimulationState == SimulationState.WaitingToStart || SimulationState == SimulationState.WaitingForData;
			}
		}

		public bool CanFireWeapon
		{
			get
			{
				return SimulationState == SimulationState.Playing && !board.HasPendingRowToAddForInitialConfiguration && !FinalShotFired;
			}
		}

		public bool CanRemove
		{
			get
			{
				return SimulationState != SimulationState.WaitingToBeRemoved && SimulationState != SimulationState.WaitingToLeave;
			}
		}

		public bool IsAnimating
		{
			get
			{
				return board.IsAddingRows || SimulationState == SimulationState.Configuring || SimulationState == SimulationState.WaitingToStart;
			}
		}

		/// <summary>
		/// Scans the whole sub-state queue, not just its head, so a Clearing waiting behind another
		/// state also counts.
		/// </summary>
		public bool IsClearing
		{
			get
			{
				foreach (IState state in stateManager.Queue)
				{
					if (state is Clearing)
					{
						return true;
					}
				}

				return false;
			}
		}

		public bool AreHintsEnabled
		{
			get
			{
				return IsActivelyPlaying && CurrentSettings.ShowHint;
			}
		}

		public HelpState HelpState
		{
			get { return helpManager.CurrentHelpState; }
		}

		/// <summary>
		/// Reads Ship.X directly, so it needs a ship.
		/// </summary>
		public float HelpXOffset
		{
			get { return Ship.X + 1.5f; }
		}

		public bool IsPuzzleMode
		{
			get { return CurrentSettings.LoadBoardFromPuzzleFactory; }
		}

		public bool IsSinglePlayer
		{
			get { return !settings.MatchPlayerSettings.IsMultiplayer; }
		}

		public SpeechBubble SpeechBubble { get; private set; }

		/// <summary>
		/// Returns 0 when the mode has no primary stat.
		/// </summary>
		public int PrimaryStat
		{
			get
			{
				var stat = CurrentSettings.PrimaryStat;
				if (stat.HasValue)
				{
					return Player.Stats.Get(CurrentSettings.PrimaryStat.Value);
				}

				return 0;
			}
		}

		public StatType[] LobbyStats
		{
			get { return CurrentSettings.LobbyStats; }
		}

		public IRequiredRowGuide RowGuide { get; private set; }

		public int ScoreToWin
		{
			get { return settings.MatchModeSettings.MatchLimitSetting.ScoreToWin; }
		}

		/// <summary>
		/// Picks singular or plural, and the limited or unlimited wording. For example, ScoreToWin
		/// 5 with score 1 gives OneStatLabel, and ScoreToWin 0 with score 3 gives
		/// UnlimitedStatLabel.
		/// </summary>
		public StringId ScoreStringId
		{
			get
			{
				var statType = ActiveDisplayStat ?? CurrentSettings.VictoryStat;
				var scoreValue = Player.Stats.Get(statType);
				if (ScoreToWin > 0)
				{
					return scoreValue == 1 ? CurrentSettings.OneStatLabel : CurrentSettings.StatLabel;
				}
				else
				{
					return scoreValue == 1 ? CurrentSettings.OneUnlimitedStatLabel : CurrentSettings.UnlimitedStatLabel;
				}
			}
		}

		/// <summary>
		/// True for a human or robot one more round away from the target, as computed by
		/// WillWinGameWithAdditionalRounds.
		/// </summary>
		public bool HasAlmostWonGame
		{
			get
			{
				return Player.PlayerType.IsHumanOrRobot() && WillWinGameWithAdditionalRounds(1);
			}
		}

		public bool HasWonGame
		{
			get
			{
				return WillWinGameWithAdditionalRounds(0);
			}
		}

		/// <summary>
		/// The host's controller does not see the join text on the game-over screen.
		/// </summary>
		public bool ShowJoinText
		{
			get { return CanJoin && (SimulationState != SimulationState.GameOverScreen || !Player.LocalController.IsHost); }
		}

		public bool IsPaused
		{
			get;
			private set;
		}

		public bool IsHidden
		{
			get
			{
				return board.IsHidden;
			}
			private set
			{
				board.IsHidden = value;
			}
		}

		public bool IsRubberBanding
		{
			get
			{
				return currentRubberBandType != RubberBandingType.None;
			}
		}

		/// <summary>
		/// Boards without a human or robot are drawn only while leaving. ForceHide overrides both
		/// cases.
		/// </summary>
		public bool ShowBoard
		{
			get { return (Player.PlayerType.IsHumanOrRobot() || SimulationState == SimulationState.WaitingToLeave) && !ForceHide; }
		}

		public bool ForceHide
		{
			get;
			set;
		}

		public ConfigurationModifierSettings ConfigurationModifierSettings
		{
			get { return CurrentSettings.MatchLimitSetting.ConfigurationModifierSettings; }
		}

		public bool HasSuccessfullyFiredSinceLastReset { get; private set; }

		public int NumberOfBlocksShotSinceLastClear { get; private set; }

		public ISoundPlayer SoundPlayer
		{
			get { return soundPlayer; }
		}

		public SimulationMessageQueue MessageQueue { get; private set; }

		public bool FinalShotFired { get; private set; }

		private MatchModeSettings CurrentSettings
		{
			get { return settings.MatchModeSettings; }
		}

		/// <summary>
		/// True when the seat has no human yet but a local controller is assigned to it.
		/// </summary>
		private bool CanJoin
		{
			get { return !Player.IsHuman && Player.LocalController.Id != ControllerId.None; }
		}

		/// <summary>
		/// Thumbnails keep their score. Otherwise the score hides when the last row is occupied,
		/// when blockers reach row 11 or beyond, when defeated, or while clearing, except during a
		/// Marathon respawn.
		/// </summary>
		public bool HideScore
		{
			get
			{
				if (IsThumbnail)
				{
					return false;
				}

				return MessageQueue.IsLastRowOccupied || board.LowestRowWithBlockers >= 11f || SimulationState == SimulationState.Defeated || (isClearing && (settings.MatchModeSettings.ModeType != ModeType.Marathon || !(SimulationState == SimulationState.Respawning)));
			}
		}

		/// <summary>
		/// During a respawn there are no blocks to count, so 15 per TotalSegmentsInRound is
		/// reported; 4 segments give 60. Otherwise smashable blocks in every column are counted.
		/// </summary>
		public int NumberOfBlocks
		{
			get
			{
				if (SimulationState == SimulationState.Respawning)
				{
					var totalSegments = Player.Stats.Get(StatType.TotalSegmentsInRound);
					return 15 * totalSegments;
				}

				var count = 0;
				for(var c = 0; c < Board.Columns.Length; c++)
				{
					for (var r = 0; r < Board.Columns[c].Count; r++)
					{
						if (Board.Columns[c][r].BlockType.IsSmashable())
						{
							count++;
						}
					}
				}

				return count;
			}
		}

		public bool IsThumbnail { get; set; }

		public int ThumbnailSlot { get; private set; }

		public StatType? ActiveDisplayStat { get; private set; }

		/// <summary>
		/// The active display stat wins, and the mode's DisplayStat is the fallback.
		/// </summary>
		public StatType? StatToShow
		{
			get
			{
				if (ActiveDisplayStat.HasValue)
				{
					return ActiveDisplayStat;
				}

				return settings.MatchModeSettings.DisplayStat;
			}
		}

		public ContentString? AdditionalStatText { get; private set; }

		public bool HasMadeMismatch { get; set; }

		public bool IsLastRowOccupied { get; private set; }

		public bool IsStaggeredBlockLockEnabled
		{
			get { return ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock);}
		}

		public float ElapsedPlayTime
		{
			get { return timeSinceFirstBlockShotInMatch; }
		}

		/// <summary>
		/// -1 outside puzzle mode.
		/// </summary>
		public int PuzzleId
		{
			get
			{
				if (IsPuzzleMode)
				{
					return settings.PuzzleSettings.PuzzleId;
				}

				return -1;
			}
		}

		/// <summary>
		/// Destroys the first active ship found, adds a new one at the given column (callers pass
		/// -1 when none is known) and resets the pattern around it. The guide is hidden for touch
		/// or mouse control.
		/// </summary>
		public void AddShip(int column)	
		{
			for (int i = 0; i < board.Pieces.Count; i++)
			{
				IBoardPiece piece = board.Pieces[i];
				if (piece.PieceType == PieceType.Ship && piece.IsActive)
				{
					board.DestroyShip();
					break;
				}
			}

			Ship = board.AddShip(column);
			Ship.HideGuide = Player.LocalController.Id == ControllerId.TouchOrMouse;
			ResetPattern();
		}

		public void RemoveShip()
		{
			board.DestroyShip();
		}

		/// <summary>
		/// Operator precedence reads as (neither WaitingToStart nor WaitingForData) or not
		/// human/robot. A ready human or robot keeps its state; every other board falls back to
		/// WaitingToJoin (human/robot) or WaitingForPlayer.
		/// </summary>
		public void OnCountDownStarted()
		{
			if (SimulationState.WaitingToStart != SimulationState && SimulationState.WaitingForData != SimulationState || !Player.PlayerType.IsHumanOrRobot())
			{
				SimulationState = Player.PlayerType.IsHumanOrRobot() ? SimulationState.WaitingToJoin : SimulationState.WaitingForPlayer;
			}
		}

		/// <summary>
		/// Must come before Start: only WaitingToStart lets Start enter Playing. An existing active
		/// ship is reused, with its guide fade cancelled and a fresh pattern; otherwise a ship is
		/// added unless the player type is NONE.
		/// </summary>
		public void Setup()
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Simulation, "Setting up simulation {0}", SimulationState);

			if (Player == null || !Player.PlayerType.IsHumanOrRobot())
			{
				SimulationState = SimulationState.WaitingForPlayer;
			}
			else
			{
				SimulationState = SimulationState.WaitingToStart;
			}

			IShip oldShip = null;
			for (int i = 0; i < board.Pieces.Count; i++)
			{
				IBoardPiece piece = board.Pieces[i];
				if (piece.PieceType == PieceType.Ship && piece.IsActive)
				{
					oldShip = piece as IShip;
					break;
				}
			}

			if (oldShip == null)
			{
				if (Player.PlayerType != PlayerType.NONE)
				{
					AddShip(-1);
				}
			}
			else
			{
				Ship = oldShip;
				Ship.ShipGuide.CancelFadeIn();
				ResetPattern();
			}

			// DoubleShot makes the ship fire two shots per trigger.
			if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) && Ship != null)
			{
				Ship.NumberOfShotsPerFire = 2f;
			}

			isClearing = false;
		}

		/// <summary>
		/// Only the WaitingToStart branch fills the board, subscribes the event handlers and
		/// refills mistakes. Calling Start in another state just resets the pattern, messages and
		/// final-shot state.
		/// </summary>
		public void Start(List<IPlayer> allPlayersInMatch)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Simulation, "Starting simulation {0}", SimulationState);

			if (Player.PlayerType == PlayerType.NONE)
			{
				Trace.Log(TraceLevel.Warning, TraceComponent.Simulation, "Starting a simulation with no player");
				return;
			}

			if (Ship != null && Ship.ShipGuide != null)
			{
				Ship.ShipGuide.FadeIn();
			}

			IsLastRowOccupied = false;

			SetRubberBanding();
			
			board.IsInPuzzleMode = IsPuzzleMode;

			// Whether the old pattern should be flown away at the end. The checkpoint branch sets
			// it false once it has already replaced the pattern with its starting blocks.
			bool clearedPattern = true;

			hasShotBlockSinceLastReset = false;

			if (SimulationState == SimulationState.WaitingToStart)
			{
				SimulationState = SimulationState.Playing;

				// Tug-of-war rebuilds the board from the segment stats: it reports the cleared
				// count, then adds one segment per total segment.
				if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
				{
					var clearedSegments = Player.Stats.Get(StatType.SegmentsClearedInRound);
					var totalSegments = Player.Stats.Get(StatType.TotalSegmentsInRound);

					Board.BoardTugOfWarDetails.OnBoardClear(clearedSegments);

					for (var i = 0; i < totalSegments; i++)
					{
						board.AddNextTugOfWarSegment(this);
					}
				}
				else if (startWithBonus)
				{
					startWithBonus = false;

					board.AddBonus(3, BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK, 2, settings.PuzzleSettings);
					previousVirtualBlockType = null;

					if (startingInfo.FirstPatternBlock > 0)
					{
						var startingBlock = PoolManager.GetNewBlock(settings, Player.Profile, 0, -1, board, board.ParticleContainer, (BlockType)(startingInfo.FirstPatternBlock - 1), false, false, false, IsThumbnail, false);
						startingBlock.Row = 0;
						startingBlock.IsVirtualBlock = startingInfo.IsVirtualBlock;
						startingBlock.Actualize(ActualizationType.TotalRefresh);

						if (pattern != null)
						{
							ClearPatterns();
						}

						clearedPattern = false;
						pattern = new PatternMatch(board, true, Ship, SimulationStalemate, new RandomHelper());
						board.AddDecorationBlock(startingBlock);
						pattern.Add(false, startingBlock, ref previousVirtualBlockType);
					}

					// The second stored block is appended to the pattern the first block created.
					if (startingInfo.SecondPatternBlock > 0)
					{
						var startingBlock = PoolManager.GetNewBlock(settings, Player.Profile, 1, -1, board, board.ParticleContainer, (BlockType)(startingInfo.SecondPatternBlock - 1), false, false, false, IsThumbnail, false);
						startingBlock.Row = 0;
						startingBlock.Actualize(ActualizationType.TotalRefresh);
						board.AddDecorationBlock(startingBlock);
						pattern.Add(false, startingBlock, ref previousVirtualBlockType);
					}

					if (!clearedPattern)
					{
						SetShipGuideColor();
					}
				}
				else
				{
					// The Sprouts modifier swaps in its own starting row count.
					var rows = ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) ? CurrentSettings.StartingNumberOfRowsIfSprouts : CurrentSettings.StartingNumberOfRows;
					board.AddStartingBoard(CurrentSettings.StartingNumberOfColors, rows, currentRubberBandType, settings.PuzzleSettings);
				}

				// Zero means no block has been shot in this match yet, so this is a first start
				// rather than a restart.
				if (timeSinceFirstBlockShotInMatch == 0f)
				{
					soundPlayer.Play(SoundEffect.BoardStart);
				}
				else
				{
					soundPlayer.Play(SoundEffect.BoardRestart);
				}

				// Stop removes these same handlers. Each Start into Playing therefore needs a
				// matching Stop, or handlers would be attached twice.
				board.RowAdded += OnRowAdded;
				board.PuzzleSegmentRemoved += OnBoardPuzzleSegmentRemoved;
				board.MissileRemoved += OnMissileRemoved;
				board.Emptied += OnBoardEmptied;
				board.ShotBlockerRemoved += OnShotBlockerRemoved;
				Player.Challenges.ChallengeCompleted += OnChallengeCompleted;
				Player.Stats.StatIncremented += OnStatChanged;

				mistakesRemaining = CurrentSettings.NumberOfMistakesAllowed;
			}

			if (pattern != null)
			{
				if (clearedPattern)
				{
					ClearPatterns();
				}
			}

			helpManager.Reset(Player.PlayerType == PlayerType.Local);

			// On the first Start of an already-attempted story level (PracticePuzzle excluded),
			// the earlier attempts are replayed into ResetsInSession; 3 attempts give three
			// increments.
			if (settings.MatchModeSettings.ModeType.IsStoryMode() && settings.MatchModeSettings.ModeType != ModeType.PracticePuzzle && !hasStarted && Player.Profile.GetCurrentLevelStatus().IsAttempted())
			{
				var attempts = Player.Profile.GetCurrentLevelStatus().NumberOfAttempts();
				for (var i = 0; i < attempts; i++)
				{
					Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.ResetsInSession);
				}
			}

			hasStarted = true;

			hasSetNewHighscore = false;

			MessageQueue.Reset();

			if (settings.ExpoSettings.ShowSimulationPickUpAndPlayMessage)
			{
				UpdatePickUpAndPlayMessage();
			}

			MessageQueue.MarkAsFinished(SimulationMessageType.ResetPuzzle);

			// Clears the final-shot state and releases the shared lock only if this board holds
			// it.
			FinalShotFired = false;
			if (FinalShotSimulation == this)
			{
				FinalShotLocked = false;
				FinalShotSimulation = null;
			}

            finalShotFiredBlock = null;

            OnStartOrRestart(allPlayersInMatch);
		}

		public void ResetScore()
		{
			PlacementNumber = 0;
			Player.Stats.Reset(StatType.ScoreGreaterThanLowestScore);
		}

		/// <summary>
		/// Stops first unless waiting for a player, then picks WaitingToJoin, WaitingForData or
		/// Respawning, in that priority. Only Respawning gets a ship.
		/// </summary>
		public void Restart(bool waitToJoin, bool waitForHasData, List<IPlayer> allPlayersInMatch)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Simulation, "Restarting: {0}", SimulationState);

			var needStop = SimulationState != SimulationState.WaitingForPlayer;

			DropOutTime = 0f;

			if (needStop)
			{
				Stop(RestartReason.Restarting);
			}

			SimulationState = waitToJoin ? SimulationState.WaitingToJoin : waitForHasData ? SimulationState.WaitingForData : SimulationState.Respawning;

			SetAttackers();

			if (needStop)
			{
				// Enqueues the Clearing animation in respawn mode; Update's respawn countdown
				// waits behind it.
				Clear(true);
			}

			MessageQueue.Reset();

			if (SimulationState.Respawning == SimulationState)
			{
				AddShip(-1);
			}
			else
			{
				RemoveShip();
			}

			helpManager.Reset(Player.PlayerType == PlayerType.Local);

			timeSinceLastFire = 0f;
			timeSinceNoMoveAvailableInPuzzleMode = 0f;
			timeSinceLastColorIdentifierParticleAdd = 0f;
			hasShotBlockSinceLastReset = false;
			skipNextSilentShotIgnore = true;
			skipNextSilentResetIgnore = true;
			blocksToShootBeforeRaisingGlassFromClearing = 0;

			FinalShotFired = false;
			if (FinalShotSimulation == this)
			{
				FinalShotLocked = false;
				FinalShotSimulation = null;
			}

            finalShotFiredBlock = null;

            OnStartOrRestart(allPlayersInMatch);

			if (waitToJoin || waitForHasData)
			{
				UpdateTextState();
			}
		}

		/// <summary>
		/// Marks the board Defeated, detaches the handlers Start attached, and empties hints,
		/// patterns and pending rows. A lost game or puzzle reset also records distance and
		/// attempts and ends consecutive-match streaks.
		/// </summary>
		public void Stop(RestartReason reason)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Simulation, "Stopping simulation {0}", reason);

			SimulationState = SimulationState.Defeated;

			board.RowAdded -= OnRowAdded;
			board.PuzzleSegmentRemoved -= OnBoardPuzzleSegmentRemoved;
			board.MissileRemoved -= OnMissileRemoved;
			board.Emptied -= OnBoardEmptied;
			board.ShotBlockerRemoved -= OnShotBlockerRemoved;

			board.Stop(reason);
			Player.Clear(true);
			Player.Challenges.ChallengeCompleted -= OnChallengeCompleted;
			Player.Stats.StatIncremented -= OnStatChanged;

			sparklingBlocks.Clear();

			ClearPatterns();

			pendingRows = 0;

			helpManager.Reset(Player.PlayerType == PlayerType.Local);

			MessageQueue.MarkAsFinished(SimulationMessageType.ResetPuzzle);

			if (reason == RestartReason.GameLost || reason == RestartReason.PuzzleReset)
			{
				Player.Stats.Add(StatType.DistanceTraveled, board.HorizontalMovements);

				RecordNumberOfAttempts();

				Player.Stats.Reset(StatType.ConsecutiveMatchesInRound, StatType.CurrentConsecutiveMatchesInSession);
			}
		}

		/// <summary>
		/// Order matters: sub-states and the board move first, a full board is then judged,
		/// collisions run, and the respawn may restart play before timers and messages update.
		/// </summary>
		public void Update(float elapsedTime, List<IPlayer> allPlayersInMatch)
		{
			timeSinceLastFire += elapsedTime;
			timeSinceLastColorIdentifierParticleAdd += elapsedTime;

			// Sub-states and the thumbnail fade advance only while the board is shown. A thumbnail
			// goes from 0 to 1 opacity in one second of elapsed time.
			if (ShowBoard)
			{
				stateManager.Update(elapsedTime);

				if (IsThumbnail && this.SimulationState != SimulationState.WaitingToLeave &&Opacity < 1.0f)
				{
					Opacity = Math.Min(Opacity + elapsedTime, 1.0f);
				}
			}

			board.Update(this, elapsedTime);
			// A full board during Playing, Paused or Respawning defeats this board and triggers a
			// strong rumble.
			if (board.IsFull && IsActivelyPlaying)
			{
				OnSimulationDefeated();
				Player.Rumble(RumbleLevel.WhoaNelly, 0.4f);
			}

			// The collider runs only while missiles are on the board.
			if (board.HasMissiles)
			{
				collider.Collide(board.Pieces);
			}

			if (resetCooldown > 0)
			{
				resetCooldown -= elapsedTime;
			}

			// If simulation is in respawning state
			if (SubState == null && SimulationState == SimulationState.Respawning)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Simulation, "Respawning simulation");
				timeTillRespawn -= elapsedTime;
				if (timeTillRespawn <= 0)
				{
					timeTillRespawn = 0f;
					Setup();
					Start(allPlayersInMatch);

					if (Spawning != null)
					{
						Spawning(this, SpawningEventArgs.Spawned);
					}

					while (pendingRows > 0)
					{
						AddRow(null, BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK);
						pendingRows--;
					}
				}
			}

			// The stalemate checker advances only in modes that ask for it.
			if (settings.MatchModeSettings.CheckForSimulationStalemate)
			{
				SimulationStalemate.Update(elapsedTime);
			}

			bool canJoin = CanJoin;
			if (canJoin != lastCanJoin)
			{
				lastCanJoin = canJoin;
				UpdateTextState();
			}

			if (rainbowTimer > 0f)
			{
				rainbowTimer -= elapsedTime;
				if (rainbowTimer <= 0f)
				{
					RainbowIsActive = false;
				}
			}

			// Drops hint blocks that have left the board.
			for (int i = 0; i < sparklingBlocks.Count; i++)
			{
				if (!sparklingBlocks[i].IsActive)
				{
					sparklingBlocks.RemoveAt(i);
				}
			}

			UpdateHelpState(elapsedTime);
			MessageQueue.Update(elapsedTime);

			RowGuide.Update(elapsedTime);

			// The reset-UI wait accumulates while the last shot left the player stuck and restarts
			// from zero otherwise.
			if (shouldShowResetUIAfterDelay)
			{
				timeSinceNoMoveAvailableInPuzzleMode += elapsedTime;
			}
			else
			{
				timeSinceNoMoveAvailableInPuzzleMode = 0f;
			}

			// HasRecentlyPaused stays true for the first two unpaused updates after a toggle.
			if (SimulationState != SimulationState.Paused)
			{
				++updatesSinceLastPause;
			}

			// The reset bubble is queued once, after the stuck wait has passed during play.
			if (ShouldDisplayResetUI() && SimulationState == SimulationState.Playing && !MessageQueue.Contains(SimulationMessageType.ResetPuzzle))
			{
				MessageQueue.Show(new SpeechBubble
				{
					Name = SimulationMessageType.ResetPuzzle,
					Argument = StringId.ResetPuzzle,
					PlatformInputType = Player.LocalController.PlatformInputType,
					PlatformSystemType = settings.GameServiceSettings.PlatformServicesType,
				});
			}

			// The drop-out bubble shows while DropOutTime is positive and is withdrawn when it
			// returns to zero.
			if (DropOutTime > 0f)
			{
				if (!MessageQueue.Contains(SimulationMessageType.DropOut))
				{
					MessageQueue.Show(new SpeechBubble
					{
						Name = SimulationMessageType.DropOut,
						Argument = StringId.DropFromGame,
						PlatformInputType = Player.LocalController.PlatformInputType,
						PlatformSystemType = settings.GameServiceSettings.PlatformServicesType
					});
				}
			}
			else if (MessageQueue.Contains(SimulationMessageType.DropOut))
			{
				MessageQueue.MarkAsFinished(SimulationMessageType.DropOut);
			}

			// Play time counts only after the first successful shot, while Playing or Respawning,
			// and freezes once the final shot is fired.
			if (hasFiredSinceMatchStart)
			{
				if (SimulationState == SimulationState.Playing || SimulationState == SimulationState.Respawning)
				{
					if (!FinalShotFired)
					{
						timeSinceFirstBlockShotInMatch += elapsedTime;

						// Track playtime based on total time that match has been started
						playtimeTimer += elapsedTime;
						// Moves whole seconds into TotalPlaytime. For example, 0.98 plus a 0.05
						// frame gives 1.03, which adds 1 and keeps 0.03.
						if (playtimeTimer >= 1)
						{
							playtimeTimer--;
							Player.Stats.Add(CurrentSettings.MatchStatSettings.TotalPlaytime, 1);
						}

						// Elapsed time in tenths: 12.34 seconds becomes 123.
						int decisecondsElapsed = (int)(timeSinceFirstBlockShotInMatch * 10);
						Player.Stats.Set(StatType.DecisecondsElapsedSinceFirstBlockShotInSession, decisecondsElapsed);
						if (settings.MatchModeSettings.ModeType == ModeType.Heartbeat)
						{
							Player.Stats.TrySetMax(StatType.BestDecisecondsElapsedSinceFirstBlockShotInHeartbeat, decisecondsElapsed);
						}
						else if (settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
						{
							Player.Stats.TrySetMax(StatType.LongestDecisecondsElapsedSinceFirstBlockShotInTugOfWar, decisecondsElapsed);
						}
					}
				}
			}

			// A non-negative enhancer value is a limit in seconds, shown as time left in m:ss.d. A
			// limit of 90 minus 12.34 elapsed gives 77.66 seconds and the text 1:17.6.
			var countdownTimerEnhancerValue = GetCountdownTimerEnhancerValue(allPlayersInMatch);
			if (countdownTimerEnhancerValue >= 0)
			{
				var totalSeconds = countdownTimerEnhancerValue - timeSinceFirstBlockShotInMatch;
				if (totalSeconds <= 0)
				{
					AdditionalStatText = null;
				}
				else
				{
					var remainingTime = TimeSpan.FromSeconds(totalSeconds);
					AdditionalStatText = new ContentString(string.Format("{0}:{1:00}.{2:0}", remainingTime.Minutes, remainingTime.Seconds, remainingTime.Milliseconds / 100));
				}
			}
			else
			{
				// Without a countdown, the extra text is cleared only when there is no
				// horizontal-move counter either; otherwise
				// SetAdditionalDisplayBasedOnHorizontalMovementsInRound owns it.
				var horizontalMovesEnhancerValue = GetHorizontalMovesEnhancerValue(allPlayersInMatch);
				if (horizontalMovesEnhancerValue < 0)
				{
					AdditionalStatText = null;
				}
			}

			// The final shot ends when its dropped block is gone or inactive, which also frees the
			// shared lock if this board held it.
			if (FinalShotFired)
			{
                if (finalShotFiredBlock == null || !finalShotFiredBlock.IsAlive || !finalShotFiredBlock.IsActive)
				{
					FinalShotFired = false;
                    finalShotFiredBlock = null;
                    if (FinalShotSimulation == this)
					{
						FinalShotLocked = false;
						FinalShotSimulation = null;
					}
				}
			}
		}

		public void UpdateWhenPaused(float elapsedTime)
		{
			board.UpdateWhenPaused(elapsedTime);
		}

		/// <summary>
		/// With testingOnly the method only reports whether the move is allowed. A real move
		/// updates the HorizontalMovementsInRound stat from the board's count and refreshes the
		/// ship.
		/// </summary>
		public bool MoveLeft(bool testingOnly, List<IPlayer> allPlayersInMatch)
		{
			bool result = false;
			if (Ship.CanMove && Ship.Column > 0 && SimulationState != SimulationState.WaitingForData)
			{
				result = true;

				if (!testingOnly)
				{
					helpManager.HasMoved();

					Ship.Column -= 1;

					SetHorizontalMovementsInRound(allPlayersInMatch);

					Ship.Actualize(ActualizationType.NonBlockMovement);
				}
			}

			return result;
		}

		/// <summary>
		/// Mirror of MoveLeft; the right edge is NumberOfColumns - 1.
		/// </summary>
		public bool MoveRight(bool testingOnly, List<IPlayer> allPlayersInMatch)
		{
			bool result = false;
			if (Ship.CanMove && Ship.Column < board.NumberOfColumns - 1 && SimulationState != SimulationState.WaitingForData)
			{
				result = true;

				if (!testingOnly)
				{
					helpManager.HasMoved();

					Ship.Column += 1;

					SetHorizontalMovementsInRound(allPlayersInMatch);

					Ship.Actualize(ActualizationType.NonBlockMovement);
				}
			}

			return result;
		}

		/// <summary>
		/// Same guards as MoveLeft, but Ship.SlideLeft decides how far to go, and the help manager
		/// records a snap instead of a move.
		/// </summary>
		public bool SlideLeft(bool testingOnly, List<IPlayer> allPlayersInMatch)
		{
			bool result = false;
			if (Ship.CanMove && Ship.Column > 0 && SimulationState != SimulationState.WaitingForData)
			{
				result = true;

				if (!testingOnly)
				{
					helpManager.HasSnapped();
					Ship.SlideLeft();

					SetHorizontalMovementsInRound(allPlayersInMatch);

					Ship.Actualize(ActualizationType.NonBlockMovement);
				}
			}

			return result;
		}

		/// <summary>
		/// Mirror of SlideLeft toward the right edge.
		/// </summary>
		public bool SlideRight(bool testingOnly, List<IPlayer> allPlayersInMatch)
		{
			bool result = false;
			if (Ship.CanMove && Ship.Column < board.NumberOfColumns - 1 && SimulationState != SimulationState.WaitingForData)
			{
				result = true;

				if (!testingOnly)
				{
					helpManager.HasSnapped();

					Ship.SlideRight();

					SetHorizontalMovementsInRound(allPlayersInMatch);

					Ship.Actualize(ActualizationType.NonBlockMovement);
				}
			}

			return result;
		}

		/// <summary>
		/// Returns None when the shot is refused or silently swallowed, Fire for a real shot, and
		/// Fire combined with FireAndMiss when a guarded dud is launched instead. With testingOnly
		/// nothing changes.
		/// </summary>
		public ActionType FireWeapon(bool testingOnly, bool expectedMissOrWhiff)
		{
			ActionType result = ActionType.None;
			if (CanFireWeapon && Ship.CanFire && SimulationState == SimulationState.Playing)
			{
				if (!testingOnly)
				{
					helpManager.HasFired();
				}

                // Caches ShouldBlockShotAttemptAtColumn, so the column is judged at most once per
                // call even though both conditions below may ask.
                bool? lazyAllowShotAtTargetedBlock = null;

				// A test made while rows are being added returns None.
				if (!testingOnly || !board.IsAddingRows)
				{
                    // The shot goes ahead unless it came within ShotSilentIgnoreTime of the last
                    // one, from a local player, with the skip flag off, the deep-row exception not
                    // applying, and the column blocked. A shot failing all of those is swallowed
                    // silently.
                    if (skipNextSilentShotIgnore || timeSinceLastFire >= settings.SimulationSettings.ShotSilentIgnoreTime || Player.PlayerType != PlayerType.Local || ShouldSilentShotIgnoreBeSkippedAsAResultOfBlockRow(Ship.Column) || !ShouldBlockShotAttemptAtColumn(Ship.Column, ref lazyAllowShotAtTargetedBlock))
					{
						bool shouldLaunchAndTeachAboutDud = ShouldTeachPlayerAboutExactlyThreeBlockRule(Ship.Column);
                        // Precedence reads as teach, or ((real blocks in pattern or guard-first
                        // setting) and guarding active and column blocked). Either case launches a
                        // dud instead of a real shot.
                        if (shouldLaunchAndTeachAboutDud || (pattern.GetNonVirtualBlockCount() > 0 || settings.MatchModeSettings.ShouldShotGuardFirstBlockInTriplet) && ShouldBlockNextBadMove() && ShouldBlockShotAttemptAtColumn(Ship.Column, ref lazyAllowShotAtTargetedBlock))
						{
							result = ActionType.Fire | ActionType.FireAndMiss;

							if (!testingOnly)
							{
								IBlock targetedBlock = pattern.GetTargetedBlock(Ship.Column);
								LaunchMissile(ShouldFireStandardMissileAtFullSpeed(false), targetedBlock, true, false);
								// Teaching duds do not count toward the failure limit.
								if (!shouldLaunchAndTeachAboutDud)
								{
									numberOfConcurrentDuds += 1;
								}
							}
						}
						else
						{
							result = ActionType.Fire;

							IBlock targetedBlock = pattern.GetTargetedBlock(Ship.Column);

							if (!testingOnly)
							{
								HasSuccessfullyFiredSinceLastReset = true;
								hasFiredSinceMatchStart = true;

                                // For DoubleShot, smashable blocks below the divider are counted
                                // before the first missile. A second missile follows when the
                                // count did not grow after it, for example 10 before and 9 after.
                                int numberOfSmashableBlocksBelowDividerRow = -1;
                                if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                                {
                                    numberOfSmashableBlocksBelowDividerRow = GetNumberOfSmashableBlocksBelowDividerRow();
                                }

                                // A destroyable target that does not match the pattern makes this
                                // a losing shot, which puzzle modes fire slowly.
                                bool isFinalLosingShot = targetedBlock != null && targetedBlock.CanBeDestroyed && !pattern.Matches(targetedBlock);
								LaunchMissile(ShouldFireStandardMissileAtFullSpeed(isFinalLosingShot), targetedBlock, false, isFinalLosingShot);

                                if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                                {
                                    if (numberOfSmashableBlocksBelowDividerRow >= GetNumberOfSmashableBlocksBelowDividerRow())
                                    {
                                        var secondShotTargetedBlock = pattern.GetTargetedBlock(Ship.Column);
                                        if (secondShotTargetedBlock != null && secondShotTargetedBlock.CanBeDestroyed && secondShotTargetedBlock.BlockType.IsSmashable())
                                        {
                                            // An expected miss nulls the second target, and
                                            // LaunchMissile does nothing for a null target.
                                            if (expectedMissOrWhiff)
                                            {
                                                Trace.Log(TraceLevel.Warning, TraceComponent.Simulation, "{0}| Forced whiff of doubleshot", this.Slot);

                                                // force a miss
                                                secondShotTargetedBlock = null;
                                            }
                                            else
                                            {
                                                Player.Brain.OnBeforeDoubleShotSecondShotFired(this, Ship.Column);
                                            }
                                        }

                                        isFinalLosingShot = secondShotTargetedBlock != null && secondShotTargetedBlock.CanBeDestroyed && !pattern.Matches(secondShotTargetedBlock);
                                        LaunchMissile(false, secondShotTargetedBlock, false, isFinalLosingShot);
                                    }
                                }

								// A real shot resets the silent-ignore timer and the dud streak
								// and re-arms silent ignoring. With 7 columns the centre column is
								// 3.
								timeSinceLastFire = 0f;
								numberOfConcurrentDuds = 0;

								hasRemovedFromCenterColumn |= Ship.Column == board.NumberOfColumns / 2;

								skipNextSilentShotIgnore = false;
							}
						}
					}
					else
					{
						// The swallowed press is forgotten, and the next one is forced through.
						if (!testingOnly)
						{
							skipNextSilentShotIgnore = true;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns whether a full reset or a triplet discard happened, or with testingOnly whether
		/// it would. A board whose final shot has emptied it refuses.
		/// </summary>
		public bool ResetPuzzle(bool testingOnly)
		{
			if (FinalShotFired && !board.HasSmashableBlockInColumns())
			{
				return false;
			}

			if (SimulationState == SimulationState.Playing)
			{
				// A full reset needs CanResetPuzzle and an expired cooldown. Otherwise the code
				// falls back to discarding the current triplet if the mode allows it.
				if (settings.MatchModeSettings.CanResetPuzzle && resetCooldown <= 0.0f)
				{
					if (!testingOnly)
					{
						// Like shots, a local player's reset soon after a shot is swallowed once
						// while a triplet can still be started or completed.
						if (skipNextSilentResetIgnore || timeSinceLastFire >= settings.SimulationSettings.ResetSilentIgnoreTime || Player.PlayerType != PlayerType.Local || !CanStartOrCompleteTriplet(pattern.GetRepresentativeBlockTypeCollisionMask(), -1))
						{
							Trace.Log(TraceLevel.Info, TraceComponent.Simulation, "Resetting Puzzle");

							// The board is renewed before Stop records the reset, then the state
							// is forced to Respawning so Update restarts play once the Clearing
							// state finishes.
							Board.NewBoard(true);

							Stop(RestartReason.PuzzleReset);
							SimulationState = SimulationState.Respawning;
							SetAttackers();
							
							Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.ResetsInRound, settings.MatchModeSettings.MatchStatSettings.ResetsInSession, settings.MatchModeSettings.MatchStatSettings.TotalResets);
							if (!Player.Profile.GetCurrentLevelStatus().IsCleared())
							{
								Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalResetseBeforeSolving);
							}


							MessageQueue.MarkAsFinished(SimulationMessageType.ResetPuzzle);

							ResetStatsDueToResetPuzzle();
							Clear(true);
							int deaths = Player.Stats.Get(StatType.DeathsInRound); // Round start at 0
							// Respawn time is the mode's time for this death count times the
							// rubber-band factor; with DelayBeforeResetMedium a 1-second base
							// becomes 4 seconds.
							timeTillRespawn = CurrentSettings.TimeForRespawn(deaths) * RubberBandToDelay();
							RaiseStartingRespawn();
							// The cooldown is zero for non-local players.
							resetCooldown = Player.PlayerType != PlayerType.Local ? 0.0f : settings.SimulationSettings.ResetCooldownTime;
							settings.BlockSettings.FallTime = 0.1f;

							if (IsPuzzleMode)
							{
								soundPlayer.Play(SoundEffect.RestartDueToPlayer);
							}
						}
						else
						{
							skipNextSilentResetIgnore = true;
							return false;
						}
					}

					return true;
				}
				else if (settings.MatchModeSettings.CanPressResetToDiscardTriplet)
				{
					// With real blocks in the pattern, the discard is refused as a dud while
					// guarding is active and the triplet can still be finished, flashing the
					// colour hints at a limited rate.
					if (pattern.GetNonVirtualBlockCount() > 0)
					{
						if (ShouldBlockNextBadMove() && CanStartOrCompleteTriplet(pattern.GetRepresentativeBlockTypeCollisionMask(), -1))
						{
							if (!testingOnly)
							{
								numberOfConcurrentDuds += 1;

								if (timeSinceLastColorIdentifierParticleAdd >= settings.SimulationSettings.MinimumTimeBetweenColorIdentifierParticles)
								{
									AddColorIdentifierParticlesEverywherePossible();
								}
							}

							return false;
						}
						else
						{
							if (!testingOnly)
							{
								// Discarding destroys the pattern's blocks, starts a new pattern
								// and counts as a broken pattern, which adds a penalty row in
								// OnPatternBroken.
								if (pattern != null)
								{
									foreach (IBlock targets in pattern.Pattern)
									{
										targets.Destroy(false);
									}
								}

								pattern = new PatternMatch(board, true, Ship, SimulationStalemate, new RandomHelper());
								soundPlayer.Play(SoundEffect.MatchError);
								SetShipGuideColor();
								OnPatternBroken();
							}

							return true;
						}
					}
					else
					{
						// A pattern of only virtual blocks is dropped quietly, with no penalty,
						// and the remembered virtual type is cleared.
						if (pattern.Pattern.Count > 0)
						{
							if (!testingOnly)
							{
								if (pattern != null)
								{
									foreach (IBlock targets in pattern.Pattern)
									{
										targets.Destroy(false);
									}
								}

								pattern = new PatternMatch(board, true, Ship, SimulationStalemate, new RandomHelper());
								SetShipGuideColor();
								previousVirtualBlockType = null;
							}

							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Throws unless respawning; the row is added after the respawn's Start.
		/// </summary>
		public void AddPendingRow()
		{
			if (SimulationState != SimulationState.Respawning)
			{
				throw new InvalidOperationException(string.Format("Cannot add row while simulation is not respawning, state: {0} slot: {1}", SimulationState, Slot));
			}

			pendingRows++;
		}

		/// <summary>
		/// Throws unless Playing. A pending wildcard row replaces a random row once, using the
		/// all-colours mask.
		/// </summary>
		public void AddRow(BlockType? blockTypeToUseInEveryColumn, byte maskToUseForEveryBlock)
		{
			if (SimulationState != SimulationState.Playing)
			{
				throw new InvalidOperationException(string.Format("Cannot add row while simulation is not playing, state: {0} slot: {1}", SimulationState, Slot));
			}

			if (forceNextRowOfRandomBlocksToBeWildcards && !blockTypeToUseInEveryColumn.HasValue)
			{
				blockTypeToUseInEveryColumn = BlockType.Wildcard;
				maskToUseForEveryBlock = BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK;
				forceNextRowOfRandomBlocksToBeWildcards = false;
			}

			board.AddRow(blockTypeToUseInEveryColumn, maskToUseForEveryBlock, false, -1, currentRubberBandType);

			// The stat is bumped at most once per added row, when some column holds 13 or more
			// blocks.
			for (int i = 0; i < board.Columns.Length; i++)
			{
				if (board.Columns[i].Count >= 13)
				{
					Player.Stats.Increment(StatType.BlocksReachedBottomPlayableRow);
					break;
				}
			}
		}

		public void AddNextPuzzleSegment(bool onlyAddUntilLimit)
		{
			board.AddNextPuzzleSegment(this, onlyAddUntilLimit);
		}

		/// <summary>
		/// Only stores the checkpoint; the next Start into Playing builds the board and pattern
		/// from it.
		/// </summary>
		public void StartWithCheckpoint(bool isVirtual, byte firstPatternBlock, byte secondPatternBlock)
		{
			startWithBonus = true;
			startingInfo = new StartingInfo(isVirtual, firstPatternBlock, secondPatternBlock);
		}

		/// <summary>
		/// Enqueues the Clearing animation and resets per-board counters, hints, patterns, pending
		/// rows and the final-shot state. The score text refreshes because isClearing now hides it.
		/// </summary>
		public void Clear(bool clearForRespawn)
		{
			RowGuide.Reset(CurrentSettings.RequiredNumberOfRows);

			stateManager.Enqueue(PoolManager.GetNewClearing(board, Player, SimulationStalemate, soundPlayer, clearForRespawn));
			isClearing = true;
			UpdateTextState();
			numberOfConcurrentDuds = 0;
			blocksToShootBeforeRaisingGlassFromClearing = 0;
			ClearPatterns();
			pendingRows = 0;
			HasSuccessfullyFiredSinceLastReset = false;
			NumberOfBlocksShotSinceLastClear = 0;
			previousVirtualBlockType = null;
			shouldShowResetUIAfterDelay = false;
			showResetUIQuickly = false;

			FinalShotFired = false;
            finalShotFiredBlock = null;
            if (FinalShotSimulation == this)
			{
				FinalShotLocked = false;
				FinalShotSimulation = null;
			}
		}

		public void MarkAsLoser()
		{
			Player.Stats.Increment(StatType.LossesInSession);
		}

		/// <summary>
		/// Only a human or robot waits for data; other boards keep their state.
		/// </summary>
		public void WaitForHasData()
		{
			if (Player.PlayerType.IsHumanOrRobot())
			{
				SimulationState = SimulationState.WaitingForData;
				UpdateTextState();
			}
		}

		public void WaitForNextRound()
		{
			SimulationState = Player.PlayerType.IsHumanOrRobot() ? SimulationState.WaitingToJoin : SimulationState.WaitingForPlayer;
			UpdateTextState();
		}

		/// <summary>
		/// Does nothing unless waiting for data. Setup moves the board to WaitingToStart, and Start
		/// runs right away only when asked.
		/// </summary>
		public void HasData(bool startIfWaitingForData, List<IPlayer> allPlayersInMatch)
		{
			if (SimulationState == SimulationState.WaitingForData)
			{
				Setup();
				UpdateTextState();
				if (startIfWaitingForData)
				{
					Start(allPlayersInMatch);
				}
			}
		}

		/// <summary>
		/// Sparkles the suggested blocks in order, with the last one flagged. They are remembered
		/// so a non-matching hit can cancel the hint.
		/// </summary>
		public void OfferHint()
		{
			List<IBlock> potentialPattern = pattern.GetPotentialPattern();
			int count = 0;
			for (int i = 0; i < potentialPattern.Count; i++)
			{
				IBlock block = potentialPattern[i];
				block.Sparkle(count, count == potentialPattern.Count - 1);
				sparklingBlocks.Add(block);
				count++;
			}
		}

		public void MarkAsHidden(bool isHidden)
		{
			board.MarkAsHidden(isHidden);
		}

		/// <summary>
		/// Records attempts and the tug-of-war shortest time. With animation a ShuttingDown state
		/// is enqueued; without it the board raises Defeated unless already defeated and ends in
		/// WaitingToBeRemoved.
		/// </summary>
		public void Shutdown(bool animateLeave)
		{
			RecordNumberOfAttempts();

			if (hasStarted && settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
			{
				Player.Stats.TrySetMin(StatType.ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar, (int)(timeSinceFirstBlockShotInMatch * 10));
			}

			// Add remainder of playtime
			if (playtimeTimer >= 1)
			{
				Player.Stats.Add(CurrentSettings.MatchStatSettings.TotalPlaytime, 1);
			}

			hasStarted = false;

			if (animateLeave)
			{
				stateManager.Enqueue(new ShuttingDown(this, settings.SimulationSettings.TimeToFade, soundPlayer));
			}
			else
			{
				var oldState = SimulationState;
				SimulationState = SimulationState.WaitingToLeave;
				if (oldState != SimulationState.Defeated)
				{
					RaiseDefeated();
				}

				MarkAsRemoved();
			}

			FinalShotFired = false;
			if (FinalShotSimulation == this)
			{
				FinalShotLocked = false;
				FinalShotSimulation = null;
			}

			finalShotFiredBlock = null;
		}

		/// <summary>
		/// Repeated calls enqueue only one Hide state.
		/// </summary>
		public void Hide()
		{
			if (!IsHidden)
			{
				IsHidden = true;
				stateManager.Enqueue(new Hide(this, settings.SimulationSettings.TimeToFade, soundPlayer));
			}
		}

		/// <summary>
		/// Undoes the delayed-entry mutes and enters from GroundY with no delay.
		/// </summary>
		public void Show()
		{
			if (IsHidden)
			{
				IsHidden = false;

				Opacity = 1f;
				board.ParticleContainer.IsEnabled = true;

				if (soundPlayer is SourcedSoundPlayer)
				{
					((SourcedSoundPlayer)soundPlayer).IsEnabled = true;
				}

				stateManager.Enqueue(PoolManager.GetNewEntering(this, settings.BoardSettings.GroundY, 0, soundPlayer));
			}
			else
			{
				Trace.Log(TraceLevel.Warning, TraceComponent.Simulation, "Trying to show an already visible simulation");
			}
		}

		/// <summary>
		/// Pausing twice keeps the first saved state, and unpausing restores it only from Paused.
		/// Both directions restart the recently-paused window.
		/// </summary>
		public void TogglePaused(bool isPaused)
		{
			IsPaused = isPaused;
			Player.PauseRumble(isPaused);
			if (isPaused)
			{
				if (SimulationState.Paused != SimulationState)
				{
					pastSimulationState = SimulationState;
					SimulationState = SimulationState.Paused;
				}
			}
			else if (SimulationState == SimulationState.Paused)
			{
				SimulationState = pastSimulationState;
			}

			updatesSinceLastPause = 0;
		}

		public bool HasRecentlyPaused()
		{
			return updatesSinceLastPause <= 2;
		}

		public void MarkAsRemoved()
		{
			SimulationState = SimulationState.WaitingToBeRemoved;
			IsActive = false;
		}

		/// <summary>
		/// Puzzle modes dance, destroy the ship and queue Dancing then Hide. Other modes only
		/// dance.
		/// </summary>
		public void MarkAsVictor(bool shouldDance, bool showCrown)
		{
			soundPlayer.Play(SoundEffect.Victory);
			soundPlayer.Play(Player.AvatarType.ToStinger());
			if (Ship != null)
			{
				if (shouldDance)
				{
					if (settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle || settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle || settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
					{
						Ship.Dance(Board.NumberOfColumns, Board.NumberOfRows);
						Ship.Destroy(false);
						stateManager.Enqueue(new Dancing(Ship));
						stateManager.Enqueue(new Hide(this, settings.SimulationSettings.TimeToFade, soundPlayer));
					}
					else
					{
						Ship.Dance(Board.NumberOfColumns, Board.NumberOfRows);
					}
				}
			}

			bool clearLevel = false;
			switch (settings.MatchModeSettings.ModeType)
			{
				case ModeType.StandardStoryPuzzle:
				case ModeType.InfinitePuzzleStory:
					clearLevel = true;
					break;
				default:
					clearLevel = false;
					break;
			}

			if (IsPuzzleMode)
			{
				Player.Stats.TrySetMin(StatType.FastestTimeToCompletePuzzleInSession, settings.RoundSettings.ElapsedTimeAsStat);

				if (clearLevel)
				{
					// Level ids ending in 99 (199, 299) and boss battles do not advance
					// FurthestStoryLevelCompleted.
					if (Player.Profile.SelectedLevelId % 100 != 99 && !settings.PuzzleSettings.IsBossBattle)
					{
						Player.Stats.TrySetMax(StatType.FurthestStoryLevelCompleted, Player.Profile.SelectedLevelId);
					}

					if (Player.Profile.SelectedLevelId == 207 && Board.IsNumberOfMovesUnder(45))
					{
						AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.MinimumMovesPuzzle);

						Player.Stats.TrySetMin(StatType.MinMoves28, 44);
					}
				}
			}

			// A round without mismatches or resets counts as flawless.
			if (Player.Stats.Get(StatType.MismatchesInRound) == 0 && Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.ResetsInSession) == 0)
			{
				Player.Stats.Increment(StatType.FlawlessRoundInSession);
			}

			if (currentRubberBandType != RubberBandingType.None)
			{
				Player.Stats.Increment(StatType.WinsWithRubberBandingAddedInSession);
			}
		}

		public void RaiseDefeated()
		{
			if (Defeated != null)
			{
				Defeated(this, EventArgs.Empty);
			}
		}

		public bool ShouldDisplayResetUI()
		{
			if (showResetUIQuickly)
			{
				return timeSinceNoMoveAvailableInPuzzleMode >= settings.SimulationSettings.TimeToWaitBeforeShowingResetUIQuick;
			}

			return timeSinceNoMoveAvailableInPuzzleMode >= settings.SimulationSettings.TimeToWaitBeforeShowingResetUILong;
		}

		/// <summary>
		/// Finds the greatest Row among alive, solid, smashable, non-floating blocks in the column,
		/// or -1 if none. When that block matches the pattern colour, 2 is subtracted, so row 7
		/// gives 5.
		/// </summary>
		public float GetLowestRowOfColumnThatCanBeTouched(int columnIndex)
		{
			float result = -1;
			IBlock targetedPieceIfStillActive = null;
			foreach (IBoardPiece boardPiece in board.Pieces)
			{
				if (boardPiece.PieceType == PieceType.Block && boardPiece.IsActive && boardPiece.IsAlive 
					&& boardPiece.Column == columnIndex && boardPiece.Row > result && !boardPiece.IsPassThrough)
				{
					IBlock block = boardPiece as IBlock;
					if (!block.BlockType.IsFloatingBlocker() && block.BlockType.IsSmashable() && block.IsAlive)
					{
						result = boardPiece.Row;
						targetedPieceIfStillActive = block;
					}
				}
			}

			if (targetedPieceIfStillActive != null)
			{
				if (pattern.Color != null && pattern.Matches(targetedPieceIfStillActive))
				{
					return result - 2;
				}
			}

			return result;
		}

		/// <summary>
		/// The pattern stays tracked until it raises Collected or ClearPatterns sends it away.
		/// </summary>
		public void CollectPattern(PatternMatch patternMatch)
		{
			patternMatch.Collected += OnPatternCollected;
			collectingPatterns.Add(patternMatch);
		}

		public bool CanStartOrCompleteTriplet(byte blockTypeCollisionMask, int specificColumn)
		{
			return board.CanStartOrCompleteTriplet(pattern, blockTypeCollisionMask, specificColumn);
		}

		/// <summary>
		/// Runs the board's removal logic with a throwaway virtual type and a mistake budget of 1,
		/// but with this board's pattern by ref, so the pattern can change.
		/// </summary>
		public bool EnvokeLeanBoardOnRemovingFromColumn(int columnIndex)
		{
			int blocksRemainingBeforeMismatch = 1;
			BlockType? previousVirtualBlockType = null;
			IBlock droppedBlock = null;
			return board.OnRemovingFromColumn(true, this, columnIndex, ref pattern, ref previousVirtualBlockType, ref blocksRemainingBeforeMismatch, null, ref droppedBlock);
		}

		/// <summary>
		/// Works only after Start, and only for a repeat board.
		/// </summary>
		public void NewBoard(bool repeat)
		{
			if (hasStarted)
			{
				if (repeat)
				{
					board.NewBoard(repeat);
				}
			}
		}

		/// <summary>
		/// Flies the old pattern away before replacing it, so its blocks are not left stranded.
		/// </summary>
		public void ResetPattern()
		{
			if (pattern != null)
			{
				ClearPatterns();
			}
			pattern = new PatternMatch(board, true, Ship, SimulationStalemate, new RandomHelper());
		}

		public void SetAttackers(params IPlayer[] attackers)
		{
		}

		private void DropMarathonGlass()
		{
			RowGuide.PushDown();
		}

		/// <summary>
		/// Adds three fireworks to the shared Versus count, pushes the guide up and counts the
		/// raise, separately when no mismatch has happened yet.
		/// </summary>
		private void RaiseMarathonGlass()
		{
			Versus.FireworksToLaunch += 3;
			RowGuide.PushUp();
			helpManager.HasRaisedMarathonGlass();

			if (!HasMadeMismatch)
			{
				Player.Stats.Increment(StatType.MarathonGlassRaisedBeforeMismatch);
			}

			Player.Stats.Increment(StatType.MarathonGlassRaised, StatType.TotalMarathonGlassRaised);
		}

		/// <summary>
		/// True lets a quick shot bypass silent ignoring: the target must lie below
		/// MaximumRowToSilentIgnoreShot, no other column may target a deeper block, and with real
		/// pattern blocks no same-row column may continue the triplet. A setting above NumberOfRows
		/// turns this off.
		/// </summary>
		private bool ShouldSilentShotIgnoreBeSkippedAsAResultOfBlockRow(int columnIndex)
		{
			if (settings.MatchModeSettings.MaximumRowToSilentIgnoreShot > board.NumberOfRows)
			{
				return false;
			}

			IBlock targetedBlock = pattern.GetTargetedBlock(columnIndex);
			if (targetedBlock != null)
			{
				if (targetedBlock.Row > settings.MatchModeSettings.MaximumRowToSilentIgnoreShot)
				{
					for (int i = 0; i < board.Columns.Length; i++)
					{
						if (i != columnIndex)
						{
							IBlock targetedCandidateBlock = pattern.GetTargetedBlock(i);
							if (targetedCandidateBlock != null
								&& targetedCandidateBlock.Row > targetedBlock.Row)
							{
								return false;
							}
						}
					}

					if (pattern.GetNonVirtualBlockCount() > 0)
					{
						for (int i = 0; i < board.Columns.Length; i++)
						{
							if (i != columnIndex)
							{
								IBlock targetedCandidateBlock = pattern.GetTargetedBlock(i);
								if (targetedCandidateBlock != null
									&& targetedCandidateBlock.Row == targetedBlock.Row
									&& CanStartOrCompleteTriplet(BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK, i))
								{
									return false;
								}
							}
						}
					}

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// True means the shot at this column should be guarded. A standard-colour match, a block
		/// fitting the remembered virtual type, and a blocker are not guarded; otherwise the shot
		/// is guarded when a block has been shot since reset, this column cannot continue the
		/// triplet, and another column can.
		/// </summary>
		private bool ShouldBlockShotAttemptAtColumn(int columnIndex, ref bool? lazyCache)
		{
            if (lazyCache != null)
            {
                return lazyCache.Value;
            }

			IBlock targetedBlock = pattern.GetTargetedBlock(columnIndex);
            if (targetedBlock != null)
            {
                if (pattern.Color != null)
                {
                    if (pattern.Color.Value.IsStandardColor() && pattern.Matches(targetedBlock))
                    {
                        lazyCache = false;
                        return false;
                    }
                }

                if (previousVirtualBlockType != null
                    && pattern.GetNonVirtualBlockCount() == 0
                    && BlockTypeCollisionMaskHelper.CollidesWith(targetedBlock.BlockTypeCollisionMask, previousVirtualBlockType.Value))
                {
                    lazyCache = false;
                    return false;
                }

                if (targetedBlock.BlockType.IsBlocker())
                {
                    lazyCache = false;
                    return false;
                }
            }

            // A pattern that starts with a virtual block is tested against every colour.
            byte collisionMaskToUse = DoesPatternBeginWithVirtualBlock ? BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK : pattern.GetRepresentativeBlockTypeCollisionMask();
            lazyCache = hasShotBlockSinceLastReset
                        && !CanStartOrCompleteTriplet(collisionMaskToUse, columnIndex)
                        && CanStartOrCompleteTriplet(collisionMaskToUse, -1);
            return lazyCache.Value;
		}


		/// <summary>
		/// Rows shift blocks, so the ship's target is recomputed.
		/// </summary>
		private void OnRowAdded(object sender, RowAddedEventArgs e)
		{
			Ship.RecalculateTargetedBlock();

			IsLastRowOccupied = e.IsLastRowOccupied;
		}

		private void OnBoardPuzzleSegmentRemoved(object sender, EventArgs e)
		{
			if (Player.Brain != null)
			{
				Player.Brain.Clear(false);
			}

			if (PuzzleSegmentRemoved != null)
			{
				PuzzleSegmentRemoved(this, e);
			}
		}

		/// <summary>
		/// Only during play: drops the marathon glass, marks the mismatch, speeds up falling, adds
		/// a penalty row, shakes the board and raises PatternBroken.
		/// </summary>
		private void OnPatternBroken()
		{
			if (SimulationState == SimulationState.Playing)
			{
				DropMarathonGlass();
				HasMadeMismatch = true;
				settings.BlockSettings.FallTime = 0.1f;
				AddRow(null, BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK);

				Board.Shake(1f);

				if (PatternBroken != null)
				{
					PatternBroken(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Records the death, stops the board, then respawns while lives remain (NumberOfLives of
		/// -1 is unlimited). With 3 lives, a second death respawns and a third ends in Defeated;
		/// Defeated is raised in both cases.
		/// </summary>
		private void OnSimulationDefeated()
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Simulation, "Defeated");
			Player.Stats.Increment(new StatType[] { StatType.DeathsInRound, StatType.DeathsInSession });
			Player.Stats.TrySetMax(StatType.LongestTimeToBeDefeated, settings.RoundSettings.ElapsedTimeAsStat);

			if (board.IsFull)
			{
				soundPlayer.Play(SoundEffect.BoardFullFailed);
			}
			else
			{
				soundPlayer.Play(SoundEffect.BoardPuzzleFailed);
			}

			RemoveShip();
			Stop(RestartReason.GameLost);

			numberOfConcurrentDuds = 0;

			int maxNumberOfDeathsBeforeLosing = CurrentSettings.NumberOfLives;
			if (maxNumberOfDeathsBeforeLosing == -1 || Player.Stats.Get(StatType.DeathsInRound) < maxNumberOfDeathsBeforeLosing)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Simulation, "Respawning");
				SimulationState = SimulationState.Respawning;

				SetAttackers();
				Clear(true);
				int deaths = Player.Stats.Get(StatType.DeathsInRound); // Round start at 0

				if (Defeated != null)
				{
					Defeated(this, EventArgs.Empty);
				}

				// Marathon re-rates rubber-banding before the delay is computed from it.
				if (settings.MatchModeSettings.ModeType == ModeType.Marathon)
				{
					SetRubberBanding();
				}

				timeTillRespawn = CurrentSettings.TimeForRespawn(deaths) * RubberBandToDelay();
				RaiseStartingRespawn();

			}
			else
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Simulation, "Out-of-lives");
				SimulationState = SimulationState.Defeated;
				if (Defeated != null)
				{
					Defeated(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Multiplies the respawn time: 2, 4 or 6 for the delay types, 1 otherwise.
		/// </summary>
		private float RubberBandToDelay()
		{
			switch (currentRubberBandType)
			{
				case RubberBandingType.DelayBeforeResetSmall:
					return 2;
				case RubberBandingType.DelayBeforeResetMedium:
					return 4;
				case RubberBandingType.DelayBeforeResetBig:
					return 6;
				default:
					return 1;
			}
		}

		/// <summary>
		/// True for an offline, non-robot player not yet shown the note, at the start of a
		/// sequence, aiming at a destroyable standard-colour block of the previous triplet's
		/// colour. This column must be unable to start a triplet while another column can.
		/// </summary>
		private bool ShouldTeachPlayerAboutExactlyThreeBlockRule(int column)
		{
			if (settings.MatchPlayerSettings.OnlineSession)
			{
				return false;
			}

			if (Player.IsRobot)
			{
				return false;
			}

			if (Player.HasShownMatchExactlyThreeNote)
			{
				return false;
			}

			if (pattern.CurrentBlocksShotInSequence != 0)
			{
				return false;
			}

			var targetedBlock = pattern.GetTargetedBlock(column);
			if (targetedBlock == null)
			{
				return false;
			}

			if (!targetedBlock.CanBeDestroyed)
			{
				return false;
			}

			if (!targetedBlock.BlockType.IsStandardColor())
			{
				return false;
			}

			if (board.PreviousTripletColor != targetedBlock.BlockType)
			{
				return false;
			}

			if (CanStartOrCompleteTriplet(BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK, column))
			{
				return false;
			}

			for (int i = 0; i < board.Columns.Length; i++)
			{
				if (i != column)
				{
					if (CanStartOrCompleteTriplet(BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK, i))
					{
						helpManager.HasAttemptedToConnectFour();
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// With a limit of 3, three duds in a row are guarded, and the fourth bad shot goes
		/// through.
		/// </summary>
		private bool ShouldBlockNextBadMove()
		{
			return CurrentSettings.MatchLimitSetting.BlockBadMoves && numberOfConcurrentDuds < CurrentSettings.BadBlockHitsBeforeResultingInFailure;
		}

		private void OnMissileRemoved(object sender, MissileRemovedEventArgs e)
		{
			ExecuteMissileRemovedLogic(e.Missile is Dud, e.Missile.BoardPieceDestroyed, e.DestroyedBoardPiece, e.Missile.HitObstacle);
			SetShipGuideColor();
		}

		/// <summary>
		/// With two blocks in the pattern, the double-shot secondary guide shows every colour;
		/// otherwise it matches the main guide.
		/// </summary>
		private void SetShipGuideColor()
		{
			Ship.ShipGuide.GuideColorMask = pattern.GetRepresentativeBlockTypeCollisionMask();
			if (pattern.Pattern.Count == 2)
			{
				Ship.ShipGuide.DoubleShotSecondaryGuideColorMask = BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK;
			}
			else
			{
				Ship.ShipGuide.DoubleShotSecondaryGuideColorMask = pattern.GetRepresentativeBlockTypeCollisionMask();
			}
		}

		/// <summary>
		/// Does nothing without a target, ship or pattern. The full-speed path resolves the shot at
		/// once; the other path fires a visible missile, and OnMissileRemoved handles its result.
		/// </summary>
		private void LaunchMissile(bool fireAtFullSpeed, IBlock targetedBlock, bool isMisfire, bool isFinalLosingShot)
		{
			if (targetedBlock == null)
			{
				return;
			}

			if (Ship == null)
			{
				Trace.Log(TraceLevel.Error, TraceComponent.Simulation, "Ship is null");
				return;
			}

			if (pattern == null)
			{
				Trace.Log(TraceLevel.Error, TraceComponent.Simulation, "Pattern is null");
				return;
			}

			if (fireAtFullSpeed)
			{
				if (Player.Stats != null)
				{
					Player.Stats.Increment(StatType.MissilesFiredInSession, StatType.MissilesFired);
				}
				else
				{
					Trace.Log(TraceLevel.Error, TraceComponent.Simulation, "Player stats is null");
				}

				Ship.AnimationState = CharacterAnimationState.JustShot;
				if (isMisfire)
				{
					// A full-speed misfire goes straight to dud handling.
					ExecuteMissileRemovedLogic(isMisfire, targetedBlock, false, targetedBlock.BlockType.IsBlocker());
				}
				else
				{
					IBlock droppedBlock = null;
					// The board removes the column's block and may update the pattern, virtual
					// type and mistakes, reporting the dropped block.
					board.OnRemovingFromColumn(false, this, Ship.Column, ref pattern, ref previousVirtualBlockType, ref mistakesRemaining, null, ref droppedBlock);

					// The last smashable block may claim the slowed final shot. Only the first
					// board to claim it takes the shared lock.
					if (settings.MatchModeSettings.ShouldWinningShotSlowDownGame && !board.HasSmashableBlockInColumns())
					{
						if (!FinalShotLocked && settings.MatchModeSettings.MatchLimitSetting.SlowDownFinalShot)
						{
							FinalShotFired = true;
							finalShotFiredBlock = droppedBlock;
							Ship.HasFiredFinalShot = true;
							if (FinalShotSimulation == null)
							{
								FinalShotLocked = true;
								FinalShotSimulation = this;
							}
						}

						Ship.FireWeapon(targetedBlock, FinalShotFired);
						Ship.HideGuide = true;
					}
                    else
					{
						// Doing it like this because if you're just missing blocks(no wildcards), you won't shake the glass or drain color
						// But we should shake the glass and drain the color if a missile hits a blocker, go figure
						if (targetedBlock != null)
						{
							if (targetedBlock.CanBeDestroyed)
							{
								targetedBlock.Destroy(true);
							}
							else if (targetedBlock.BlockType.IsBlocker())
							{
								targetedBlock.Stutter();
							}
						}

						soundPlayer.Play(Ship.FireSound);
						ExecuteMissileRemovedLogic(isMisfire, targetedBlock, targetedBlock != null && targetedBlock.CanBeDestroyed, (targetedBlock != null && targetedBlock.BlockType.IsBlocker()));
						SetShipGuideColor();
					}
				}
			}
			else
			{
				if (isMisfire)
				{
					Ship.MisfireWeapon(pattern.GetTargetedBlock(Ship.Column));
				}
				else
				{
					IBlock droppedBlock = null;
					board.OnRemovingFromColumn(false, this, Ship.Column, ref pattern, ref previousVirtualBlockType, ref mistakesRemaining, null, ref droppedBlock);

					// In multiplayer a losing shot is not slowed; only the winning case is.
					bool shouldFireSlowerMissileDueToWeirdGame = settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer ? false : isFinalLosingShot;
					if (shouldFireSlowerMissileDueToWeirdGame || !board.HasSmashableBlockInColumns())
					{
						if (!FinalShotLocked && settings.MatchModeSettings.ShouldWinningShotSlowDownGame && settings.MatchModeSettings.MatchLimitSetting.SlowDownFinalShot)
						{
							FinalShotFired = true;
							finalShotFiredBlock = droppedBlock;
							Ship.HasFiredFinalShot = true;
							if (FinalShotSimulation == null)
							{
								FinalShotLocked = true;
								FinalShotSimulation = this;
							}

							Ship.HideGuide = true;
						}
					}

					Ship.FireWeapon(targetedBlock, FinalShotFired);
				}
			}

			// Recomputed after each launch that gets this far, so the reset-UI wait follows the
			// newest board.
			shouldShowResetUIAfterDelay = ShouldShowResetUIAfterDelay();
		}

		/// <summary>
		/// Shared tail of Start and Restart that resets round-scoped display and mismatch state.
		/// </summary>
		private void OnStartOrRestart(List<IPlayer> allPlayersInMatch)
		{
			HasMadeMismatch = false;
			hasRemovedFromCenterColumn = false;
			ActiveDisplayStat = CurrentSettings.DisplayStat;
			AdditionalStatText = null;
			forceNextRowOfRandomBlocksToBeWildcards = false;

			SetAdditionalDisplayBasedOnHorizontalMovementsInRound(allPlayersInMatch);
		}

		private void SetHorizontalMovementsInRound(List<IPlayer> allPlayersInMatch)
		{
			Player.Stats.Set(StatType.HorizontalMovementsInRound, board.HorizontalMovements);

			SetAdditionalDisplayBasedOnHorizontalMovementsInRound(allPlayersInMatch);
		}

		/// <summary>
		/// A negative value means no countdown challenge applies; the mismatch-or-reset flag lets
		/// the challenge judge whether the round is still clean.
		/// </summary>
		private int GetCountdownTimerEnhancerValue(List<IPlayer> allPlayersInMatch)
		{
			return Player.Challenges.GetGameplayEnhancerValue(ChallengeGameplayEnhancerType.CountdownTimer, CurrentSettings.ModeType, Player.Profile.SelectedLevelId, HasMadeMismatch || Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.ResetsInSession) > 0, settings.MatchModeSettings.MatchLimitSetting.IsRubberBandingEnabled, ConfigurationModifierSettings, Player, allPlayersInMatch);
		}

		/// <summary>
		/// Level 207 of StandardStoryPuzzle returns 44 whenever the platform supports achievements.
		/// </summary>
		private int GetHorizontalMovesEnhancerValue(List<IPlayer> allPlayersInMatch)
		{
			if (settings.GameServiceSettings.SupportsAchievements && CurrentSettings.ModeType == ModeType.StandardStoryPuzzle && Player.Profile.SelectedLevelId == 207)
			{
				return 44;
			}

			return Player.Challenges.GetGameplayEnhancerValue(ChallengeGameplayEnhancerType.HorizontalMovesCounter, CurrentSettings.ModeType, Player.Profile.SelectedLevelId, HasMadeMismatch || Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.ResetsInSession) > 0, settings.MatchModeSettings.MatchLimitSetting.IsRubberBandingEnabled, ConfigurationModifierSettings, Player, allPlayersInMatch);
		}

		/// <summary>
		/// With a move counter and no countdown: if another stat is already displayed, the moves go
		/// into the extra text; otherwise the moves become the displayed stat.
		/// </summary>
		private void SetAdditionalDisplayBasedOnHorizontalMovementsInRound(List<IPlayer> allPlayersInMatch)
		{
			if (GetHorizontalMovesEnhancerValue(allPlayersInMatch) >= 0 && GetCountdownTimerEnhancerValue(allPlayersInMatch) < 0)
			{
				if (ActiveDisplayStat != null && ActiveDisplayStat.Value != StatType.HorizontalMovementsInRound)
				{
					AdditionalStatText = new ContentString(StringId.HorizontalMovementsScoreType, Player.Stats.Get(StatType.HorizontalMovementsInRound).ToString());
				}
				else
				{
					ActiveDisplayStat = StatType.HorizontalMovementsInRound;
				}
			}
		}

		/// <summary>
		/// Labels each column that can continue the triplet by colour. A wildcard fitting exactly
		/// one colour takes the pattern's colour when known, and labels above Y 10 are blanked.
		/// </summary>
		private void AddColorIdentifierParticlesEverywherePossible()
		{
			timeSinceLastColorIdentifierParticleAdd = 0.0f;
			for (int i = 0; i < board.Columns.Length; i++)
			{
				if (CanStartOrCompleteTriplet(pattern.GetRepresentativeBlockTypeCollisionMask(), i))
				{
					IBlock targetedBlock = pattern.GetTargetedBlock(i);
					StringId stringId;
					byte blockTypeCollisionMask;

					if (targetedBlock.BlockType == BlockType.Wildcard)
					{
						if (BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(targetedBlock.BlockTypeCollisionMask))
						{
							if (pattern.Color != null)
							{
								stringId = pattern.Color.Value.ToStringId();
								blockTypeCollisionMask = pattern.GetRepresentativeBlockTypeCollisionMask();
							}
							else
							{
								stringId = StringId.Wildcard;
								blockTypeCollisionMask = targetedBlock.BlockTypeCollisionMask;
							}
						}
						else
						{
							stringId = StringId.Wildcard;
							blockTypeCollisionMask = targetedBlock.BlockTypeCollisionMask;
						}
					}
					else
					{
						stringId = targetedBlock.BlockType.ToStringId();
						blockTypeCollisionMask = targetedBlock.BlockTypeCollisionMask;
					}

					if (targetedBlock.Y > 10f)
					{
						stringId = StringId.Empty;
					}

					board.ParticleContainer.AddColorIdentifierParticle(blockTypeCollisionMask, targetedBlock.X, targetedBlock.Y, stringId);
				}
			}
		}

		/// <summary>
		/// Three outcomes: a dud breaks the pattern visibly, a non-destroying hit only shakes when
		/// it hit an obstacle, and a destroying hit queues a stalemate check and scores blocks.
		/// </summary>
		private void ExecuteMissileRemovedLogic(bool missileIsDud, IBoardPiece boardPieceDestroyed, bool successfullyDestroyedABoardPiece, bool hitObstacle)
		{
			if (missileIsDud)
			{
				board.ParticleContainer.AddPatternBrokenParticle(boardPieceDestroyed.X, boardPieceDestroyed.Y, 0);

				bool showBlockerTooltip = false;
				// Colour hints are shown only when the pattern has a colour or the first block is
				// guarded, and at most once per MinimumTimeBetweenColorIdentifierParticles.
				if (pattern.Color != null || settings.MatchModeSettings.ShouldShotGuardFirstBlockInTriplet)
				{
					if (timeSinceLastColorIdentifierParticleAdd >= settings.SimulationSettings.MinimumTimeBetweenColorIdentifierParticles)
					{
						showBlockerTooltip = true;
						AddColorIdentifierParticlesEverywherePossible();
					}
				}

				soundPlayer.Play(showBlockerTooltip ? SoundEffect.MissileBlockedShowedParticle : SoundEffect.MissileBlocked);

				if (IsPuzzleMode)
				{
					soundPlayer.Play(SoundEffect.RestartDueToMistmach);
				}

				Player.Rumble(RumbleLevel.WhoaNelly, 0.4f);
			}
			else if (!successfullyDestroyedABoardPiece)
			{
				if (hitObstacle)
				{
					board.Shake(0.1f);
					soundPlayer.Play(SoundEffect.MissileBlocked);
				}
			}
			else
			{
				SimulationStalemate.QueueStalemateCheck();

				if (boardPieceDestroyed.PieceType == PieceType.Block)
				{
					OnBlockDestroyed((IBlock)boardPieceDestroyed);
				}
			}
		}

		private void OnShotBlockerRemoved(object sender, EventArgs e)
		{
			soundPlayer.Play(SoundEffect.ShotBlockerRemoved);
		}

		/// <summary>
		/// Scores one destroyed block and drives its side effects: stats and achievements,
		/// row-guide rows, hint cancelling, bonus boards, marathon glass, sounds, triplet results
		/// and mismatch penalties.
		/// </summary>
		private void OnBlockDestroyed(IBlock destroyedBlock)
		{
			Ship.RecalculateTargetedBlock();
			hasShotBlockSinceLastReset = true;

			if (!destroyedBlock.BlockType.IsBlocker() && MessageQueue.Contains(SimulationMessageType.InfinipuzzleSegment))
			{
				MessageQueue.MarkAsFinished(SimulationMessageType.InfinipuzzleSegment);
			}

			// Blockers do not count as shot blocks for the board's tracking.
			if (!destroyedBlock.BlockType.IsBlocker())
			{
				NumberOfBlocksShotSinceLastClear += 1;

				board.OnBlockShot(this, destroyedBlock);
			}

			if (!hasRemovedFromCenterColumn)
			{
				Player.Stats.Increment(StatType.BlocksRemovedBeforeRemovingFromCenter);
			}

			if (!HasMadeMismatch)
			{
				Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.ScoreBeforeMismatch);
			}

			Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.BlockSmashed, StatType.BlocksInRound, StatType.BlocksSmashedInSession, settings.MatchModeSettings.MatchStatSettings.ScoreInRound);
			// These achievements fire when the round score equals the exact value.
			switch (settings.MatchModeSettings.ModeType)
			{
				case ModeType.Heartbeat:
					if (Player.Stats.Get(StatType.HeartbeatScoreInRound) == 333)
					{
						AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.Heartbeat333);
					}
					break;
				case ModeType.Marathon:
					if (Player.Stats.Get(StatType.MarathonScoreInRound) == 1234)
					{
						AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.Marathon1234);
					}
					break;
				case ModeType.InfinitePuzzle:
					if (Player.Stats.Get(StatType.InfinipuzzleScoreInRound) == 500)
					{
						AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.Infinipuzzle500);
					}

					if (ConfigurationModifierSettings.HasAnyModifierEnabled() && Player.Stats.Get(StatType.InfinipuzzleScoreInRound) == 333)
					{
						AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.InfinipuzzleModifier333);
					}

					break;
				case ModeType.PuzzleRace:
					break;
			}

			// Parallel to the stat array below: modifier i pairs with stat i.
			// TrySetMaxModifierStat acts only in InfinitePuzzle with that modifier enabled.
			ConfigurationModifier[] configurationModifiers = new ConfigurationModifier[]
			{
				ConfigurationModifier.None,
				ConfigurationModifier.ColumnFlip,
				ConfigurationModifier.DoubleShot,
				ConfigurationModifier.FloatingBlockers,
				ConfigurationModifier.NoRepeatedColumns3,
				ConfigurationModifier.RepeatedColorLock,
				ConfigurationModifier.RowShift,
				ConfigurationModifier.SecondShotPassThrough,
				ConfigurationModifier.ShotBlockers,
				ConfigurationModifier.Sprouts,
				ConfigurationModifier.StaggeredBlockLock,
				ConfigurationModifier.Wildcards,
			};

			StatType[] infinipuzzleRoundStats = new StatType[]
			{
				StatType.BestInfinipuzzleRoundUsingNoModifier,
				StatType.BestInfinipuzzleRoundUsingColumnFlip,
				StatType.BestInfinipuzzleRoundUsingDoubleShot,
				StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
				StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
				StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
				StatType.BestInfinipuzzleRoundUsingRowShift,
				StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
				StatType.BestInfinipuzzleRoundUsingShotBlockers,
				StatType.BestInfinipuzzleRoundUsingSprouts,
				StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
				StatType.BestInfinipuzzleRoundUsingWildcards
			};

			int score = Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.ScoreInRound);
			for (int i = 0; i < configurationModifiers.Length; ++i)
			{
				ConfigurationModifier configurationModifier = configurationModifiers[i];
				StatType statType = infinipuzzleRoundStats[i];
				TrySetMaxModifierStat(Player, configurationModifier, statType, ModeType.InfinitePuzzle, score);
			}

			if (destroyedBlock.BlockType == BlockType.Wildcard)
			{
				Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.WildcardSmashed);
				if (settings.MatchModeSettings.ModeType == ModeType.Heartbeat)
				{
					if (Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.TripletMissed) == 0)
					{
						Player.Stats.Increment(StatType.HeartbeatWildcardSmashedWithoutMistake);
					}
				}
			}

			if (RowGuide.ShouldAddRow(destroyedBlock.Row))
			{
				AddRow(null, BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK);
			}

			// A destroyed block that does not fit the last hinted block cancels the hint.
			if (sparklingBlocks.Count > 0 && !BlockTypeCollisionMaskHelper.CollidesWith(sparklingBlocks[sparklingBlocks.Count - 1].BlockTypeCollisionMask, destroyedBlock))
			{
				// Interrupt hint
				InterruptHint();
			}

			bool addedDefaultBonusBlocks = false;
			// A clean removal that leaves no column above MaximumRowsInColumnsForBoardClearedBonus
			// counts as a cleared board and drops in a bonus.
			if (settings.MatchModeSettings.AwardBonusBlocksWhenCleared && destroyedBlock.RemovalInformation.RemovalType != BlockRemovalType.Mismatch)
			{
				bool hasBonus = false;
				for (int i = 0; i < board.Columns.Length; ++i)
				{
					if (board.Columns[i].Count > settings.MatchModeSettings.MaximumRowsInColumnsForBoardClearedBonus)
					{
						hasBonus = true;
						break;
					}
				}

				if (!hasBonus)
				{
					settings.BlockSettings.FallTime = 0.1f;
					board.AddBonus(3, BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK, 2, settings.PuzzleSettings);
					addedDefaultBonusBlocks = true;

					if (!HasMadeMismatch)
					{
						Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.AllBlocksClearedBeforeMismatch);
					}

					Player.Stats.Increment(StatType.BoardEmptiedInSession, settings.MatchModeSettings.MatchStatSettings.AllBlocksCleared, settings.MatchModeSettings.MatchStatSettings.TotalAllBlocksCleared);

					switch (settings.MatchModeSettings.ModeType)
					{
						case ModeType.Marathon:
							AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.MarathonClearBoard);
							break;
						case ModeType.Heartbeat:
							AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.HeartbeatClearBoard);
							break;
					}
				}
			}

			// With the marathon guide visible, the clear check looks for a live block above row 0,
			// outside the guide's zone, that is not a shot blocker. Finding none raises the glass,
			// or drops a larger four-colour bonus when the guide would not add at row 1.
			if (RowGuide.IsVisible && blocksToShootBeforeRaisingGlassFromClearing <= 0)
			{
				bool isThereAnyNonShotBlockerStutteringBlockLeft = false;
				foreach (var boardPiece in board.Pieces)
				{
					if (boardPiece.PieceType == PieceType.Block && boardPiece.IsActive && boardPiece.IsAlive && boardPiece.Row > 0 && !RowGuide.ShouldAddRow(boardPiece.Row) && ((IBlock)boardPiece).BlockType != BlockType.ShotBlocker)
					{
						isThereAnyNonShotBlockerStutteringBlockLeft = true;
						break;
					}
				}

				if (!isThereAnyNonShotBlockerStutteringBlockLeft)
				{
					if (destroyedBlock.RemovalInformation.RemovalType != BlockRemovalType.Mismatch)
					{
						if (RowGuide.ShouldAddRow(1))
						{
							RaiseMarathonGlass();
						}
						else
						{
							if (!HasMadeMismatch)
							{
								Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.AllBlocksClearedBeforeMismatch);
							}
							Player.Stats.Increment(StatType.BoardEmptiedInSession, settings.MatchModeSettings.MatchStatSettings.AllBlocksCleared, settings.MatchModeSettings.MatchStatSettings.TotalAllBlocksCleared);

							switch (settings.MatchModeSettings.ModeType)
							{
								case ModeType.Marathon:
									AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.MarathonClearBoard);
									break;
								case ModeType.Heartbeat:
									AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.HeartbeatClearBoard);
									break;
							}

							addedDefaultBonusBlocks = true;
							byte wildcardColorMask = (byte)(BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Red) | BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Blue) | BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Yellow) | BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Green));
							board.AddBonus(5, wildcardColorMask, 4, settings.PuzzleSettings);
						}
					}

					// Set to 2 and decremented below to 1, so the next destroyed block skips this
					// check and the one after runs it again.
					blocksToShootBeforeRaisingGlassFromClearing = 2;
				}
			}

			// May go below zero; the check treats any value of zero or less alike.
			--blocksToShootBeforeRaisingGlassFromClearing;

			var soundEffect = SoundEffect.BlockDestroyed;
			switch (destroyedBlock.BlockType)
			{
				case BlockType.Red:
					soundEffect = SoundEffect.RedBlockDestroyed;
					break;
				case BlockType.Yellow:
					soundEffect = SoundEffect.YellowBlockDestroyed;
					break;
				case BlockType.Blue:
					soundEffect = SoundEffect.BlueBlockDestroyed;
					break;
				case BlockType.Green:
					soundEffect = SoundEffect.GreenBlockDestroyed;
					break;
				case BlockType.Purple:
					soundEffect = SoundEffect.PurpleBlockDestroyed;
					break;
				case BlockType.Wildcard:
					soundEffect = SoundEffect.WildcardBlockDestroyed;
					break;
			}

			// Floating blockers override the colour sound.
			if (destroyedBlock.BlockType.IsFloatingBlocker())
			{
				soundEffect = SoundEffect.ShotBlockerRemoved;
			}

			soundPlayer.Play(soundEffect);

			// Successful removals show the sequence count. Ending a triplet whose colour mask
			// holds more than one colour, without a bonus block, is a rainbow triplet.
			if (destroyedBlock.RemovalInformation.RemovalType == BlockRemovalType.SuccessfulRemovalAndEndOfTriplet || destroyedBlock.RemovalInformation.RemovalType == BlockRemovalType.SuccessfulRemovalButNotEndOfTriplet)
			{
				board.ParticleContainer.AddSequenceCountParticle(destroyedBlock.RemovalInformation.PatternColorMaskWhenRemoved, destroyedBlock.X, destroyedBlock.Y + 0.25f, destroyedBlock.ToSequenceStringId());
				if (destroyedBlock.RemovalInformation.RemovalType == BlockRemovalType.SuccessfulRemovalAndEndOfTriplet)
				{
					if (!BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(destroyedBlock.RemovalInformation.PatternColorMaskWhenRemoved) && !destroyedBlock.RemovalInformation.ContainsBonusBlock)
					{
						// A rainbow raises the marathon glass when the guide is visible, and
						// otherwise makes the next random row wildcards.
						if (RowGuide.IsVisible)
						{
							RaiseMarathonGlass();
						}
						else
						{
							forceNextRowOfRandomBlocksToBeWildcards = true;
						}

						RainbowIsActive = true;
						rainbowTimer = 5f;
						Versus.WildcardFireworksToLaunch += 3;

						if (HasMadeMismatch == false)
						{
							Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.WildcardTripletsBeforeMismatch);
						}

						Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.WildcardTriplets);
					}

					// Long streaks of consecutive matches get an extra particle at the ship.
					if (destroyedBlock.RemovalInformation.NumberOfConsecutiveMatchesInRoundWhenRemoved >= settings.SimulationSettings.MinNumberOfConsecutiveMatchesToCelebrate)
					{
						board.ParticleContainer.AddMatch3Particle(destroyedBlock.RemovalInformation.PatternColorMaskWhenRemoved, Ship.X, Ship.Y, StringId.Match3Particle, destroyedBlock.RemovalInformation.NumberOfConsecutiveMatchesInRoundWhenRemoved);
					}
					board.ParticleContainer.AddPatternCompleteParticle(destroyedBlock.X + 0.25f, destroyedBlock.Y + 0.5f, 0);
					soundPlayer.Play(SoundEffect.MatchSuccess);
					if (SimulationState == SimulationState.Playing && PatternComplete != null)
					{
						PatternComplete(this, EventArgs.Empty);
					}

					// Every block refreshes after a completed triplet.
					for (int i = 0; i < board.Columns.Length; i += 1)
					{
						for (int j = 0; j < board.Columns[i].Count; j += 1)
						{
							board.Columns[i][j].Actualize(ActualizationType.TripletRemoved);
						}
					}
				}
			}
			else if (destroyedBlock.RemovalInformation.RemovalType == BlockRemovalType.Mismatch)
			{
				soundPlayer.Play(SoundEffect.MatchError);

				if (IsPuzzleMode)
				{
					soundPlayer.Play(SoundEffect.RestartDueToMistmach);
				}

				Player.Rumble(RumbleLevel.WhoaNelly, 0.4f);

				board.ShockWave.LaunchParticle(destroyedBlock.X, destroyedBlock.Y - 4.5f, 0.0f, 0.0f, true);
				board.ParticleContainer.AddPatternBrokenParticle(destroyedBlock.X, destroyedBlock.Y - 0.25f, 0);

				// Defeat applies only when mistakes are limited and used up, and it runs only if
				// Defeated has handlers; a survivable mismatch breaks the pattern instead.
				bool isSimulationDefeated = settings.MatchModeSettings.NumberOfMistakesAllowed >= 0 && mistakesRemaining <= 0;
				if (isSimulationDefeated && Defeated != null)
				{
					OnSimulationDefeated();
				}
				else if (!isSimulationDefeated)
				{
					OnPatternBroken();
				}
			}

			// Restarts the stuck timer while the reset UI is not yet due.
			if (!ShouldDisplayResetUI())
			{
				timeSinceNoMoveAvailableInPuzzleMode = 0f;
			}

			board.Actualize(ActualizationType.AnyBlockRemoved);
			board.Actualize(ActualizationType.AboveBlockRemoved, destroyedBlock.Column, destroyedBlock.Row);
			destroyedBlock.Actualize(ActualizationType.SelfBlockRemoved);

			// PuzzleBonus is raised last, after the board and block have been refreshed.
			if (addedDefaultBonusBlocks && PuzzleBonus != null)
			{
				PuzzleBonus(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// A losing shot in the puzzle modes is fired slowly; other shots run at full speed.
		/// </summary>
		private bool ShouldFireStandardMissileAtFullSpeed(bool isFinalLosingShot)
		{
			if (isFinalLosingShot)
			{
				if (CurrentSettings.ModeType == ModeType.InfinitePuzzle || CurrentSettings.ModeType == ModeType.InfinitePuzzleStory || CurrentSettings.ModeType == ModeType.PracticePuzzle || CurrentSettings.ModeType == ModeType.StandardStoryPuzzle)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Stops tracking a pattern once its collection finishes.
		/// </summary>
		private void OnPatternCollected(object sender, EventArgs e)
		{
			PatternMatch patternMatch = sender as PatternMatch;
			if (collectingPatterns.Contains(patternMatch))
			{
				collectingPatterns.Remove(patternMatch);
				patternMatch.Collected -= OnPatternCollected;
			}
		}

		private void OnBoardEmptied(object sender, EventArgs e)
		{
			if (Emptied != null)
			{
				Emptied(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Shows the pick-up-and-play bubble while the seat can be joined and withdraws it once it
		/// cannot.
		/// </summary>
		private void UpdatePickUpAndPlayMessage()
		{
			if (CanJoin && !MessageQueue.Contains(SimulationMessageType.PickUpAndPlay))
			{
				MessageQueue.MarkAsFinished(SimulationMessageType.WaitForRound);
				MessageQueue.Show(new SpeechBubble
				{
					Name = SimulationMessageType.PickUpAndPlay,
					Argument = StringId.PickUpAControllerToPlay,
					PlatformInputType = Player.LocalController.PlatformInputType,
					PlatformSystemType = settings.GameServiceSettings.PlatformServicesType
				});
			}
			else if (!CanJoin && MessageQueue.Contains(SimulationMessageType.PickUpAndPlay))
			{
				MessageQueue.MarkAsFinished(SimulationMessageType.PickUpAndPlay);
			}
		}

		/// <summary>
		/// Keeps the waiting bubble in step with the state: WaitingToJoin shows a generic line,
		/// WaitingForData shows the player's name.
		/// </summary>
		private void UpdateTextState()
		{
			if (settings.ExpoSettings.ShowSimulationPickUpAndPlayMessage)
			{
				UpdatePickUpAndPlayMessage();
			}

			bool waitingForRound = (SimulationState == SimulationState.WaitingToJoin || SimulationState == SimulationState.WaitingForData);
			if (waitingForRound && !MessageQueue.Contains(SimulationMessageType.WaitForRound))
			{
				object nameArgument = SimulationState == SimulationState.WaitingToJoin ? (object)StringId.WaitingToJoin : new StringDescription(StringId.PlayerName, Player.Name);
				MessageQueue.Show(new SpeechBubble
				{
					Name = SimulationMessageType.WaitForRound,
					Argument = nameArgument,
					PlatformInputType = Player.LocalController.PlatformInputType,
					PlatformSystemType = settings.GameServiceSettings.PlatformServicesType
				});
			}
			else if (!waitingForRound && MessageQueue.Contains(SimulationMessageType.WaitForRound))
			{
				MessageQueue.MarkAsFinished(SimulationMessageType.WaitForRound);
			}
		}

		private void InterruptHint()
		{
			for (int i = 0; i < sparklingBlocks.Count; ++i)
			{
				IBlock block = sparklingBlocks[i];
				block.CancelSparkle();
			}

			sparklingBlocks.Clear();
		}

		/// <summary>
		/// Help timing advances only during play.
		/// </summary>
		private void UpdateHelpState(float elapsedTime)
		{
			if (SimulationState == SimulationState.Playing)
			{
				helpManager.Update(elapsedTime, CurrentSettings);
			}
		}

		private void OnChallengeCompleted(object sender, ChallengeEventArgs e)
		{
			if (SimulationState != SimulationState.Playing)
			{
				return;
			}

			MessageQueue.Show(new ChallengeCompletedMessage() { Name = SimulationMessageType.ChallengeCompleted, Argument = e.Challenge });
		}

		/// <summary>
		/// Forwards primary-stat changes. The personal-best bubble shows once per Start, when the
		/// highscore stat is at least 10 and beats the stored best.
		/// </summary>
		private void OnStatChanged(object sender, StatEvent e)
		{
			if (e.Stat == CurrentSettings.PrimaryStat && CurrentSettings.PrimaryStat != null)
			{
				if (PrimaryStatChanged != null)
				{
					PrimaryStatChanged(this, EventArgs.Empty);
				}
			}

			if (e.Stat == CurrentSettings.HighscoreStat && CurrentSettings.HighscoreStat != null)
			{
				StatType highscoreStatType = CurrentSettings.HighscoreStat.Value;
				StatType bestHighscoreStatType = CurrentSettings.BestHighscoreStat.GetValueOrDefault();

				if (Player.Stats.Get(highscoreStatType) >= 10 && Player.Stats.Get(highscoreStatType) > Player.Stats.Get(bestHighscoreStatType) && !hasSetNewHighscore)
				{
					MessageQueue.Show(new PersonalBestMessage { Name = SimulationMessageType.PersonalBest });
					hasSetNewHighscore = true;
				}
			}
		}

		/// <summary>
		/// Race, boss battle and elimination use minScore 1 when ScoreToWin is 1 to 4, else 2. With
		/// ScoreToWin 3, a lead of 0 gives None, 1 Factor1 and 5 or more Factor5; Marathon steps at
		/// 5, 10 and 15. Other modes keep the current type.
		/// </summary>
		private void SetRubberBanding()
		{
			if (settings.MatchModeSettings.ModeType == ModeType.PuzzleRace || settings.MatchModeSettings.ModeType == ModeType.PuzzleBossBattle)
			{
				var stat = Player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
				int minScore = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin < 5 && settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0 ? 1 : 2;
				if (stat < minScore)
				{
					currentRubberBandType = RubberBandingType.None;
				}
				else if (stat < minScore + 1)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor1;
				}
				else if (stat < minScore + 2)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor2;
				}
				else if (stat < minScore + 3)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor3;
				}
				else if (stat < minScore + 4)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor4;
				}
				else
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor5;
				}
			}
			else if (settings.MatchModeSettings.ModeType == ModeType.Marathon)
			{
				int stat = Player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
				if (stat < 5)
				{
					currentRubberBandType = RubberBandingType.None;
				}
				else if (stat < 10)
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetSmall;
				}
				else if (stat < 15)
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetMedium;
				}
				else
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetBig;
				}
			}
			else if (settings.MatchModeSettings.ModeType == ModeType.Elimination)
			{
				int stat = Player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
				int minScore = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin < 5 && settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0 ? 1 : 2;
				if (stat < minScore)
				{
					currentRubberBandType = RubberBandingType.None;
				}
				else if (stat < minScore + 1)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor1;
				}
				else if (stat < minScore + 2)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor2;
				}
				else if (stat < minScore + 3)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor3;
				}
				else if (stat < minScore + 4)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor4;
				}
				else
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor5;
				}
			}
            else if (settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle)
            {
                currentRubberBandType = settings.PuzzleSettings.RubberBandingOverrideForPracticePuzzles;
            }
			else if (settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
			{
				int stat = Player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
				int minScore = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin < 5 && settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0 ? 1 : 2;
				if (stat < minScore)
				{
					currentRubberBandType = RubberBandingType.None;
				}
				else if (stat < minScore + 1)
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetSmall;
				}
				else if (stat < minScore + 2)
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetMedium;
				}
				else
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetBig;
				}
			}
		}
		
		/// <summary>
		/// True when the player is stuck: mistakes limited, no heartbeat timer, playing, not a
		/// robot or network player, no pending initial rows, and no triplet possible. The quick
		/// wait applies when not even one block can be removed.
		/// </summary>
		private bool ShouldShowResetUIAfterDelay()
		{
			if (pattern == null ||
				CurrentSettings.NumberOfMistakesAllowed < 0 ||
				CurrentSettings.HeartbeatInitialTime > 0 ||
				SimulationState != SimulationState.Playing ||
				Player.PlayerType.IsRobot() ||
				board.HasPendingRowToAddForInitialConfiguration ||
				board.CanStartOrCompleteTriplet(pattern) ||
				Player.PlayerType == PlayerType.Network)
			{
				return false;
			}

			showResetUIQuickly = !CanRemoveOneBlock();
			return true;
		}

		/// <summary>
		/// Walks each column from its last index back: pass-through blocks are skipped, and the
		/// first solid block decides the column. It must be destroyable and fit the pattern, or the
		/// pattern must have no colour yet.
		/// </summary>
		private bool CanRemoveOneBlock()
		{
			for (int i = 0; i < board.Columns.Length; ++i)
			{
				for (int j = board.Columns[i].Count - 1; j >= 0; --j)
				{
					if (board.Columns[i][j].IsPassThrough)
					{
						continue;
					}

					if (!board.Columns[i][j].CanBeDestroyed)
					{
						break;
					}

					if (pattern.Color == null)
					{
						return true;
					}

					if (pattern.Matches(board.Columns[i][j]))
					{
						return true;
					}
					else
					{
						break;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Sends the current and collecting patterns away but keeps the current pattern reference;
		/// callers replace it afterwards when needed.
		/// </summary>
		private void ClearPatterns()
		{
			if (pattern != null)
			{
				pattern.FlyAway();
			}

			for (int i = 0; i < collectingPatterns.Count; ++i)
			{
				PatternMatch patternMatch = collectingPatterns[i];
				patternMatch.Collected -= OnPatternCollected;
				patternMatch.FlyAway();
			}

			collectingPatterns.Clear();
		}

		/// <summary>
		/// False without a limit or a primary stat. PointsInSession scales by 4: score 10 with
		/// ScoreToWin 3 and one round gives 10 + 4 ≥ 12, true. Other stats compare directly: 4 + 1
		/// ≥ 5.
		/// </summary>
		private bool WillWinGameWithAdditionalRounds(int additionalRounds)
		{
			var scoreToWin = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin;
			
			if (scoreToWin <= 0 || settings.MatchModeSettings.PrimaryStat == null)
			{
				return false;
			}

			var statType = settings.MatchModeSettings.PrimaryStat.Value;
			var currentScore = Player.Stats.Get(statType);
			var multiplier = 1;

			switch (statType)
			{
				case StatType.PointsInSession:
					multiplier = 4;
					break;
			}

			return currentScore + additionalRounds*multiplier >= scoreToWin*multiplier;
		}

		private void RaiseStartingRespawn()
		{
			if (Spawning != null)
			{
				Spawning(this, SpawningEventArgs.StartingRespawn);
			}
		}

        /// <summary>
        /// Counts smashable blocks per column from the last index back until the first segment
        /// divider.
        /// </summary>
        private int GetNumberOfSmashableBlocksBelowDividerRow()
        {
            int total = 0;

            for (int c = 0; c < board.Columns.Length; ++c)
            {
                for (int i = board.Columns[c].Count - 1; i >= 0; --i)
                {
                    if (board.Columns[c][i].IsPuzzleSegmentDivider)
                    {
                        break;
                    }

                    if (board.Columns[c][i].BlockType.IsSmashable())
                    {
                        ++total;
                    }
                }
            }

            return total;
        }

		/// <summary>
		/// Round stats are wiped on a reset, but tug-of-war keeps its row and segment counts
		/// because Start rebuilds the board from them.
		/// </summary>
		private void ResetStatsDueToResetPuzzle()
		{
			var rows = Player.Stats.Get(StatType.RowsInRound);
			var segmentsCleared = Player.Stats.Get(StatType.SegmentsClearedInRound);
			Player.Stats.ResetRoundStats();
			if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
			{
				Player.Stats.Set(StatType.RowsInRound, rows);
				Player.Stats.Set(StatType.SegmentsClearedInRound, segmentsCleared);
			}
		}

		private void TrySetMaxModifierStat(IPlayer player, ConfigurationModifier configurationModifier, StatType statType, ModeType modeType, int score)
		{
			if (settings.MatchModeSettings.ModeType != modeType)
			{
				return;
			}

			if (ConfigurationModifierSettings.HasModifierEnabled(configurationModifier))
			{
				player.Stats.TrySetMax(statType, score);
			}
		}

		/// <summary>
		/// Counts an attempt only for single-player story levels that have started.
		/// </summary>
		private void RecordNumberOfAttempts()
		{
			if (settings.MatchModeSettings.ModeType.IsStoryMode() && IsSinglePlayer && hasStarted)
			{
				Player.Profile.MarkCurrentLevelAsAttempted(settings.RoundSettings.ElapsedTimeAsStat);
			}
		}
	}
}
