/*
 * Implements a menu game state that shows one of three lobby pages (quests, stats or leaderboards)
 * as a row of slots, with the page fixed by the lobbyState given to the constructor. Enter adds a
 * dancing avatar, hides any match simulations, may recalculate the player's active challenges,
 * builds the slots for the page and sets the versus view's target X offset; Exit undoes this and
 * empties Slots. Both skip that work when the neighbouring state is an alert, so the page survives
 * an alert shown over it. OnInput first offers each action to the selected slot, then cycles the
 * selection left or right with wrap-around, or runs the Back command. The SelectedIndex setter
 * keeps the selected flag on one slot and starts score fetching when a Scoreboard slot is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;


namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// The constructor only stores dependencies and starts with an empty Slots list; the slots are
    /// built in Enter, so SelectedIndex and OnInput see no slots until Enter has run.
    /// </summary>
    public sealed class Challenges : VersusMenuGameStateBase
    {
        private readonly IPlayerProfile player;
        private readonly IVersus versus;
        private readonly ISettings settings;
        private readonly IScoreboardService scoreboardService;
        private readonly IPlatformOverlay platformOverlay;

        private readonly LobbyState lobbyState;

        private readonly ISoundPlayer soundPlayer;

        /// <summary>
        /// Index into Slots; it can point past the end of the list (for example when no leaderboard
        /// was added), so every read checks Slots.Count first.
        /// </summary>
        private int selectedIndex;

        /// <summary>
        /// Set to true by Show before pushing a nested instance, and cleared before the Back
        /// command runs on CloseMenu.
        /// </summary>
        private bool isRecursing;

        /// <summary>
        /// Forwarded unchanged to any nested instance created by Show, and checked in Enter to
        /// force a recalculation of the active challenges.
        /// </summary>
        private bool shouldRecalculateChallenges;

        public Challenges(ISoundPlayer soundPlayer, IPlayerProfile player, IVersus versus, ISettings settings, IScoreboardService scoreboardService, IPlatformOverlay platformOverlay, LobbyState lobbyState, IController hostController, bool shouldRecalculateChallenges)
            : base(GameStateType.Challenges, hostController, settings, soundPlayer, versus, StringId.Null)
        {
            this.player = player;
            this.versus = versus;
            this.settings = settings;
            this.scoreboardService = scoreboardService;
            this.platformOverlay = platformOverlay;

            this.lobbyState = lobbyState;

            this.soundPlayer = soundPlayer;

            this.SetIsOverlay(false);

            this.shouldRecalculateChallenges = shouldRecalculateChallenges;

            Slots = new List<ILobbySlot>();
        }

        public List<ILobbySlot> Slots { get; private set; }

        public override Music? Music
        {
            get
            {
                return Models.Sounds.Music.Title;
            }
        }

        public override bool BringAvatarToForeground
        {
            get
            {
                return true;
            }
        }

        public override ForegroundType? ForegroundType
        {
            get
            {
                return Models.Games.ForegroundType.Singleplayer;
            }
        }

        public override BackgroundType? BackgroundType
        {
            get
            {
                // The background follows the player's chosen character: CharacterIndex is cast to
                // AvatarType and mapped through GetBackgroundForAvatar.
                AvatarType avatar = (AvatarType)player.CharacterIndex;

                return avatar.GetBackgroundForAvatar();
            }
        }

        public override bool IsGui
        {
            get
            {
                return true;
            }
        }

        public LobbyState CurrentLobbyState
        {
            get
            {
                return lobbyState;
            }
        }

        public bool IsRootChallenges
        {
            get
            {
                // Only the Quests page counts as the root page; the Stats and Leaderboards pages
                // return false.
                return lobbyState == LobbyState.Quests;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }

            set
            {
                // Setting the same index does nothing, so re-selecting the current slot does not
                // fetch scores again.
                if (this.selectedIndex != value)
                {
                    // SelectedIndex still holds the old value here, so this clears the flag on the
                    // slot being left, if it exists.
                    if (this.Slots.Count > this.SelectedIndex)
                    {
                        this.Slots[this.SelectedIndex].IsSelected = false;
                    }

                    // True when moving one step right or wrapping from the last slot to the first.
                    // With 5 slots, 3→4 gives 4-3 = 1 (true) and 4→0 matches the wrap case (true),
                    // while 0→4 and 4→3 are false.
                    bool selectedFromLeft = value - this.selectedIndex == 1 || (value == 0 && this.selectedIndex == this.Slots.Count - 1);

                    this.selectedIndex = value;

                    if (this.Slots.Count > this.SelectedIndex)
                    {
                        this.Slots[this.SelectedIndex].IsSelected = true;

                        // Only Scoreboard slots get the direction and a FetchScores call, so each
                        // leaderboard loads its scores only when it is selected.
                        Scoreboard scoreboard = this.Slots[this.selectedIndex] as Scoreboard;
                        if (scoreboard != null)
                        {
                            scoreboard.SelectedFromLeft = selectedFromLeft;
                            scoreboard.FetchScores();
                        }
                    }
                }
            }
        }

        public float XOffset { get; set; }

        public override void Enter(IGameState previousGameState = null)
        {
            base.Enter(previousGameState);

            // Setup runs when entering fresh or when the previous state was not an alert; coming
            // back from an alert keeps the existing avatar and slots instead of adding duplicates.
            if (previousGameState == null || previousGameState.IsAlert == false)
            {
                DancingAvatar dancingAvatar = new DancingAvatar();
                dancingAvatar.IsEnabled = true;
                dancingAvatar.BringAvatarToForeground = true;
                dancingAvatar.CharacterIndex = this.player.CharacterIndex;
                dancingAvatar.Slot = -1;
                dancingAvatar.Delay = .1f;
                Games.Versus.DancingAvatars.Add(dancingAvatar);

                // The match simulations are hidden while the menu is shown; Exit sets ForceHide
                // back to false under the same alert check.
                if (versus.Match != null)
                {
                    List<ISimulation> simulations = versus.Match.Simulations;
                    for (int i = 0; i < simulations.Count; i++)
                    {
                        simulations[i].ForceHide = true;
                    }
                }

                // Recalculates when the caller asked for it or when DateLastSynced is 0, before
                // CreateSlotsForQuests reads player.Challenges.
                if (this.shouldRecalculateChallenges || player.Stats.DateLastSynced == 0)
                {
                    this.player.Challenges.RecalculateActiveChallenges();
                }

                switch (lobbyState)
                {
                    case LobbyState.Quests:
                        this.CreateSlotsForQuests();
                        break;

                    case LobbyState.Stats:
                        this.CreateSlotsForStats();
                        break;

                    case LobbyState.Leaderboards:
                        this.CreateSlotsForLeaderboards();
                        break;

                    default:
                        // Any lobby state other than these three throws, so a Challenges instance
                        // can only show quests, stats or leaderboards.
                        throw new ArgumentOutOfRangeException();
                }

                // Exit sets TargetXOffset back to 0, so the two values must be changed together.
                this.versus.TargetXOffset = -4;
            }
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            base.OnUpdate(ref elapsedTime);
        }

        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);

            // Mirrors the alert check in Enter, so moving to an alert leaves the avatar,
            // simulations and slots as they are.
            if (nextGameState == null || nextGameState.IsAlert == false)
            {
                // Every dancing avatar in the list is marked to hide, not only the one added in
                // Enter.
                foreach (DancingAvatar dancingAvatar in Games.Versus.DancingAvatars)
                {
                    dancingAvatar.ShouldHide = true;
                }

                if (versus.Match != null)
                {
                    List<ISimulation> simulations = versus.Match.Simulations;
                    for (int i = 0; i < simulations.Count; i++)
                    {
                        simulations[i].ForceHide = false;
                    }
                }

                // Unlike ClearCurrentSlots, this empties the list without setting ShouldHide on
                // the slots.
                Slots.Clear();

                this.versus.TargetXOffset = 0;
            }
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // The selected slot gets the first chance to handle the action. The count check
            // short-circuits, so an empty list never indexes Slots and all input falls through to
            // the menu handling below.
            bool handled = Slots.Count > SelectedIndex && Slots[SelectedIndex].OnInput(inputType);
            if (handled == false)
            {
                // With one slot or none, left and right are not handled here and return false to
                // the caller.
                if (inputType.Matches(ActionType.MenuLeft) && Slots.Count > 1)
                {
                    // Adding Slots.Count keeps the operand non-negative, because C# % keeps the
                    // sign of the dividend: with 5 slots and index 0, (0 - 1 + 5) % 5 = 4 wraps to
                    // the last slot.
                    SelectedIndex = (SelectedIndex - 1 + Slots.Count) % Slots.Count;
                    soundPlayer.Play(SoundEffect.ChangePlayerDown);
                    handled = true;
                }
                else if (inputType.Matches(ActionType.MenuRight) && Slots.Count > 1)
                {
                    // Wraps from the last slot to the first: with 5 slots and index 4, (4 + 1 + 5)
                    // % 5 = 0; the extra Slots.Count does not change the result.
                    SelectedIndex = (SelectedIndex + 1 + Slots.Count) % Slots.Count;
                    soundPlayer.Play(SoundEffect.ChangePlayer);
                    handled = true;
                }
                else if (inputType.Matches(ActionType.CloseMenu))
                {
                    this.SoundPlayer.Play(SoundEffect.CancelOption);

                    this.isRecursing = false;
                    // Back is the command built by GetBack, which runs NavigateBack.
                    this.Back.Execute();

                    handled = true;
                }
            }

            return handled;
        }

        /// <summary>
        /// The options list holds a single always-enabled go-back command that does the same thing
        /// as GetBack.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            return new[]
                {
                    new SimpleCommand(StringId.GoBack, 
                        this.NavigateBack, 
                        () => CommandState.Enabled)
                };
        }

        protected override ICommand GetBack()
        {
            return new SimpleCommand(StringId.GoBack,
                this.NavigateBack,
                () => CommandState.Enabled);
        }

        /// <summary>
        /// Pushes a new Challenges state for another page with the same dependencies and
        /// recalculation flag; because it is a push, going back returns to this instance.
        /// </summary>
        private void Show(LobbyState lobbyState)
        {
            this.isRecursing = true;

            Challenges challenges = new Challenges(SoundPlayer, player, versus, settings, scoreboardService, platformOverlay, lobbyState, this.HostController, this.shouldRecalculateChallenges);
            NavigateTo(challenges, GameStateChangeType.Push);
        }

        /// <summary>
        /// The quests page is a single ChallengesSlot at position 0, so the selection at the end
        /// only works while SelectedIndex is 0.
        /// </summary>
        private void CreateSlotsForQuests()
        {
            this.ClearCurrentSlots();

            this.Slots.Add(new ChallengesSlot(this.HostController, player, player.Challenges, Slots.Count, this.soundPlayer));
            this.Slots[this.SelectedIndex].IsSelected = true;
        }

        /// <summary>
        /// Builds the leaderboard page. Each AddScoreboards call adds at most one slot, and the
        /// Infinipuzzle ids below share one slot instead of one slot each.
        /// </summary>
        private void CreateSlotsForLeaderboards()
        {
            this.ClearCurrentSlots();

            this.AddScoreboards(ScoreboardId.OverallXp);
            this.AddScoreboards(ScoreboardId.Quests);
            this.AddScoreboards(ScoreboardId.Marathon);
            this.AddScoreboards(ScoreboardId.Heartbeat);

            // When the setting is on, only the plain Infinipuzzle board is shown; otherwise a
            // single slot covers the base board and its eleven modifier variants.
            if (settings.GameServiceSettings.HideInfinipuzzleModifierLeaderboards)
            {
                this.AddScoreboards(ScoreboardId.Infinipuzzle);
            }
            else
            {
                ScoreboardId[] scoreboardIds = new[]
                    {
                        ScoreboardId.Infinipuzzle,
                        ScoreboardId.InfinipuzzleShotBlockers,
                        ScoreboardId.InfinipuzzleFloatingBlockers,
                        ScoreboardId.InfinipuzzleWildcards,
                        ScoreboardId.InfinipuzzleRepeatedColorLock,
                        ScoreboardId.InfinipuzzleSprouts,
                        ScoreboardId.InfinipuzzleStaggeredBlockLock,
                        ScoreboardId.InfinipuzzleRowShift,
                        ScoreboardId.InfinipuzzleDoubleShot,
                        ScoreboardId.InfinipuzzleColumnFlip,
                        ScoreboardId.InfinipuzzleSecondShotPassThrough,
                        ScoreboardId.InfinipuzzleNoRepeatedColumns3
                    };

                this.AddScoreboards(scoreboardIds);
            }

            // No scoreboard is added when no scoreboard types are configured, so an empty list
            // leaves nothing to select.
            if (this.Slots.Count <= this.SelectedIndex)
            {
                return;
            }

            // The setter is not used here because the index does not change, so the selected flag
            // and the score fetch for the first board are applied directly.
            this.Slots[this.SelectedIndex].IsSelected = true;

            Scoreboard scoreboard = this.Slots[this.selectedIndex] as Scoreboard;
            if (scoreboard != null)
            {
                scoreboard.FetchScores();
            }
        }

        /// <summary>
        /// Builds the stats page. Each slot receives Slots.Count as its position, so the position
        /// passed in always matches the slot's index in the list.
        /// </summary>
        private void CreateSlotsForStats()
        {
            this.ClearCurrentSlots();

            // The overall slot shows a hint until the player has played anything at all; the hint
            // argument is TugOfWar.
            this.Slots.Add(new StatsSlot(StringId.OverallStats, this.HostController, this.player, this.player.Challenges, Slots.Count, StatGroups.OverallStats)
                {
                    HiddenString = this.player.Stats.HasPlayed() ? StringId.Null : StringId.StatsInfoVersusRaceBeforePlaying,
                    HiddenStringArg = StringId.TugOfWar
                });
            this.Slots.Add(new EarnedMedalsSlot(this.HostController, this.player, this.player.Challenges, Slots.Count, this.soundPlayer));

            this.Slots.Add(new StatsSlot(StringId.PuzzleRaceStats, this.HostController, this.player, this.player.Challenges, Slots.Count, StatGroups.PuzzleRaceStats)
                {
                    HiddenString = this.player.Stats.HasPlayed(ModeType.PuzzleRace) ? StringId.Null : StringId.StatsInfoGeneralBeforePlaying,
                    HiddenStringArg = StringId.PuzzleRace
                });
            // Battle stats count as played if either Freeplay or Elimination has been played.
            this.Slots.Add(new StatsSlot(StringId.BattleStats, this.HostController, this.player, this.player.Challenges, Slots.Count, StatGroups.BattleStats)
                {
                    HiddenString = (this.player.Stats.HasPlayed(ModeType.Freeplay) || this.player.Stats.HasPlayed(ModeType.Elimination)) ? StringId.Null : StringId.StatsInfoGeneralBeforePlaying,
                    HiddenStringArg = StringId.Battle
                });
            this.Slots.Add(new StatsSlot(StringId.TugOfWarStats, this.HostController, this.player, this.player.Challenges, Slots.Count, StatGroups.TugOfWarStats)
                {
                    HiddenString = this.player.Stats.HasPlayed(ModeType.TugOfWar) ? StringId.Null : StringId.StatsInfoGeneralBeforePlaying,
                    HiddenStringArg = StringId.TugOfWar
                });
            this.Slots.Add(new StatsSlot(StringId.MarathonStats, this.HostController, this.player, this.player.Challenges, Slots.Count, StatGroups.MarathonStats)
                {
                    HiddenString = this.player.Stats.HasPlayed(ModeType.Marathon) ? StringId.Null : StringId.StatsInfoGeneralBeforePlaying,
                    HiddenStringArg = StringId.Marathon
                });
            this.Slots.Add(new StatsSlot(StringId.HeartbeatStats, this.HostController, this.player, this.player.Challenges, Slots.Count, StatGroups.HeartbeatStats)
                {
                    HiddenString = this.player.Stats.HasPlayed(ModeType.Heartbeat) ? StringId.Null : StringId.StatsInfoGeneralBeforePlaying,
                    HiddenStringArg = StringId.Heartbeat
                });
            this.Slots.Add(new StatsSlot(StringId.InfinipuzzleStats, this.HostController, this.player, this.player.Challenges, Slots.Count, StatGroups.InfinipuzzleStats)
                {
                    HiddenString = this.player.Stats.HasPlayed(ModeType.InfinitePuzzle) ? StringId.Null : StringId.StatsInfoGeneralBeforePlaying,
                    HiddenStringArg = StringId.Infinipuzzle
                });

            // The story overview slot sets no HiddenStringArg, unlike the other hidden hints.
            this.Slots.Add(new StatsSlot(StringId.OverallStoryStats, this.HostController, this.player, this.player.Challenges, Slots.Count, StatGroups.StoryGeneralStats)
            {
                        HiddenString = this.player.Stats.HasPlayed(ModeType.StandardStoryPuzzle) ? StringId.Null : StringId.StatsInfoStoryBeforePlaying
                });

            // This array and the next three are parallel and are read with the same index i; they
            // must keep the same length (twelve) and the same world order, since the loop runs
            // over worldStringIds.Length.
            StringId[] worldStringIds =
                {
                    StringId.World1Stats,
                    StringId.World2Stats,
                    StringId.World3Stats,
                    StringId.World4Stats,
                    StringId.World5Stats,
                    StringId.World6Stats,
                    StringId.World7Stats,
                    StringId.World8Stats,
                    StringId.World9Stats,
                    StringId.World10Stats,
                    StringId.World11Stats,
                    StringId.World12Stats,
                };

            StringId[] subTitleStringIds =
                {
                    StringId.World1SubTitle,
                    StringId.ConfigurationModifierTogglingBlockers,
                    StringId.ConfigurationModifierWildcards,
                    StringId.ConfigurationModifierRepeatedColorLock,
                    StringId.ConfigurationModifierSprouts,
                    StringId.ConfigurationModifierStaggeredBlockLock,
                    StringId.ConfigurationModifierRowShift,
                    StringId.ConfigurationModifierDoubleShot,
                    StringId.ConfigurationModifierColumnFlip,
                    StringId.ConfigurationModifierSecondShotPassThrough,
                    StringId.ConfigurationModifierNoRepeatedColumns3,
                    StringId.World12SubTitle,
                };

            StatValuePair[][] statGroups =
                {
                    StatGroups.StoryWorld1Stats,
                    StatGroups.StoryWorld2Stats,
                    StatGroups.StoryWorld3Stats,
                    StatGroups.StoryWorld4Stats,
                    StatGroups.StoryWorld5Stats,
                    StatGroups.StoryWorld6Stats,
                    StatGroups.StoryWorld7Stats,
                    StatGroups.StoryWorld8Stats,
                    StatGroups.StoryWorld9Stats,
                    StatGroups.StoryWorld10Stats,
                    StatGroups.StoryWorld11Stats,
                    StatGroups.StoryWorld12Stats
                };

            // The story world numbers passed to HasPlayedStory are 1-based, while the array index
            // is 0-based.
            bool[] hasPlayed =
                {
                    this.player.Stats.HasPlayedStory(1),
                    this.player.Stats.HasPlayedStory(2),
                    this.player.Stats.HasPlayedStory(3),
                    this.player.Stats.HasPlayedStory(4),
                    this.player.Stats.HasPlayedStory(5),
                    this.player.Stats.HasPlayedStory(6),
                    this.player.Stats.HasPlayedStory(7),
                    this.player.Stats.HasPlayedStory(8),
                    this.player.Stats.HasPlayedStory(9),
                    this.player.Stats.HasPlayedStory(0xA),
                    this.player.Stats.HasPlayedStory(0xB),
                    this.player.Stats.HasPlayedStory(0xC),
                };

            for (int i = 0; i < worldStringIds.Length; ++i)
            {
                // The world number shown in the hint is 1-based, so i = 0 gives world 1 and i = 11
                // gives world 12.
                int worldIndex = i + 1;
                this.Slots.Add(new StatsSlot(worldStringIds[i], this.HostController, this.player, this.player.Challenges, Slots.Count, statGroups[i])
                {
                    HiddenString = hasPlayed[i] ? StringId.Null : StringId.StatsInfoStoryWorldBeforePlaying,
                    HiddenStringArg = worldIndex,
                    Subtitle = hasPlayed[i] ? subTitleStringIds[i] : StringId.Null
                });
            }

            this.Slots[this.SelectedIndex].IsSelected = true;
        }

        /// <summary>
        /// Marks each old slot to hide before dropping it from the list, so slots already on screen
        /// are told to go away when the page is rebuilt.
        /// </summary>
        private void ClearCurrentSlots()
        {
            for (int i = 0; i < this.Slots.Count; ++i)
            {
                this.Slots[i].ShouldHide = true;
            }

            this.Slots.Clear();
        }

        private void AddScoreboards(ScoreboardId scoreboardId)
        {
            this.AddScoreboards(new[] { scoreboardId });
        }

        private void AddScoreboards(ScoreboardId[] scoreboardIds)
        {
            // With no scoreboard types configured, nothing is added; this is how the leaderboard
            // page can end up with no slots.
            if (settings.GameServiceSettings.ScoreboardTypesToDisplay == null || settings.GameServiceSettings.ScoreboardTypesToDisplay.Length == 0)
            {
                return;
            }

            // The title and modifier come from the first id and the first display type only; for
            // the Infinipuzzle group the whole group takes the base board's title.
            StringId title = Scoreboard.ScoreboardIdToTitle(scoreboardIds[0], settings.GameServiceSettings.ScoreboardTypesToDisplay[0]);
            StringId modifier = Scoreboard.ScoreboardIdAndModifierToSubtitle(scoreboardIds[0]);

            // The subtitle defaults to StatValue; only OverallXp (RankStat) and Quests (QuestStat)
            // use a different one, chosen by the first id.
            StringId subtitle = StringId.StatValue;
            switch (scoreboardIds[0])
            {
                case ScoreboardId.OverallXp:
                    subtitle = StringId.RankStat;
                    break;

                case ScoreboardId.Quests:
                    subtitle = StringId.QuestStat;
                    break;
            }

            // The full id array and all display types go to a single Scoreboard, which then covers
            // every id in the group from one slot.
            this.Slots.Add(new Scoreboard(this.scoreboardService, title, scoreboardIds, settings.GameServiceSettings.ScoreboardTypesToDisplay, this.platformOverlay, this.HostController, this.player, this.player.Challenges, Slots.Count, subtitle, this.settings, this.soundPlayer)
                {
                    ModifierName = modifier
                });
        }
    }
}
