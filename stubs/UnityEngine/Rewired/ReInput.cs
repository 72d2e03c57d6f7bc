// Stand-in for Rewired.ReInput (Rewired input system): the entry point to the input players.
namespace Rewired
{
    public static class ReInput
    {
        private static readonly PlayerHelper playerHelper = new PlayerHelper();

        public static PlayerHelper players
        {
            get { return playerHelper; }
        }
    }
}
