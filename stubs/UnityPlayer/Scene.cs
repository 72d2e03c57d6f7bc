// Stand-in for the Unity player's scene loop: the objects of the scene, their scripts' Start before
// the first Update, then Update and coroutines every frame, OnApplicationQuit at the end.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityPlayer
{
    public sealed class Scene
    {
        private readonly List<GameObject> roots = new List<GameObject>();
        private readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        public T Load<T>( string name ) where T : MonoBehaviour, new()
        {
            var gameObject = new GameObject( name );
            this.roots.Add( gameObject );
            return gameObject.AddComponent<T>();
        }

        public void Add( GameObject gameObject )
        {
            this.roots.Add( gameObject );
        }

        public void Remove( GameObject gameObject )
        {
            this.roots.Remove( gameObject );
            UnityEngine.Object.Destroy( gameObject );
        }

        /// <summary>Runs frames for that many seconds (one at least), each followed by afterFrame, until quitting.</summary>
        public void Run( float seconds, Action afterFrame, Func<bool> quitting )
        {
            var frames = Math.Max( 1, (int)Math.Round( seconds / Program.FrameTime ) );
            for( var frame = 0; frame < frames && !quitting(); frame++ )
            {
                // Time.deltaTime is always exactly one frame time here, unlike Unity, where it is
                // the measured duration of the last frame.
                Time.deltaTime = Program.FrameTime;
                foreach( var behaviour in this.Behaviours() )
                {
                    if( this.started.Add( behaviour ) )
                    {
                        try
                        {
                            behaviour.Invoke( "Start" );
                        }
                        catch( Exception e )
                        {
                            UnityEngine.Debug.LogException( e );
                        }
                    }
                }

                foreach( var behaviour in this.Behaviours() )
                {
                    behaviour.RunFrame( Program.FrameTime );
                }

                afterFrame();
            }
        }

        public void Quit()
        {
            foreach( var behaviour in this.Behaviours() )
            {
                behaviour.Invoke( "OnApplicationQuit" );
            }
        }

        private List<MonoBehaviour> Behaviours()
        {
            var behaviours = new List<MonoBehaviour>();
            foreach( var root in this.roots.ToArray() )
            {
                Collect( root.transform, behaviours );
            }

            return behaviours;
        }

        private static void Collect( Transform transform, List<MonoBehaviour> behaviours )
        {
            if( !transform.gameObject.activeSelf )
            {
                return;
            }

            foreach( var component in transform.gameObject.Components )
            {
                var behaviour = component as MonoBehaviour;
                if( behaviour != null && behaviour.enabled )
                {
                    behaviours.Add( behaviour );
                }
            }

            for( var i = 0; i < transform.childCount; i++ )
            {
                Collect( transform.GetChild( i ), behaviours );
            }
        }
    }
}
