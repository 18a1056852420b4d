// Files and folders the code opens from the install folder (paths relative to the app's output folder).
// kind: 'f' a file that must exist, 'd' a folder that must exist and hold something.
static class InstallPaths
{
    public static readonly (string path, char kind, string site)[] All =
    {
    };
}
