/*
 * Supplies the folder at ToolProvider's app data path as the AppFolder root, opening it once and
 * caching it statically.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using nbiz.provider;

namespace prilalix.Common
{
    public class AppLocalFolder : AppFolder
    {
        private static StorageFolder _userLocalFolder;
        public override async Task<StorageFolder> GetRootFolderAsync()
        {
            if (_userLocalFolder == null)
            {
                var user = ToolProvider.GetAppDataPath();
                // Later calls return this cached folder without re-reading the path.
                _userLocalFolder = await StorageFolder.GetFolderFromPathAsync(user);
            }
            return _userLocalFolder;
        }
    }
}
