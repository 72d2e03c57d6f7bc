/*
 * Runs an unattended demo loop that alternates between a randomly configured match and an empty
 * pause, timing each phase from the attract settings. Enter forces the robots-only speed-up to 1
 * and runs one zero-length update. The countdown starts at zero, so that first update starts a
 * match at once. While a match exists, each update advances it before the countdown is checked.
 * Any ready or menu input clears the match, restores the speed-up value captured at construction
 * and navigates back.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.States
{
    public class Attracting : GameStateBase
    {
        public Attracting(IVersus versus, ISettings settings)
            : base(GameStateType.Attracting)
        {
            this.versus = versus;
            this.settings = settings;
            // Captured once here so OnInput can restore it after Enter has overwritten it with 1.
            robotSpeedUp = this.settings.MatchSettings.RobotsOnlySpeedUp;
        }

        public override ForegroundType? ForegroundType
        {
            get { return versus.CurrentForeground; }
        }

        public bool IsPlaying
        {
            get { return null != versus.Match; }
        }

        public override void Enter(IGameState previousGameState)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Versus, "Entering Attracting");
            base.Enter(previousGameState);

            settings.MatchSettings.RobotsOnlySpeedUp = 1;
            float unscaledElapsedTime = 0;
            OnUpdate(ref unscaledElapsedTime);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            if (null != versus.Match)
            {
                versus.Match.Update(elapsedTime);
            }

            // When the countdown runs out with a match playing, the match is cleared and DelayTime
            // of emptiness begins; with no match, a new one starts and runs for MatchTime.
            timeTilNext -= elapsedTime;
            if (timeTilNext <= 0)
            {
                if (null != versus.Match)
                {
                    timeTilNext = settings.AttractSettings.DelayTime;
                    versus.ClearMatch();
                }
                else
                {
                    timeTilNext = settings.AttractSettings.MatchTime;
                    StartNewGame();
                }
            }

            // Hands zero back through the ref argument once the time has been applied to the match
            // and the countdown.
            elapsedTime = 0;
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (inputType.Matches(ActionType.SetReady | ActionType.MenuUp | ActionType.MenuDown | ActionType.CloseMenu))
            {
                versus.ClearMatch();
                settings.MatchSettings.RobotsOnlySpeedUp = robotSpeedUp;
                NavigateBack();
                return true;
            }

            return false;
        }

        private void StartNewGame()
        {
            // Draws from S + 2(M + 2) slots, S and M being the single- and multiplayer mode
            // counts. With S = 3 and M = 4 there are 15 slots. Slots 0 to 2 pick a single-player
            // mode. Slots 3 to 14 reduce modulo 6 to 0..5, each residue twice, and the clamp folds
            // 3, 4 and 5 onto index 3. The last multiplayer mode thus gets 6 of 15 draws and each
            // other multiplayer mode gets 2.
            var mode = RandomHelper.SharedRandom.Next(settings.SinglePlayerModes.Length +
                2 * (settings.MultiPlayerModes.Length + 2));
            if (mode < settings.SinglePlayerModes.Length)
            {
                mode = (int)settings.SinglePlayerModes[mode];
            }
            else
            {
                mode %= settings.MultiPlayerModes.Length + 2;
                mode = System.Math.Min(mode, settings.MultiPlayerModes.Length - 1);
                mode = (int)settings.MultiPlayerModes[mode];
            }

            // The chosen mode value is used directly as the index into MatchModesAvailable.
            settings.MatchModeSettings = settings.MatchModesAvailable[mode];
            var playerCount = settings.MatchPlayerSettings.MaxPlayers;
            versus.SessionManager.CreateLocalSession(NullController.Instance);
            versus.CreateMatch();
            var advanceCount = playerCount;
            foreach (IPlayer player in versus.Match.Players)
            {
                // Draws 0..7. A 0 removes the player while the count of remaining players is above
                // two. Otherwise 0 to 2 advance the player's type once and 3 to 7 advance it
                // twice.
                int count = RandomHelper.SharedRandom.Next(8);

                if (count == 0 && advanceCount > 2)
                {
                    player.RevertToNone(false);
                    advanceCount--;
                }
                else
                {
                    count = System.Math.Max(System.Math.Min(count - 1, 2), 1);
                    for (; count > 0; --count)
                    {
                        player.AdvanceToNextType();
                    }
                }
            }
            versus.Match.StartRound();
        }

        private float timeTilNext;
        private readonly IVersus versus;
        private readonly ISettings settings;
        private readonly int robotSpeedUp;
    }
}
