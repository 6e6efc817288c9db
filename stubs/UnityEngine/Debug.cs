// Stand-in for the Unity engine (UnityEngine.Debug): console logging (errors to stderr) that also raises Application.logMessageReceived.
using System;

namespace UnityEngine {
    public static class Debug {
        [ThreadStatic]
        static bool s_InHandler;

        // The game runs as a release player (no development build).
        public static bool isDebugBuild { get { return false; } }

        public static void Log(object message) {
            Write(LogType.Log, ToText(message), "");
        }

        public static void LogWarning(object message) {
            Write(LogType.Warning, ToText(message), "");
        }

        public static void LogError(object message) {
            Write(LogType.Error, ToText(message), new System.Diagnostics.StackTrace(1, true).ToString());
        }

        public static void LogException(Exception exception) {
            LogException(exception, null);
        }

        internal static void LogException(Exception exception, Object context) {
            if (exception == null) return;
            string text = exception.GetType().Name + ": " + exception.Message;
            Write(LogType.Exception, text, exception.StackTrace ?? "");
        }

        static string ToText(object message) {
            return message == null ? "Null" : message.ToString();
        }

        // The log is not the screen: all of it goes to standard error, as a player's log goes to its log file.
        static void Write(LogType type, string text, string stackTrace) {
            switch (type) {
                case LogType.Log:
                    Console.Error.WriteLine(text);
                    break;
                case LogType.Warning:
                    Console.Error.WriteLine("Warning: " + text);
                    break;
                case LogType.Exception:
                    Console.Error.WriteLine(text + Environment.NewLine + stackTrace);
                    break;
                default:
                    Console.Error.WriteLine("Error: " + text);
                    break;
            }
            if (s_InHandler) return;
            s_InHandler = true;
            try {
                Application.RaiseLog(text, stackTrace, type);
            } catch (Exception e) {
                Console.Error.WriteLine("Exception in a log handler: " + e);
            } finally {
                s_InHandler = false;
            }
        }
    }
}
