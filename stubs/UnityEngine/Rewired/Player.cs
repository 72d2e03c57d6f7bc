// Stand-in for Rewired.Player (Rewired input system): one player's actions, read by name. The host
// sets each action's value for the frame (SetButton, SetAxis) where Rewired would read the devices.
using System.Collections.Generic;

namespace Rewired
{
    public sealed class Player
    {
        private readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();
        private readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        internal Player( int id )
        {
            this.id = id;
            this.controllers = new ControllerHelper();
        }

        public int id { get; private set; }

        public ControllerHelper controllers { get; private set; }

        public bool GetButtonDown( string actionName )
        {
            bool value;
            return this.buttons.TryGetValue( actionName, out value ) && value;
        }

        public float GetAxisRaw( string actionName )
        {
            float value;
            return this.axes.TryGetValue( actionName, out value ) ? value : 0f;
        }

        public void SetButton( string actionName, bool value )
        {
            this.buttons[actionName] = value;
        }

        public void SetAxis( string actionName, float value )
        {
            this.axes[actionName] = value;
        }

        /// <summary>Releases every button and centres every axis.</summary>
        public void ClearInput()
        {
            this.buttons.Clear();
            this.axes.Clear();
        }
    }
}
