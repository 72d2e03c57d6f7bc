/*
 * Runs a full-screen leaderboard. Entering it clears an input delay and asks the scoreboard for
 * fresh scores. Each update keeps the paused match ticking and counts the delay down. Input is
 * either a close action, which pops this state, or is handed to the scoreboard. Its music,
 * foreground, background and platform values are read live from the versus object, the player
 * profile and the host controller rather than stored, so they follow any changes made to those
 * objects while the screen is open.
 */
namespace Bellalin.Common.Models.Games.States
{
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.PlatformServices;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sounds;
    using Bellalin.Common.Models.Stats;

    public class ArcadeLeaderboard : GameStateBase
    {
        private IVersus versus;
        private IPlayerProfile profile;

        private IController hostController;

        /// <summary>
        /// Seconds left before input is accepted again. OnUpdate subtracts elapsed time while it is
        /// positive, and OnInput ignores every action until it reaches zero or below.
        /// </summary>
        private float delayOnInput = 0f;

        private IScoreboard scoreboard;

        private ISoundPlayer soundPlayer;

        public ArcadeLeaderboard(IVersus versus, IPlayerProfile profile, IController hostController, IScoreboard scoreboard, ISoundPlayer soundPlayer)
            : base(GameStateType.ArcadeLeaderboard)
        {
            this.versus = versus;
            this.profile = profile;
            this.hostController = hostController;
            this.scoreboard = scoreboard;
            this.soundPlayer = soundPlayer;
        }

        public override Music? Music { get { return Sounds.Music.Default; } }

        public IScoreboard Scoreboard
        {
            get
            {
                return this.scoreboard;
            }
        }

        public override bool BringAvatarToForeground
        {
            get
            {
                return true;
            }
        }

        public override bool IsOverlay
        {
            get
            {
                return false;
            }
        }

        public override bool IsGui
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
                return this.versus.CurrentForeground;
            }
        }

        public override BackgroundType? BackgroundType
        {
            get
            {
                // The profile's character index is cast straight to AvatarType, so the background
                // follows the character chosen in the profile.
                return AvatarTypeExtensions.GetBackgroundForAvatar((AvatarType)this.profile.CharacterIndex);
            }
        }

        public bool IsMultiplayer
        {
            get
            {
                return false;
            }
        }

        public PlatformServicesType PlatformServiceType
        {
            get
            {
                return this.profile.PlatformServicesType;
            }
        }

        public PlatformType PlatformType
        {
            get
            {
                return this.hostController.PlatformInputType;
            }
        }

        public override void Enter(IGameState previousGameState)
        {
            // Clears the input delay and fetches fresh scores each time the screen is entered; the
            // cast requires the concrete Scoreboard type. There is no scoreboard when no scoreboard
            // types are configured.
            this.delayOnInput = 0;
            ((Stats.Scoreboard)this.scoreboard)?.FetchScores();

            base.Enter(previousGameState);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            // A match, when one exists, is advanced only through its paused update, so it keeps
            // ticking behind the leaderboard without normal play resuming.
            if (this.versus.Match != null)
            {
                this.versus.Match.UpdateWhenPaused(elapsedTime);
            }

            if (this.delayOnInput > 0)
            {
                this.delayOnInput -= elapsedTime;
            }
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (this.delayOnInput > 0)
            {
                return false;
            }

            // Close is tested before the scoreboard sees the action, so the scoreboard can never
            // consume it. The pop goes through NavigateUsing with the versus object and a 0.25
            // value, and the cancel sound plays immediately.
            if (inputType.Matches(ActionType.CloseMenu))
            {
                this.NavigateUsing(new GameStateChangeRequest(GameStateType.None, GameStateChangeType.Pop), this.versus, 0.25f);
                this.soundPlayer.Play(SoundEffect.CancelOption);
                return true;
            }

            // The scoreboard may be null; then any action other than close goes unhandled and
            // false is returned.
            if (this.scoreboard != null && this.scoreboard.OnInput(inputType))
            {
                return true;
            }

            return false;
        }
    }
}
