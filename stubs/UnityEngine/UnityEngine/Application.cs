// Stand-in for UnityEngine.Application (Unity engine): data folders, opening a URL, the log, quitting.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>Raised by Quit; the host ends its frame loop on it.</summary>
        public static event Action quitting;

        public static event LogCallback logMessageReceived;

        public delegate void LogCallback( string condition, string stackTrace, LogType type );

        public static string persistentDataPath
        {
            get { return Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), "Tumblestone" ); }
        }

        public static string temporaryCachePath
        {
            get { return Path.Combine( Path.GetTempPath(), "Tumblestone" ); }
        }

        /// <summary>The player has no browser: it prints the address it would open.</summary>
        public static void OpenURL( string url )
        {
            Console.WriteLine( "[open URL] " + url );
        }

        internal static void OnLogMessageReceived( string condition, string stackTrace, LogType type )
        {
            var handler = logMessageReceived;
            if( handler != null )
            {
                handler( condition, stackTrace, type );
            }
        }

        public static void Quit()
        {
            var handler = quitting;
            if( handler != null )
            {
                handler();
            }
        }
    }
}
