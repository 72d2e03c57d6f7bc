using System;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Brings the platform's touches to the game: the platform's forwarder registers itself as
    /// Instance and raises these events as fingers begin, move, end or are cancelled.
    /// </summary>
    public abstract class TumbleTouchEventForwarder
    {
        public static TumbleTouchEventForwarder Instance { get; protected set; }

        public event EventHandler<TumbleTouchEventArgs> TouchesBegan;

        public event EventHandler<TumbleTouchEventArgs> TouchesMoved;

        public event EventHandler<TumbleTouchEventArgs> TouchesEnded;

        public event EventHandler<TumbleTouchEventArgs> TouchesCancelled;

        protected void OnTouchesBegan(object sender, TumbleTouchEventArgs e)
        {
            Raise(this.TouchesBegan, sender, e);
        }

        protected void OnTouchesMoved(object sender, TumbleTouchEventArgs e)
        {
            Raise(this.TouchesMoved, sender, e);
        }

        protected void OnTouchesEnded(object sender, TumbleTouchEventArgs e)
        {
            Raise(this.TouchesEnded, sender, e);
        }

        protected void OnTouchesCancelled(object sender, TumbleTouchEventArgs e)
        {
            Raise(this.TouchesCancelled, sender, e);
        }

        private static void Raise(EventHandler<TumbleTouchEventArgs> handler, object sender, TumbleTouchEventArgs e)
        {
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
