// Stand-in for the Unity player (the engine's host program): starts the player, reads typed lines
// (left right up down a b x y start back, "pN <button>" for pad N, "wait N" seconds, quit) and
// prints the screen as text after each.
using System;
using System.IO;

namespace UnityPlayer
{
    public static class Program
    {
        public const float FrameTime = 1f / 60f;

        public static int Main( string[] args )
        {
            return Run( Console.In );
        }

        public static int Run( TextReader input )
        {
            using( var player = new Player() )
            {
                Console.Write( player.Screen() );
                string line;
                while( !player.HasQuit && ( line = input.ReadLine() ) != null && line.Trim() != "quit" )
                {
                    if( line.Trim().Length == 0 )
                    {
                        continue;
                    }

                    if( !player.Enter( line ) )
                    {
                        Console.WriteLine( "? left right up down a b x y start back | p1..p4 <button> | wait N | quit" );
                    }
                    else if( !player.HasQuit )
                    {
                        Console.Write( player.Screen() );
                    }
                }
            }

            Console.WriteLine( "[quit]" );
            return 0;
        }
    }
}
