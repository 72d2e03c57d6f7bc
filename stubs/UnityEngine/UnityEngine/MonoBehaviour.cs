// Stand-in for UnityEngine.MonoBehaviour (Unity engine): a script component whose Awake/Start/Update
// the host calls by name, with coroutines the host steps once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        private readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal bool IsAwake { get; set; }

        public Coroutine StartCoroutine( IEnumerator routine )
        {
            var coroutine = new Coroutine( routine );
            this.coroutines.Add( coroutine );
            coroutine.Step( 0f );
            return coroutine;
        }

        public void StopAllCoroutines()
        {
            this.coroutines.Clear();
        }

        /// <summary>Calls the engine message of that name (Awake, Start, Update, OnApplicationQuit ...) if the script has one.</summary>
        public void Invoke( string methodName )
        {
            var method = this.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null );
            if( method != null )
            {
                try
                {
                    method.Invoke( this, null );
                }
                catch( TargetInvocationException e )
                {
                    ExceptionDispatchInfo.Capture( e.InnerException ).Throw();
                }
            }
        }

        /// <summary>What the engine does each frame for a script: Update, then the coroutines; what they throw is logged.</summary>
        public void RunFrame( float deltaTime )
        {
            if( !this.enabled || !this.gameObject.activeInHierarchy )
            {
                return;
            }

            try
            {
                this.Invoke( "Update" );
                foreach( var coroutine in this.coroutines.ToArray() )
                {
                    if( !coroutine.Step( deltaTime ) )
                    {
                        this.coroutines.Remove( coroutine );
                    }
                }
            }
            catch( Exception e )
            {
                Debug.LogException( e );
            }
        }
    }
}
