// Stand-in for the Unity engine's Debug and LogType: messages go to the console and to the
// Application.logMessageReceived/logMessageReceivedThreaded callbacks.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static partial class Debug
    {
        [ThreadStatic] static bool _inCallback;

        public static void Log(object message) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogFormat(string format, params object[] args) => Write(LogType.Log, string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => Write(LogType.Error, string.Format(format, args));
        public static void LogException(Exception exception)
            => Emit(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
        /// <summary>
        /// Draws nothing in this stub, while Unity draws the line in the Scene view for the given
        /// duration.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }

        static void Write(LogType type, object message)
        {
            string trace = type == LogType.Log ? "" : Environment.StackTrace;
            Emit(type, message is Exception ex ? ex.ToString() : message?.ToString() ?? "Null", trace);
        }

        static readonly object _lock = new object();

        static void Emit(LogType type, string condition, string stackTrace)
        {
            if (EngineSettings.LogToConsole)
                lock (_lock)
                {
                    var w = type == LogType.Log ? Console.Out : Console.Error;
                    w.WriteLine("[" + type + "] " + condition + (type == LogType.Exception ? "\n" + stackTrace : ""));
                }
            if (_inCallback) return;
            _inCallback = true;
            try
            {
                Application.RaiseLog(condition, stackTrace, type);
            }
            finally { _inCallback = false; }
        }
    }
}
