/*
 * Gives the app's local data and install folder locations from the Windows storage and package
 * APIs, and rewrites path strings by swapping separators or removing the install-path prefix
 * constant.
 */
namespace prilalix.Common.Utilities
{
    public static class FileUtilex
    {
        public static string GetAppDataPath()
        {
            return Windows.Storage.ApplicationData.Current.LocalFolder.Path;
        }

        public static string GetAppInstallPath()
        {
            // The trailing backslash lets callers append a relative file name directly, unlike
            // GetAppDataPath, which adds no separator.
            return Windows.ApplicationModel.Package.Current.InstalledLocation.Path + "\\";
        }

        public static Windows.Storage.StorageFolder GetAppInstallStorageFolder()
        {
            return Windows.ApplicationModel.Package.Current.InstalledLocation;
        }

        public static string ConvertBackslashToSlash(string str)
        {
            return str.Replace('\\', '/');
        }

        public static string ConvertSlashToBackslash(string str)
        {
            return str.Replace('/', '\\');
        }

        public static string RemoveMsAppx(string str)
        {
            // Only the first match of the prefix is removed, wherever it sits; a string without it
            // comes back unchanged.
            int index = str.IndexOf(prilalix.Data.Constant.kInstallPathPrefix);
            if (index != -1)
            {
                return str.Remove(index, prilalix.Data.Constant.kInstallPathPrefix.Length);
            }
            return str;
        }
    }
}
