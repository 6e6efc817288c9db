// Stand-in for the Swift framework (Swift.LogManager, LogLevel, ILogAppend): leveled logging forwarded to bound appenders.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Swift
{
    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error,
    }

    /// <summary>A log destination; LogManager hands it the formatted messages.</summary>
    public interface ILogAppend
    {
        void LogDebug(object log);
        void LogInfo(object log);
        void LogWarning(object log);
        void LogError(object log);
        void LogException(Exception log);
    }

    /// <summary>
    /// Formats messages (string.Format with args, invariant culture) and passes those at or above
    /// LogLevel to every bound appender, or to standard error while none is bound. Exceptions are
    /// logged at Error level.
    /// </summary>
    public class LogManager
    {
        static readonly LogManager instance = new LogManager();

        readonly List<ILogAppend> appends = new List<ILogAppend>();

        public static LogManager Instance { get { return instance; } }

        public LogLevel LogLevel { get; set; }

        public void BindAppend(ILogAppend append)
        {
            if (append != null && !appends.Contains(append))
                appends.Add(append);
        }

        public void Debug(string format, params object[] args)
        {
            Write(LogLevel.Debug, format, args);
        }

        public void Info(string format, params object[] args)
        {
            Write(LogLevel.Info, format, args);
        }

        public void Warning(string format, params object[] args)
        {
            Write(LogLevel.Warning, format, args);
        }

        public void Error(string format, params object[] args)
        {
            Write(LogLevel.Error, format, args);
        }

        public void Exception(Exception e)
        {
            if (LogLevel.Error < LogLevel)
                return;
            if (appends.Count == 0)
            {
                Console.Error.WriteLine("[Error] " + e);
                return;
            }
            foreach (ILogAppend append in appends.ToArray())
                append.LogException(e);
        }

        void Write(LogLevel level, string format, object[] args)
        {
            if (level < LogLevel)
                return;
            string message = Format(format, args);
            if (appends.Count == 0)
            {
                Console.Error.WriteLine("[" + level + "] " + message);
                return;
            }
            foreach (ILogAppend append in appends.ToArray())
            {
                switch (level)
                {
                    case LogLevel.Debug: append.LogDebug(message); break;
                    case LogLevel.Info: append.LogInfo(message); break;
                    case LogLevel.Warning: append.LogWarning(message); break;
                    default: append.LogError(message); break;
                }
            }
        }

        // Without args the text is taken as it is (it may hold braces); a format that does not fit
        // its args is written with the args appended.
        static string Format(string format, object[] args)
        {
            if (format == null)
                format = string.Empty;
            if (args == null || args.Length == 0)
                return format;
            try
            {
                return string.Format(CultureInfo.InvariantCulture, format, args);
            }
            catch (FormatException)
            {
                return format + " " + string.Join(", ", args);
            }
        }
    }
}
