// Stands in for the messaging engine's LogProvider (the maker's native component, which can't be
// had). Appends each line, with time and level, to the engine log in the data folder
// (ToolProvider.GetLogFilePath) and to the debug output; a log grown past its limit has StatProvider
// ask the app to send it.
using System;
using System.Diagnostics;
using System.IO;

namespace nbiz.provider
{
    public static class LogProvider
    {
        private static readonly object sync_ = new object();

        public static void LogApp(string text) { Write("APP", text); }
        public static void LogAss(string text) { Write("ASS", text); }
        public static void LogErr(string text) { Write("ERR", text); }
        public static void LogInt(string text) { Write("INT", text); }
        public static void LogKer(string text) { Write("KER", text); }
        public static void LogPro(string text) { Write("PRO", text); }
        public static void LogWar(string text) { Write("WAR", text); }

        private static void Write(string level, string text)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level, text);
            Debug.WriteLine(line);
            try
            {
                lock (sync_)
                    File.AppendAllText(ToolProvider.GetAppDataPath() + ToolProvider.GetLogFilePath(), line + Environment.NewLine);
            }
            catch (IOException)
            {
                // A log line that can't be written is dropped; logging never fails the caller.
            }
            catch (UnauthorizedAccessException)
            {
            }
            StatProvider.CheckLogSize();
        }
    }
}
