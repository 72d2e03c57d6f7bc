// Stand-in for UnityEngine.Debug (Unity engine): an exception a script throws is logged, and the
// player goes on with the next script, as the engine does.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogException( Exception exception )
        {
            var condition = exception.GetType().Name + ": " + exception.Message;
            Console.WriteLine( "[exception] " + condition );
            Application.OnLogMessageReceived( condition, exception.StackTrace, LogType.Exception );
        }
    }
}
