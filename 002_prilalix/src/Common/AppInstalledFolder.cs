/*
 * Supplies the package install location as the AppFolder root, looked up once and then reused.
 */
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Storage;
namespace prilalix.Common
{
    public class AppInstalledFolder : AppFolder
    {
        private static StorageFolder _appInstalledFolder;
        public override async Task<StorageFolder> GetRootFolderAsync()
        {
            if (_appInstalledFolder == null)
            {
                // The static field is shared by every instance, so the lookup runs only while it
                // is still null.
                _appInstalledFolder = await Task.Run(() => { return Package.Current.InstalledLocation; });
            }
            return _appInstalledFolder;
        }

    }
}
