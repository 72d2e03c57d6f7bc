// Stand-in for TouchScript.ITouchManager (TouchScript): raises an event as touches begin, move, end or are cancelled.
using System;
using UnityEngine;

namespace TouchScript
{
    public interface ITouchManager
    {
        event EventHandler<TouchEventArgs> TouchesBegan;

        event EventHandler<TouchEventArgs> TouchesMoved;

        event EventHandler<TouchEventArgs> TouchesEnded;

        event EventHandler<TouchEventArgs> TouchesCancelled;

        /// <summary>The host's screen: a finger goes down; returns its id.</summary>
        int BeginTouch( Vector2 position );

        void MoveTouch( int id, Vector2 position );

        void EndTouch( int id );

        void CancelTouch( int id );
    }
}
