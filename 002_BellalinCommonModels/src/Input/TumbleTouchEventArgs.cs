using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// The touches on the screen at one touch event: the first NumberOfTouches entries of each
    /// array are this event's.
    /// </summary>
    public class TumbleTouchEventArgs : EventArgs
    {
        public TumbleTouchEventArgs()
        {
            this.TouchPositions = new Vector2[10];
            this.TouchIds = new int[10];
        }

        public int NumberOfTouches { get; set; }

        public Vector2[] TouchPositions { get; private set; }

        public int[] TouchIds { get; private set; }
    }
}
