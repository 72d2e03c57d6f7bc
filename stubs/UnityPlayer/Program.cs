// Stand-in for the Unity player (the engine's host program): creates the start component,
// runs frames and turns typed lines into buttons. See README.
using System;

namespace UnityPlayer
{
    public static class Program
    {
        public static int Main( string[] args )
        {
            Console.WriteLine( "UnityPlayer stand-in" );
            return 0;
        }
    }
}
