// Stand-in for Unity's Debug log, with the ServerLog and ServerLogError calls that the game's own
// build of the engine offers. Lines are kept for the host's dump and for tests.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        internal static readonly List<string> lines = new List<string>();

        public static IList<string> Lines
        {
            get { return lines; }
        }

        public static void Log(object message)
        {
            lines.Add("[Log] " + message);
        }

        public static void LogError(object message)
        {
            lines.Add("[Error] " + message);
        }

        public static void ServerLog(object message)
        {
            lines.Add("[ServerLog] " + message);
        }

        public static void ServerLogError(object message)
        {
            lines.Add("[ServerLogError] " + message);
        }
    }
}
