/*
 * Holds three shared AppFolder objects that the static constructor creates before the class is
 * first used.
 */
using Windows.Storage;

namespace prilalix.Common {
    public class StoreFolderAccess {
        public static AppFolder LocalUserFolder;
        public static AppFolder AppLocalDataFolder;
        public static AppFolder PackageInstalledFolder;

        /// <summary>
        /// Runs once per process; the fields stay public and writable, so other code can still
        /// replace them.
        /// </summary>
        static StoreFolderAccess() {
            LocalUserFolder = new CurrentUserLocalDataFolder();            
            AppLocalDataFolder = new AppLocalFolder();
            PackageInstalledFolder = new AppInstalledFolder();
        }
    }
}
