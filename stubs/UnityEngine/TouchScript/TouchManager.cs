// Stand-in for TouchScript.TouchManager (TouchScript): keeps the touches the host's screen reports
// and raises TouchScript's events for them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TouchScript
{
    public sealed class TouchManager : ITouchManager
    {
        private static readonly TouchManager instance = new TouchManager();

        private readonly Dictionary<int, Touch> touches = new Dictionary<int, Touch>();
        private int nextId;

        public static ITouchManager Instance
        {
            get { return instance; }
        }

        public event EventHandler<TouchEventArgs> TouchesBegan;

        public event EventHandler<TouchEventArgs> TouchesMoved;

        public event EventHandler<TouchEventArgs> TouchesEnded;

        public event EventHandler<TouchEventArgs> TouchesCancelled;

        public int BeginTouch( Vector2 position )
        {
            var touch = new Touch( this.nextId++, position );
            this.touches.Add( touch.Id, touch );
            Raise( this.TouchesBegan, touch );
            return touch.Id;
        }

        public void MoveTouch( int id, Vector2 position )
        {
            var touch = this.touches[id];
            touch.Position = position;
            Raise( this.TouchesMoved, touch );
        }

        public void EndTouch( int id )
        {
            var touch = this.touches[id];
            this.touches.Remove( id );
            Raise( this.TouchesEnded, touch );
        }

        public void CancelTouch( int id )
        {
            var touch = this.touches[id];
            this.touches.Remove( id );
            Raise( this.TouchesCancelled, touch );
        }

        private void Raise( EventHandler<TouchEventArgs> handler, Touch touch )
        {
            if( handler != null )
            {
                // Each event carries one touch and is raised at once, while TouchScript gathers a
                // frame's touches and raises each event once per frame.
                handler( this, new TouchEventArgs( new List<ITouch> { touch } ) );
            }
        }

        private sealed class Touch : ITouch
        {
            public Touch( int id, Vector2 position )
            {
                this.Id = id;
                this.Position = position;
            }

            public int Id { get; private set; }

            public Vector2 Position { get; set; }
        }
    }
}
