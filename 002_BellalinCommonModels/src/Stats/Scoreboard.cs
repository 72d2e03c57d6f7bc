/*
 * Drives one leaderboard slot in the lobby: a row of scoreboard tabs, a cycle of scoreboard types,
 * and a page of six rows with a selection. FetchScores asks the service for the selected tab and
 * type, and cancels the previous result when a different one comes back. Both the State getter and
 * Update watch the result's state and recompute the selection on each change, placing it on the
 * local player's row. OnInput switches types and tabs, refetching and retitling. It also moves the
 * selection within the visible window or opens the selected player's profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tracing;


namespace Bellalin.Common.Models.Stats
{
    public class Scoreboard : LobbySlotBase, IScoreboard
    {
        /// <summary>
        /// Rows shown per page; used both as the fetch size and as the width of the selection
        /// window.
        /// </summary>
        private readonly static int PageSize = 6;
        /// <summary>
        /// Returned by Scores while no result is held, so callers get an empty list instead of
        /// null; this one list is shared by every Scoreboard.
        /// </summary>
        private readonly static List<IScore> EmptyScores = new List<IScore>();

        private readonly IScoreboardService service;
        private readonly IPlatformOverlay platformOverlay;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;

        private IScoreboardGetResult currentResult;
        /// <summary>
        /// Last state seen on currentResult; a difference from the live state triggers
        /// CalculateSelectedScore.
        /// </summary>
        private ScoreboardResultState previousState;
        private ScoreboardType[] supportedScoreboard;
        private ScoreboardId[] scoreboardIds;
        /// <summary>
        /// Index into scoreboardIds, that is the selected tab, not a ScoreboardId value.
        /// </summary>
        private int selectedScoreboardId = 0;
        /// <summary>
        /// Index into supportedScoreboard, advanced by the Change input and wrapped.
        /// </summary>
        private int selectedScoreboardType;
        /// <summary>
        /// First row of the selection window; up and down wrap within minimumItem to minimumItem +
        /// PageSize - 1.
        /// </summary>
        private int minimumItem;

        public Scoreboard(IScoreboardService service,
            StringId modeName,
            ScoreboardId[] scoreboardIds,
            ScoreboardType[] supportedTypes,
            IPlatformOverlay platformOverlay,
            IController controller,
            IPlayerProfile player,
            IChallengeMaker challenges,
            int slot,
            StringId statValue,
            ISettings settings,
            ISoundPlayer soundPlayer)
            : this(service, modeName, scoreboardIds, supportedTypes, platformOverlay, controller, player, challenges, slot, settings, soundPlayer)
        {
            // The chained constructor sets ScoreValue to StatValue first; this overrides it with
            // the caller's label.
            this.ScoreValue = statValue;
        }

        /// <summary>
        /// supportedTypes must hold at least one type, since Subtitle reads SelectedScoreboardType
        /// at index 0 before the constructor returns.
        /// </summary>
        public Scoreboard(IScoreboardService service,
            StringId modeName,
            ScoreboardId[] scoreboardIds,
            ScoreboardType[] supportedTypes,
            IPlatformOverlay platformOverlay,
            IController controller,
            IPlayerProfile player,
            IChallengeMaker challenges,
            int slot,
            ISettings settings,
            ISoundPlayer soundPlayer)
            : base(LobbySlotType.Leaderboard, modeName, player, controller, challenges, 0)
        {
            this.service = service;
            this.settings = settings;
            this.platformOverlay = platformOverlay;

            this.CurrentMode = modeName;
            this.scoreboardIds = scoreboardIds;
            this.supportedScoreboard = supportedTypes;
            this.Slot = slot;
            this.previousState = ScoreboardResultState.Pending;
            this.Subtitle = SelectedScoreboardType.ToStringId();
            this.ScoreValue = StringId.StatValue;
            this.soundPlayer = soundPlayer;
        }
        public StringId CurrentMode { get; set; }

        public ScoreboardType SelectedScoreboardType { get { return supportedScoreboard[selectedScoreboardType]; } }

        public List<IScore> Scores
        {
            get
            {
                if(currentResult == null) return EmptyScores;
                else return currentResult.Scores;
            }
        }

        /// <summary>
        /// Reading State has a side effect: if the result's state changed since the last read, the
        /// selection and viewport are recalculated before the state is returned. With no result it
        /// reports Pending.
        /// </summary>
        public ScoreboardResultState State 
        {
            get
            {
                if (currentResult != null)
                {
                    var result = currentResult.ScoreboardResultState;
                    if (result != previousState)
                    {
                        previousState = result;
                        CalculateSelectedScore();
                    }
                    return result;
                }
                else
                {
                    return ScoreboardResultState.Pending;
                }
            }
        }

        public StringId ScoreValue { get; private set; }
        public int SelectedScoreIndex { get; set; }
        public int ViewportOffset { get; private set; }
        public StringId ModifierName { get; set; }

        /// <summary>
        /// Entering from the left selects the first tab and entering from the right selects the
        /// last; no fetch happens here.
        /// </summary>
        public bool SelectedFromLeft
        {
            set 
            { 
                if (value)
                {
                    selectedScoreboardId = 0;
                }
                else
                {
                    selectedScoreboardId = scoreboardIds.Length - 1;
                }
            }
        }

        public ScoreboardId SelectedScoreboardId { get { return scoreboardIds[selectedScoreboardId]; } }

        public int SelectedScoreboardIndex { get { return selectedScoreboardId; } }

        public int NumberOfScoreboards { get { return scoreboardIds.Length; } }

        public bool SupportsLeaderboard
        {
            get
            {
                // Only an Unlocked entitlement counts; any other availability hides the
                // leaderboard.
                return Profile.Entitlement.CanViewLeaderboards == FeatureAvailability.Unlocked;
            }
        }

        /// <summary>
        /// scoreboardType is not used; every id without its own case, including all Infinipuzzle
        /// modifier variants, gets the Infinipuzzle title.
        /// </summary>
        public static StringId ScoreboardIdToTitle(ScoreboardId scoreboardId, ScoreboardType scoreboardType)
        {
            switch (scoreboardId)
            {
                case ScoreboardId.Heartbeat: return StringId.Heartbeat;
                case ScoreboardId.Marathon: return StringId.Marathon;
                case ScoreboardId.OverallXp: return StringId.Overall;
                case ScoreboardId.Quests: return StringId.CompletedQuests;
                default:
                    return StringId.Infinipuzzle;
            }
        }

        /// <summary>
        /// Plain modes have no subtitle, modifier variants map to their modifier name, and any
        /// other id throws ArgumentException.
        /// </summary>
        public static StringId ScoreboardIdAndModifierToSubtitle(ScoreboardId scoreboardId)
        {
            switch (scoreboardId)
            {
                case ScoreboardId.Heartbeat:
                case ScoreboardId.Infinipuzzle:
                case ScoreboardId.Marathon:
                case ScoreboardId.OverallXp:
                case ScoreboardId.Quests:
                    return StringId.Null;
                case ScoreboardId.InfinipuzzleWildcards:
                    return StringId.ConfigurationModifierWildcards;
                case ScoreboardId.InfinipuzzleShotBlockers:
                    return StringId.ConfigurationModifierShotBlockers;
                case ScoreboardId.InfinipuzzleFloatingBlockers:
                    return StringId.ConfigurationModifierTogglingBlockers;
                case ScoreboardId.InfinipuzzleDoubleShot:
                    return StringId.ConfigurationModifierDoubleShot;
                case ScoreboardId.InfinipuzzleRepeatedColorLock:
                    return StringId.ConfigurationModifierRepeatedColorLock;
                case ScoreboardId.InfinipuzzleSprouts:
                    return StringId.ConfigurationModifierSprouts;
                case ScoreboardId.InfinipuzzleStaggeredBlockLock:
                    return StringId.ConfigurationModifierStaggeredBlockLock;
                case ScoreboardId.InfinipuzzleColumnFlip:
                    return StringId.ConfigurationModifierColumnFlip;
                case ScoreboardId.InfinipuzzleSecondShotPassThrough:
                    return StringId.ConfigurationModifierSecondShotPassThrough;
                case ScoreboardId.InfinipuzzleNoRepeatedColumns3:
                    return StringId.ConfigurationModifierNoRepeatedColumns3;
                case ScoreboardId.InfinipuzzleRowShift:
                    return StringId.ConfigurationModifierRowShift;
            }
            throw new ArgumentException("No StringId found for given scoreboard: " + scoreboardId);
        }

        /// <summary>
        /// Cancels and drops the current result.
        /// </summary>
        public void Dispose()
        {
            RemoveScoreboardResults();
        }

        public void FetchScores()
        {
            if (service != null)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Scoreboard, "Fetching scores for: {0}-{1}", SelectedScoreboardId, SelectedScoreboardType);
                // The service may return the same cached object; the old result is cancelled only
                // when it differs, since cancelling the same object would cancel the one just
                // received.
                var result = service.FetchScores(SelectedScoreboardId, SelectedScoreboardType, PageSize, Profile);
                if (this.currentResult != result)
                {
                    this.RemoveScoreboardResults();
                }
                this.currentResult = result;
                // Reading State after currentResult is set may already recalculate;
                // CalculateSelectedScore is called anyway so a result that is already Success
                // still gets its selection placed.
                this.previousState = this.State;
                CalculateSelectedScore();
            }
        }

        public void OpenSelectedProfile()
        {
            // -1 means no row is selected, so nothing opens.
            if (this.SelectedScoreIndex >= 0)
            {
                var score = this.Scores[this.SelectedScoreIndex];
                platformOverlay.ShowProfileUX(Controller, null, score.PlayerProfile);
            }
        }

        public override bool OnInput(ActionType input)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Scoreboard, "Input being processed: {0}", input);

            bool shouldHandle = false;

            if (input.Matches(ActionType.Change))
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Scoreboard, "On changing scoreboards section started");
                // Cycles through the supported types and wraps, e.g. with two types 0, 1, 0; the
                // window is reset to the top before the refetch.
                this.selectedScoreboardType = (this.selectedScoreboardType + 1) % this.supportedScoreboard.Length;
                this.minimumItem = 0;
                this.ViewportOffset = 0;
                FetchScores();
                this.IsTitleDirty = true;
                this.Title = ScoreboardIdToTitle(this.SelectedScoreboardId, this.SelectedScoreboardType);
                this.Subtitle = this.SelectedScoreboardType.ToStringId();

                soundPlayer.Play(SoundEffect.ChangePlayerDown);
                Trace.Log(TraceLevel.Info, TraceComponent.Scoreboard, "On changing scoreboards section ended");
            }

            bool tabDidChange = false;
            if (input.Matches(ActionType.MenuLeft))
            {
                // Tabs don't wrap: left at the first tab or right at the last plays no sound and
                // leaves tabDidChange false.
                if (this.selectedScoreboardId != 0)
                {
                    soundPlayer.Play(SoundEffect.MenuUp);
                    this.selectedScoreboardId--;
                    tabDidChange = true;
                }
            }
            else if (input.Matches(ActionType.MenuRight))
            {
                if (this.selectedScoreboardId != this.scoreboardIds.Length - 1)
                {
                    soundPlayer.Play(SoundEffect.SelectOption);
                    this.selectedScoreboardId++;
                    tabDidChange = true;
                }
            }

            // A tab change refetches and updates the title and modifier name; the type-based
            // subtitle is kept.
            if (tabDidChange)
            {
                shouldHandle = true;
                FetchScores();
                this.IsTitleDirty = true;
                this.Title = ScoreboardIdToTitle(this.SelectedScoreboardId, this.SelectedScoreboardType);
                this.ModifierName = ScoreboardIdAndModifierToSubtitle(this.SelectedScoreboardId);
            }

            // Row navigation needs at least one score and remote profile viewing to be allowed;
            // otherwise these inputs fall through unhandled here.
            if (Scores.Count > 0 && settings.GameServiceSettings.AllowRemotePlayerProfileViewing)
            {
                if (input.Matches(ActionType.MenuDown))
                {
                    this.SelectedScoreIndex = this.SelectedScoreIndex + 1;

                    // Moving down past the window's last row or the list's end wraps to the
                    // window's first row, e.g. minimumItem 4: index 9 becomes 10, 10 - 4 = 6 >= 6,
                    // so it returns to 4.
                    if ((this.SelectedScoreIndex - this.minimumItem) >= PageSize || this.SelectedScoreIndex >= Scores.Count)
                    {
                        this.SelectedScoreIndex = this.minimumItem;
                    }
                    soundPlayer.Play(SoundEffect.MenuUp);

                    shouldHandle = true;
                }
                else if (input.Matches(ActionType.PageDown |
                    ActionType.PageEnd))
                {
                    // Jumps to the window's last row, clamped to the last score and never below
                    // minimumItem, e.g. minimumItem 0 with 4 scores gives min(3, 5) = 3.
                    this.SelectedScoreIndex = Math.Max(this.minimumItem, 
                        Math.Min(Scores.Count - 1, this.minimumItem + PageSize - 1));
                    soundPlayer.Play(SoundEffect.MenuUp);
                    shouldHandle = true;
                }
                else if (input.Matches(ActionType.MenuUp))
                {
                    this.SelectedScoreIndex = this.SelectedScoreIndex - 1;

                    // Moving above the window's first row wraps to its last row, clamped as for
                    // PageDown; starting from -1 also lands here.
                    if (this.SelectedScoreIndex < this.minimumItem)
                    {
                        this.SelectedScoreIndex = Math.Max(this.minimumItem, 
                            Math.Min(Scores.Count - 1, this.minimumItem + PageSize - 1));
                    }
                    soundPlayer.Play(SoundEffect.MenuUp);

                    shouldHandle = true;
                }
                else if (input.Matches(ActionType.PageUp |
                    ActionType.PageHome))
                {
                    this.SelectedScoreIndex = this.minimumItem;
                    soundPlayer.Play(SoundEffect.MenuUp);
                    shouldHandle = true;
                }
                else if (input.Matches(ActionType.SelectOption))
                {
                    OpenSelectedProfile();
                    soundPlayer.Play(SoundEffect.SelectOption);
                    shouldHandle = true;
                }
            }

            Trace.Log(TraceLevel.Info, TraceComponent.Scoreboard, "OnInput returning {0}", shouldHandle);
            return shouldHandle;
        }

        public override void Update(float elapsedTime)
        {
            // Polls the result each frame so the selection is recalculated whenever the result's
            // state changes.
            base.Update(elapsedTime);

            if (currentResult != null && currentResult.ScoreboardResultState != previousState)
            {
                previousState = currentResult.ScoreboardResultState;
                CalculateSelectedScore();
            }
        }

        private void RemoveScoreboardResults()
        {
            if (currentResult != null)
            {
                // TryCancel is asked to stop the request, then the reference is dropped so Scores
                // falls back to EmptyScores.
                currentResult.TryCancel();
                currentResult = null;
            }
        }

        private void CalculateSelectedScore()
        {
            // Without a successful result there is nothing to select, so the selection is -1 and
            // the window resets to the top.
            if (currentResult == null || currentResult.ScoreboardResultState != ScoreboardResultState.Success)
            {
                this.SelectedScoreIndex = -1;
                this.ViewportOffset = 0;
                this.minimumItem = 0;
                return;
            }

            bool playerFound = false;
            this.ViewportOffset = 0;
            this.minimumItem = 0;

            for (int i = 0; i < currentResult.Scores.Count; i++)
            {
                var score = currentResult.Scores[i];

                // Only the first row whose profile matches the local player counts; rows without a
                // profile are skipped.
                if (score.PlayerProfile != null && score.PlayerProfile.PlayerId == this.Profile.PlayerId)
                {
                    // On the Global board a player found beyond the first page is not selected;
                    // other types allow any position.
                    if (i >= PageSize && currentResult.ScoreboardType == ScoreboardType.Global)
                    {
                        break;
                    }

                    playerFound = true;
                    this.SelectedScoreIndex = i;

                    // Past the first page the viewport starts three rows above the player, e.g.
                    // index 8 gives ViewportOffset and minimumItem 5, so the window covers rows 5
                    // to 10.
                    if (this.SelectedScoreIndex >= PageSize)
                    {
                        this.ViewportOffset = this.SelectedScoreIndex - 3;
                        this.minimumItem =  this.ViewportOffset;
                    }

                    break;
                }
            }

            // No matching row, or a Global match beyond page one, leaves nothing selected and the
            // window at the top.
            if (playerFound == false)
            {
                this.SelectedScoreIndex = -1;
                this.ViewportOffset = 0;
                this.minimumItem = 0;
            }
        }
    }
}
