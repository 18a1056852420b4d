/*
 * Lists the two application folders a caller can pick between: the install folder at zero and the
 * local folder at one.
 */
using Windows.Storage;

namespace prilalix.Common
{
    public enum ApplicationFodler
    {
        InstallFolder,
        LocalFolder
    }
}
