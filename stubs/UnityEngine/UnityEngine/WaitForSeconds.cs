// Stand-in for UnityEngine.WaitForSeconds (Unity engine): a coroutine yields it to pause that long.
namespace UnityEngine
{
    public sealed class WaitForSeconds : YieldInstruction
    {
        public WaitForSeconds( float seconds )
        {
            this.Seconds = seconds;
        }

        internal float Seconds { get; private set; }
    }
}
