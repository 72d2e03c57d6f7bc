/*
 * Decides which tutorial hint to show a player and shows it as a speech bubble on the message
 * queue. While no hint is up, Update accumulates idle time and picks the first unlearned action
 * whose wait has passed. The Has methods record on the player that an action was done and clear
 * the matching hint. The match-exactly-three note is raised by HasAttemptedToConnectFour instead
 * and is dismissed after five seconds. Once every action is recorded the state becomes Complete,
 * after which Update changes nothing.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Tweens;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Simulations 
{ 
    public class HelpManager
    {
        /// <summary>
        /// Idle seconds, counted in the None state, before each hint may appear; the marathon hint
        /// also needs marathon mode.
        /// </summary>
        private const float TimeTillHelpMove = 2f;
        private const float TimeTillHelpFire = 2f;
        private const float TimeTillHelpSnap = 15f;
        private const float TimeTillHelpRaiseMarathonGlass = 90f;
        /// <summary>
        /// How long the match-exactly-three note stays before Update dismisses it.
        /// </summary>
        private const float TimeToShowMatchExactlyThreeNote = 5f;

        private readonly ISoundPlayer soundPlayer;
        private readonly IPlayer player;
        private readonly SimulationMessageQueue messageQueue;
        /// <summary>
        /// Counts up while idle and down while the match-exactly-three note shows.
        /// </summary>
        private float helpTimer;
        private HelpState currentHelpState;
        private SpeechBubble speechBubble;
        private bool isWide;

        public HelpManager(ISoundPlayer soundPlayer, IPlayer player, SimulationMessageQueue messageQueue, bool isWide)
        {
            this.soundPlayer = soundPlayer;
            this.player = player;
            this.messageQueue = messageQueue;
            this.isWide = isWide;
        }

        public HelpState CurrentHelpState
        {
            get { return currentHelpState; }
            // Every change of state finishes the current bubble. A new bubble is shown for any
            // state except None and NoHelpNeeded, Complete included. Setting the same state again
            // does nothing.
            private set
            {
                if (currentHelpState != value)
                {
                    if (speechBubble != null)
                    {
                        speechBubble.IsFinished = true;
                        speechBubble = null;
                    }
                    currentHelpState = value;
                    if ((currentHelpState != HelpState.None) && (currentHelpState != HelpState.NoHelpNeeded))
                    {
                        speechBubble = new SpeechBubble
                            {
                                Name = SimulationMessageType.SpeechBubble
                            };
                        // The bubble text comes from the state's string id, and the bubble adapts
                        // to the controller type.
                        speechBubble.Argument = currentHelpState.ToStringId();
                        speechBubble.PlatformInputType = player.LocalController.PlatformInputType;
                        speechBubble.IsWide = isWide;
                        messageQueue.Show(speechBubble);
                    }
                }
            }
        }

        /// <summary>
        /// On touch controllers the move and snap hints are skipped.
        /// </summary>
        private bool IsTouch { get { return player.LocalController.PlatformInputType == PlatformType.Touch; } }

        public void HasMoved()
        {
            player.HasMoved = true;
            if (CurrentHelpState == HelpState.HowToMove)
                CurrentHelpState = HasShown(true, true, true, true, true) ? HelpState.Complete : HelpState.None;
        }

        public void HasFired()
        {
            player.HasFired = true;
            if (CurrentHelpState == HelpState.HowToFire)
                CurrentHelpState = HasShown(true, true, true, true, true) ? HelpState.Complete : HelpState.None;
        }

        public void HasSnapped()
        {
            player.HasSnapped = true;
            if (CurrentHelpState == HelpState.HowToSnap)
                CurrentHelpState = HasShown(true, true, true, true, true) ? HelpState.Complete : HelpState.None;
        }

        public void HasRaisedMarathonGlass()
        {
            player.HasRaisedMarathonGlass = true;
            if (CurrentHelpState == HelpState.HowToRaiseMarathonGlass)
                CurrentHelpState = HasShown(true, true, true, true, true) ? HelpState.Complete : HelpState.None;
        }

        public void HasAttemptedToConnectFour()
        {
            // Acts only until the note has been shown once.
            if (player.HasShownMatchExactlyThreeNote) return;
            // Players past 500 smashed blocks get the note marked as shown without seeing it.
            if (HasPlayedTooLongToUseMatchExactlyThreeHint())
            {
                player.HasShownMatchExactlyThreeNote = true;
                if (CurrentHelpState == HelpState.None)
                    CurrentHelpState = HasShown(true, true, true, true, true) ? HelpState.Complete : HelpState.None;
                return;
            }
            if (CurrentHelpState == HelpState.None)
            {
                CurrentHelpState = HelpState.MatchExactlyThree;
                // Replaces any idle time that had built up, so after the note the idle count
                // restarts at or slightly below zero.
                helpTimer = TimeToShowMatchExactlyThreeNote;
            }
        }

        public void Reset(bool isHuman)
        {
            helpTimer = 0;
            // A non-human player goes straight to Complete, so Update never raises hints for it.
            CurrentHelpState = isHuman ? HelpState.None : HelpState.Complete;
        }

        public void Update(float elapsedTime, MatchModeSettings matchModeSettings)
        {
            // NoHelpNeeded stops all processing here; Complete also falls through both branches
            // below.
            if (CurrentHelpState == HelpState.NoHelpNeeded) return;
            if (CurrentHelpState == HelpState.None)
            {
                helpTimer += elapsedTime;
                // Checked in order, so at most one hint starts per update. For example, with
                // nothing learned on a non-touch controller, 2.5 idle seconds raise HowToMove and
                // leave 0.5 on the timer.
                if ((helpTimer > TimeTillHelpMove) && !HasShown(true, false, false, false, false) && !IsTouch)
                {
                    helpTimer -= TimeTillHelpMove;
                    CurrentHelpState = HelpState.HowToMove;
                }
                else if ((helpTimer > TimeTillHelpFire) && !HasShown(false, true, false, false, false))
                {
                    helpTimer -= TimeTillHelpMove;
                    CurrentHelpState = HelpState.HowToFire;
                }
                else if ((helpTimer > TimeTillHelpSnap) && !HasShown(false, false, true, false, false) && !IsTouch)
                {
                    helpTimer -= TimeTillHelpSnap;
                    CurrentHelpState = HelpState.HowToSnap;
                }
                else if ((matchModeSettings.ModeType == ModeType.Marathon) && (helpTimer > TimeTillHelpRaiseMarathonGlass) && !HasShown(false, false, false, true, false))
                {
                    helpTimer -= TimeTillHelpRaiseMarathonGlass;
                    CurrentHelpState = HelpState.HowToRaiseMarathonGlass;
                }
            }
            else if (CurrentHelpState == HelpState.MatchExactlyThree)
            {
                helpTimer -= elapsedTime;
                if (helpTimer <= 0)
                {
                    player.HasShownMatchExactlyThreeNote = true;
                    CurrentHelpState = HasShown(true, true, true, true, true) ? HelpState.Complete : HelpState.None;
                }
            }
        }

        /// <summary>
        /// Each true argument names an action that must already be recorded on the player; false
        /// arguments are ignored, so all-true asks whether everything is done.
        /// </summary>
        private bool HasShown(bool howToMove, bool howToFire, bool howToSnap, bool howToRaiseMarathonGlass, bool matchExactlyThree)
        {
            if (howToMove && !player.HasMoved)
                return false;
            if (howToFire && !player.HasFired)
                return false;
            if (howToSnap && !player.HasSnapped)
                return false;
            if (howToRaiseMarathonGlass && !player.HasRaisedMarathonGlass)
                return false;
            if (matchExactlyThree && !player.HasShownMatchExactlyThreeNote)
            {
                // As a side effect, this sets a veteran player's note flag, so that flag no longer
                // blocks completion.
                if (HasPlayedTooLongToUseMatchExactlyThreeHint())
                {
                    player.HasShownMatchExactlyThreeNote = true;
                }
                else
                    return false;
            }
            return true;
        }

        private bool HasPlayedTooLongToUseMatchExactlyThreeHint()
        {
            // Reads the player's TotalBlocksSmashed stat; the limit is strictly above 500.
            return (player.Stats.Get(StatType.TotalBlocksSmashed) > 500);
        }
    }
}
