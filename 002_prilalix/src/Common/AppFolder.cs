/*
 * Resolves relative or absolute paths against a root storage folder that a subclass supplies, and
 * wraps Windows.Storage lookup, creation and deletion around that root. Lookups build a full path
 * with FormatFullPathAsync and turn any failure into null, so the existence checks and deletes
 * test for null rather than catch exceptions. Creation instead walks the path one segment at a
 * time from the root, and its errors reach the caller. SplitPath turns a path into non-empty
 * segments for both routes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;

namespace prilalix.Common
{
    /// <summary>
    /// Subclasses supply only GetRootFolderAsync, and every other member resolves its paths against
    /// that folder.
    /// </summary>
    public abstract class AppFolder
    {
        public async Task<bool> IsFileExistAsync(string relativeUri)
        {
            var file = await GetFileAsync(relativeUri);
            return file != null;
        }

        public async Task<bool> IsFolderExistAsync(string path)
        {
            var folder = await GetFolderAsync(path);
            return folder != null;
        }

        public async Task<StorageFile> GetFileAsync(string path)
        {
            try
            {
                var root = await GetRootFolderAsync();
                var fullPath = await FormatFullPathAsync(path);
                var file = await StorageFile.GetFileFromPathAsync(fullPath);
                return file;
            }
            catch (FileNotFoundException)
            {
                return null;
            }
            catch
            {
                // Any other failure, such as an invalid path or an access error, also yields null.
                return null;
            }
        }

        public async Task<IReadOnlyList<StorageFile>> GetFilesAsync(string path)
        {
            try
            {
                // If the folder is missing, GetFolderAsync returns null and the call on the next
                // line throws, which the catch below turns into null.
                var folder = await GetFolderAsync(path);
                var list = await folder.GetFilesAsync();
                return list;
            }
            catch
            {
                return null;
            }
        }

        public async Task<StorageFolder> GetFolderAsync(string path)
        {
            try
            {
                var root = await GetRootFolderAsync();
                var fullPath = await FormatFullPathAsync(path);
                var folder = await StorageFolder.GetFolderFromPathAsync(fullPath);
                return folder;
            }
            catch
            {
                return null;
            }
        }

        public async Task<StorageFile> CreateFileAsync(string path, CreationCollisionOption option = CreationCollisionOption.FailIfExists)
        {
            var root = await GetRootFolderAsync();
            // Strips the root prefix so that absolute paths under the root become relative; with
            // root C:\App, the path C:\App\a\b.txt becomes \a\b.txt, which splits into a and
            // b.txt.
            if (path.StartsWith(root.Path, StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(root.Path.Length);
            }
            var folders = SplitPath(path);
            StorageFolder curFolder = root;
            // Stops before the last segment, which is the file name, and each intermediate folder
            // must already exist because GetFolderAsync throws otherwise.
            for (int i = 0; i < folders.Count - 1; i++)
            {
                curFolder = await curFolder.GetFolderAsync(folders[i]);
            }

            // An empty path yields no segments, so Last throws InvalidOperationException.
            var file = await curFolder.CreateFileAsync(folders.Last(), option);
            return file;
        }

        public async Task<StorageFolder> CreateFolderAsync(string path, CreationCollisionOption option = CreationCollisionOption.OpenIfExists)
        {
            var root = await GetRootFolderAsync();
            if (path.StartsWith(root.Path, StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(root.Path.Length);
            }
            var folders = SplitPath(path);
            StorageFolder curFolder = root;
            // Every segment is treated as a folder, and with the default OpenIfExists existing
            // levels are reused while missing ones are created. An empty path returns the root
            // itself.
            for (int i = 0; i < folders.Count; i++)
            {
                curFolder = await curFolder.CreateFolderAsync(folders[i], option);
            }
            return curFolder;
        }

        /// <summary>
        /// A missing or inaccessible file is skipped without error because GetFileAsync returns
        /// null.
        /// </summary>
        public async Task DeleteFileAsync(string path)
        {
            var file = await GetFileAsync(path);
            if (file != null)
                await file.DeleteAsync();
        }

        public async Task DeleteFolderAsync(string path)
        {
            var folder = await GetFolderAsync(path);
            if (folder != null)
                await folder.DeleteAsync();
        }

        public abstract Task<StorageFolder> GetRootFolderAsync();

        /// <summary>
        /// Splits on both backslash and forward slash, collapsing runs of separators and dropping
        /// leading and trailing ones, so "/a\\b/" gives a and b.
        /// </summary>
        protected List<string> SplitPath(string path)
        {
            List<string> liststr = new List<string>();
            int begin = 0;
            int end = 0;
            while (end < path.Length)
            {
                while (end < path.Length && path[end] != '\\' && path[end] != '/')
                {
                    ++end;
                }
                if (end > begin)
                {
                    string tmp = path.Substring(begin, end - begin);
                    liststr.Add(tmp);
                }
                while (end < path.Length && (path[end] == '\\' || path[end] == '/'))
                {
                    ++end;
                }
                begin = end;
            }
            return liststr;
        }

        /// <summary>
        /// A path that already starts with the root path is returned unchanged. Any other path is
        /// rebuilt as the root plus backslash-joined segments, so "x/y" under C:\App becomes
        /// C:\App\x\y.
        /// </summary>
        private async Task<string> FormatFullPathAsync(string path)
        {
            var splits = SplitPath(path);
            var root = await GetRootFolderAsync();
            if (path.StartsWith(root.Path, StringComparison.OrdinalIgnoreCase))
            {
                return path;
            }
            else
            {
                var sb = new System.Text.StringBuilder(root.Path);
                foreach (var s in splits)
                {
                    sb.Append(@"\" + s);
                }
                return sb.ToString();
            }
        }
    }
}
