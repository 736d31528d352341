// Stand-in for Unity's Debug log: lines go to PlayerLoop.Log and standard error (engine not available here).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { PlayerLoop.AddLog(Str(message)); }
        public static void LogWarning(object message) { PlayerLoop.AddLog("warning: " + Str(message)); }
        public static void LogError(object message) { PlayerLoop.AddLog("error: " + Str(message)); }
        public static void LogException(Exception exception) { PlayerLoop.LogException(exception); }

        static string Str(object message) { return message == null ? "Null" : message.ToString(); }
    }
}
