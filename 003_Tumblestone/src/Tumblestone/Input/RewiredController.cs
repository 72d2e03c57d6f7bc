using Bellalin.Common.Models.Input;
using Rewired;

namespace Tumblestone.Input
{
    /// <summary>
    /// A local controller read through one Rewired player: buttons by name, the directions, triggers
    /// and bumpers as axes whose negative side is the first input of each pair.
    /// </summary>
    public class RewiredController : LocalController
    {
        private readonly PlatformType platformInputType;
        private readonly Player player;

        public RewiredController( ControllerId id, PlatformType platformInputType, Player player )
            : base( id )
        {
            this.platformInputType = platformInputType;
            this.player = player;
        }

        public override PlatformType PlatformInputType
        {
            get { return platformInputType; }
        }

        protected override float GetAxisRaw( InputType inputType )
        {
            switch( inputType )
            {
                case InputType.LeftArrow:
                    return player.GetAxisRaw( "Horizontal" );
                case InputType.UpArrow:
                    return -player.GetAxisRaw( "Vertical" );
                case InputType.LeftTrigger:
                    return player.GetAxisRaw( "Triggers" );
                case InputType.LeftBumper:
                    return player.GetAxisRaw( "Bumpers" );
                default:
                    return 0f;
            }
        }

        protected override bool GetButtonDown( InputType inputType )
        {
            switch( inputType )
            {
                case InputType.StartButton:
                    return player.GetButtonDown( "Start" );
                case InputType.BackButton:
                    return player.GetButtonDown( "Back" );
                case InputType.AButton:
                    return player.GetButtonDown( "A" );
                case InputType.BButton:
                    return player.GetButtonDown( "B" );
                case InputType.XButton:
                    return player.GetButtonDown( "X" );
                case InputType.YButton:
                    return player.GetButtonDown( "Y" );
                case InputType.JumpToTitleCheatCode:
                    return player.GetButtonDown( "JumpToTitle" );
                default:
                    return false;
            }
        }

        /// <summary>
        /// A keyboard is there while its player has one; a pad while its player has a joystick.
        /// </summary>
        protected override bool GetControllerConnected()
        {
            return Id.IsGamepad() ? player.controllers.joystickCount > 0 : player.controllers.hasKeyboard;
        }
    }
}
