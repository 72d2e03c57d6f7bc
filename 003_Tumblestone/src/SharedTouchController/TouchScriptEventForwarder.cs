using Bellalin.Common.Models.Input;
using System.CodeDom;
using TouchScript;

namespace SharedTouchController
{
    /// <summary>
    /// Converts TouchScript events into game touch args taken from a fixed ring of 30 reused
    /// objects, so no allocation happens per event.
    /// </summary>
    public class TouchScriptEventForwarder : TumbleTouchEventForwarder
    {
        int poolIndex;
        TumbleTouchEventArgs[] tumbleTouchEventArgsPool;

        public TouchScriptEventForwarder()
        {
            TumbleTouchEventForwarder.Instance = this;
            this.poolIndex = 0;
            this.tumbleTouchEventArgsPool = new TumbleTouchEventArgs[30];
            for (int i = 0; i < this.tumbleTouchEventArgsPool.Length; ++i )
            {
                this.tumbleTouchEventArgsPool[i] = new TumbleTouchEventArgs();
            }
            TouchManager.Instance.TouchesBegan += EnvokeTouchesBegan;
            TouchManager.Instance.TouchesCancelled += EnvokeTouchesCancelled;
            TouchManager.Instance.TouchesEnded += EnvokeTouchesEnded;
            TouchManager.Instance.TouchesMoved += EnvokeTouchesMoved;
        }

        /// <summary>
        /// A returned object is overwritten 30 conversions later; receivers must not keep it. For
        /// example, the 31st event reuses slot 0.
        /// </summary>
        private TumbleTouchEventArgs ConvertTouchEventArgs(TouchEventArgs e)
        {
            TumbleTouchEventArgs ttea = this.tumbleTouchEventArgsPool[this.poolIndex];
            this.poolIndex ++;
            if (this.poolIndex >= this.tumbleTouchEventArgsPool.Length)
            {
                this.poolIndex = 0;
            }
            // NumberOfTouches keeps the full count, but at most TouchPositions.Length positions
            // are copied. Entries beyond the current count can keep values from earlier use.
            ttea.NumberOfTouches = e.Touches.Count;
            int nextIndex = 0;
            foreach (var touch in e.Touches)
            {
                ttea.TouchPositions[nextIndex] = new Bellalin.Common.Models.Utilities.Vector2(touch.Position.x, touch.Position.y);
                ttea.TouchIds[nextIndex] = touch.Id;
                nextIndex ++ ;
                if (nextIndex >= ttea.TouchPositions.Length)
                {
                    break;
                }
            }
            return ttea;
        }

        private void EnvokeTouchesBegan(object sender, TouchEventArgs e)
        {
            OnTouchesBegan(sender, ConvertTouchEventArgs(e));
        }

        private void EnvokeTouchesCancelled(object sender, TouchEventArgs e)
        {
            OnTouchesCancelled(sender, ConvertTouchEventArgs(e));
        }

        private void EnvokeTouchesEnded(object sender, TouchEventArgs e)
        {
            OnTouchesEnded(sender, ConvertTouchEventArgs(e));
        }

        private void EnvokeTouchesMoved(object sender, TouchEventArgs e)
        {
            OnTouchesMoved(sender, ConvertTouchEventArgs(e));
        }
    }
}
