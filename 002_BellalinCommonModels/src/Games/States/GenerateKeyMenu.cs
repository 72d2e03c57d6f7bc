/*
 * Menu state of type GiveSteamKeyTitleMenu that exposes the player's network id, platform services
 * type and controller platform to whatever presents it, and reacts to just two inputs. Selecting
 * an option only sets FireConfetti, and closing the menu navigates back to the base default
 * target. OnUpdate does nothing, so the state changes only through OnInput.
 */
using System;

using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public class GenerateKeyMenu : GameStateBase
    {
        /// <summary>
        /// The profile and host controller are read on every access of PlayerId,
        /// PlatformServiceType and PlatformType, so those properties reflect the current values of
        /// the underlying objects.
        /// </summary>
        private IPlayerProfile profile;
        private IController hostController;
        /// <summary>
        /// Both are fixed at construction: isOverlay drives IsOverlay and Music, and foregroundType
        /// is returned as is, null included.
        /// </summary>
        private ForegroundType? foregroundType;
        private bool isOverlay;
        //---------------------------------------------------------------

        public GenerateKeyMenu(
            ISoundPlayer soundPlayer,
            IPlayerProfile profile,
            IController hostController,
            ForegroundType? foregroundType,
            bool isOverlay)
            : base(GameStateType.GiveSteamKeyTitleMenu)
        {
            this.profile = profile;
            this.hostController = hostController;
            this.foregroundType = foregroundType;
            this.isOverlay = isOverlay;
        }

        //---------------------------------------------------------------

        #region Properties

        public override Music? Music
        {
            get
            {
                // Returns null when the menu is shown as an overlay and Music.Title otherwise; the
                // cast makes both branches of the conditional the nullable type.
                return this.IsOverlay ? null : (Music?)Sounds.Music.Title;
            }
        }

        //---------------------------------------------------------------

        public override bool IsOverlay
        {
            get { return this.isOverlay; }
        }

        //---------------------------------------------------------------

        public override bool IsGui
        {
            get { return true; }
        }

        //---------------------------------------------------------------

        public override ForegroundType? ForegroundType
        {
            get { return this.foregroundType; }
        }

        //---------------------------------------------------------------

        public UInt64 PlayerId
        {
            get { return this.profile.PlayerId.NetworkId; }
        }

        //---------------------------------------------------------------

        public PlatformServicesType PlatformServiceType
        {
            get { return this.profile.PlatformServicesType; }
        }

        //---------------------------------------------------------------

        public PlatformType PlatformType
        {
            get { return this.hostController.PlatformInputType; }
        }

        //---------------------------------------------------------------

        public bool FireConfetti
        { 
            // SelectOption sets this to true and nothing in this class clears it, so it stays true
            // until outside code resets it.
            get; set; 
        }

        #endregion

        //---------------------------------------------------------------

        public override void Enter(IGameState previousGameState)
        {
            // Only the base reset of IsComplete happens on entry.
            base.Enter(previousGameState);
        }

        //---------------------------------------------------------------

        public override void OnUpdate(ref Single elapsedTime)
        {
        }
        //---------------------------------------------------------------

        public override Boolean OnInput(IController controller, ActionType inputType)
        {
            // SelectOption is checked first, so if an input matches both actions, only this branch
            // runs.
            if (inputType.Matches(ActionType.SelectOption))
            {
                this.FireConfetti = true;
                return true;
            }
            
            if (inputType.Matches(ActionType.CloseMenu))
            {
                // Uses the base DefaultBackTarget, which this class does not override, so
                // StatePopped carries GameStateType.None.
                NavigateBack();
                return true;
            }

            // Every other action is left unhandled by this menu.
            return false;
        }
    }
}
