// Stand-in for TouchScript.ITouch (TouchScript): one finger on the screen.
using UnityEngine;

namespace TouchScript
{
    public interface ITouch
    {
        int Id { get; }

        Vector2 Position { get; }
    }
}
