/*
 * Supplies a per-user subfolder of the app data path as the AppFolder root, naming it by
 * ToolProvider's MD5 of the current uid and reopening it whenever the uid differs from the cached
 * one.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using nbiz.provider;

namespace prilalix.Common
{
    public class CurrentUserLocalDataFolder : AppFolder
    {
        private static StorageFolder _userLocalFolder;
        private static string _currentUid = null;

        public override async Task<StorageFolder> GetRootFolderAsync()
        {
            var user = ToolProvider.GetAppDataPath();
            var uid = PrilalixCoreProvider.GetUid();
            // Path and uid are read on every call so a uid change is noticed, e.g. switching from
            // uid A to B replaces the cached A folder.
            if (_userLocalFolder == null || _currentUid != uid)
            {
                var appDataFolder = await StorageFolder.GetFolderFromPathAsync(user);
                var uidMD5 = ToolProvider.GetMD5(uid);
                _userLocalFolder = await appDataFolder.GetFolderAsync(uidMD5);
                // Set only after the folder opens, so a failed open keeps the old pair and the
                // next call retries.
                _currentUid = uid;
            }
            return _userLocalFolder;
        }
    }
}
