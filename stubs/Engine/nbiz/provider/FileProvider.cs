// Stands in for the messaging engine's FileProvider (the maker's native component, which can't be
// had). Plain file-system helpers.
using System;
using System.IO;

namespace nbiz.provider
{
    public static class FileProvider
    {
        public static bool IsFileExist(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }

        public static bool IsDirectoryExist(string path)
        {
            return !string.IsNullOrEmpty(path) && Directory.Exists(path);
        }

        /// <summary>Creates the folder and any missing parents; true when it exists afterwards.</summary>
        public static bool CreateDirectoryEx(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        /// <summary>Writes the text (UTF-8) to the file, creating its folder; true on success.</summary>
        public static bool WriteTextToFile(string path, string text)
        {
            if (string.IsNullOrEmpty(path)) return false;
            try
            {
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(path, text ?? string.Empty);
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }
    }
}
