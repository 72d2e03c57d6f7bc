// Stand-in for TouchScript.TouchEventArgs (TouchScript): the touches of one event.
using System;
using System.Collections.Generic;

namespace TouchScript
{
    public class TouchEventArgs : EventArgs
    {
        public TouchEventArgs( IList<ITouch> touches )
        {
            this.Touches = touches;
        }

        public IList<ITouch> Touches { get; private set; }
    }
}
