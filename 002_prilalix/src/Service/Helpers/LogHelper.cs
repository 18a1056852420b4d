/*
 * Gives format-string logging for each of seven log levels by routing through one shared
 * dictionary to the matching LogProvider method. Each public method passes its own level to Log,
 * which formats the text and calls the delegate stored for that level.
 */
using System;
using System.Collections.Generic;
using System.Text;
using nbiz.provider;
using prilalix.Common.Utilities;

namespace prilalix.Service.Helpers
{
    public static class LogHelper
    {
        /// <summary>
        /// Maps each level to its provider sink. All seven levels used by the wrappers below have
        /// an entry here, so adding a wrapper needs a matching entry.
        /// </summary>
        static Dictionary<LogLevel, Action<string>> dict_logs = new Dictionary<LogLevel, Action<string>>()
        {
            {LogLevel.kApp, LogProvider.LogApp},
            {LogLevel.kAss, LogProvider.LogAss},
            {LogLevel.kErr, LogProvider.LogErr},
            {LogLevel.kInt, LogProvider.LogInt},
            {LogLevel.kKer, LogProvider.LogKer},
            {LogLevel.kPro, LogProvider.LogPro},
            {LogLevel.kWar, LogProvider.LogWar},
        };
        /// <summary>
        /// Formats with composite formatting before dispatch; for example, LogApp("load {0}", 3)
        /// sends "load 3" to LogProvider.LogApp. A format that refers to more arguments than are
        /// given throws in AppendFormat.
        /// </summary>
        private static void Log(LogLevel level, string format, params object[] args)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(format, args);
            // TryGetValue here is a one-argument extension whose result is called directly.
            var action = dict_logs.TryGetValue(level);
            action(sb.ToString());
        }

        public static void LogApp(string format, params object[] args)
        {
            Log(LogLevel.kApp, format, args);
        }
        public static void LogAss(string format, params object[] args)
        {
            Log(LogLevel.kAss, format, args);
        }
        public static void LogErr(string format, params object[] args)
        {
            Log(LogLevel.kErr, format, args);
        }
        public static void LogInt(string format, params object[] args)
        {
            Log(LogLevel.kInt, format, args);
        }
        public static void LogKer(string format, params object[] args)
        {
            Log(LogLevel.kKer, format, args);
        }
        public static void LogPro(string format, params object[] args)
        {
            Log(LogLevel.kPro, format, args);
        }
        public static void LogWar(string format, params object[] args)
        {
            Log(LogLevel.kWar, format, args);
        }
    }
}
