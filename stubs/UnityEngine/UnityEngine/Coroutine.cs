// Stand-in for UnityEngine.Coroutine (Unity engine): an iterator resumed once a frame, or after a WaitForSeconds.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        private readonly IEnumerator routine;
        private float waitLeft;

        internal Coroutine( IEnumerator routine )
        {
            this.routine = routine;
        }

        /// <summary>Resumes the routine when its wait is over; false once it has finished.</summary>
        internal bool Step( float deltaTime )
        {
            if( this.waitLeft > 0f )
            {
                this.waitLeft -= deltaTime;
                if( this.waitLeft > 0f )
                {
                    return true;
                }
            }

            if( !this.routine.MoveNext() )
            {
                return false;
            }

            var wait = this.routine.Current as WaitForSeconds;
            this.waitLeft = wait != null ? wait.Seconds : 0f;
            return true;
        }
    }
}
