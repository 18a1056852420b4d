/*
 * Gathers static file helpers for the app's storage. Existence checks and folder creation go
 * through FileProvider, and cache and photo paths are built from directories that
 * PrilalixCoreProvider reports. Readers load a local file or a URI into a stream.
 * CreateApplicationUri turns a plain or full path into an ms-appx or ms-appdata URI using the
 * kPathDict folder table, and ReadRandomAccessStreamFromPath opens that URI. Cache file names are
 * the CalcKey of a URL appended to a cache directory, and the photo folder is created on first use
 * and remembered in a static flag that every caller shares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using nbiz.provider;
using prilalix.Data;
using prilalix.Service.Helpers;

namespace prilalix.Common.Utilities
{
    public static class FileUtil
    {
        /// <summary>
        /// Subfolder name under the user directory where photos are kept; CalcPhotoFilePathByName
        /// appends it plus a backslash.
        /// </summary>
        private const string kPhotoDir = @"photo";
        /// <summary>
        /// Marker whose presence anywhere in a URI makes IsResourceFile treat it as a packaged
        /// resource.
        /// </summary>
        private const string kResourceFileTag = ";component/";
        /// <summary>
        /// 获得指定文件是否存在
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="is_folder"></param>
        /// <returns></returns>
        public static bool IsFileExist(string file_path, bool is_folder)
        {
            // The flag picks which FileProvider check runs, so passing false for a folder path
            // asks about a file of that name instead.
            if (!is_folder)
            {
                return FileProvider.IsFileExist(file_path);
            }
            else
            {
                return FileProvider.IsDirectoryExist(file_path);
            }
        }

        /// <summary>
        /// Whether the file (not a folder) exists.
        /// </summary>
        public static bool IsFileExist(string file_path)
        {
            // Shorthand for the file case, used by callers that never check folders.
            return IsFileExist(file_path, false);
        }

        public static bool CreateFolder(string file_path)
        {
            return FileProvider.CreateDirectoryEx(file_path);
        }
        /// <summary>
        /// 拷贝程序包内部的资源文件到Isolated Storage
        /// </summary>
        /// <param name="res_file">资源文件</param>
        /// <param name="ISF_file">Isolated Storage文件路径</param>
        /// <param name="move">是否移动，true-移动，false-拷贝</param>
        /// <returns></returns>
        public static bool CopyResourceFileToIsolatedStorage(string res_file, string ISF_file, bool move)
        {
            return true;
        }

        /// <summary>
        /// Process-wide cache of whether the photo folder is known to exist. It turns true once the
        /// folder is found or created and is never reset, so later calls skip the disk check. While
        /// it stays false, each call tries again.
        /// </summary>
        private static bool IsPhotoFilePathExist = false;

        public static string GetFileSizeWithUnit(ulong bytes)
        {
            string[] sizes = { "Byte", "KB", "MB", "GB" };
            // A ulong can't be negative, so this only catches zero, which must be handled here
            // because Math.Log(0) is negative infinity.
            if (bytes <= 0)
            {
                return "0 " + sizes[0];
            }
            // Picks the unit index from the base-1024 logarithm, capped at 3 so anything past
            // gigabytes is still shown in GB. For 1536 bytes, log is about 1.06, floor 1, giving
            // KB; 5 TB gives about 4.2, capped to 3, so it shows 5120 GB.
            int i = Convert.ToInt32(Math.Min(3, Math.Floor(Math.Log(bytes, 1024))));
            // Scales to the chosen unit and rounds to one decimal, so 1536 becomes 1.5;
            // string.Format then prints it with the current culture's decimal separator.
            double num = Math.Round(bytes / Math.Pow(1024, i), 1);

            return string.Format("{0} {1}", num, sizes[i]);
        }


        public static string GetImageFilePathInBigResolution(string file)
        {
            string dir = System.IO.Path.GetDirectoryName(file);
            string fileName = System.IO.Path.GetFileName(file);
            // Puts the big-resolution prefix in front of the file name only, keeping the
            // directory. A bare name has an empty directory, so the result then starts with a
            // backslash.
            return dir + @"\" + Constant.kImageFileBigPrefix + fileName;
        }

        public static string GetImageFilePathInHDResolution(string file)
        {
            string dir = System.IO.Path.GetDirectoryName(file);
            string fileName = System.IO.Path.GetFileName(file);
            // Same construction as the big-resolution path but with the HD prefix.
            return dir + @"\" + Constant.kImageFileHDPrefix + fileName;
        }

        public static void GetFileIconRelativePath(string fileName, bool needBig, out string outIconFile)
        {
            // Only the extension decides the icon; every comparison below ignores case, so
            // "Report.DOCX" matches the Word branch.
            string ext = System.IO.Path.GetExtension(fileName);
            string prefix = "/Assets/Session/File/";
            outIconFile = null;
            string smallIconPath;
            string bigIconPath;
            if (String.Compare(ext, ".doc", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(ext, ".docx", StringComparison.OrdinalIgnoreCase) == 0)
            {
                smallIconPath = prefix + "FileWord.png";
                bigIconPath = prefix + "FileWordBig.png";
            }
            else if (String.Compare(ext, ".ppt", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(ext, ".pptx", StringComparison.OrdinalIgnoreCase) == 0)
            {
                smallIconPath = prefix + "FilePpt.png";
                bigIconPath = prefix + "FilePptBig.png";
            }
            else if (String.Compare(ext, ".xls", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(ext, ".xlsx", StringComparison.OrdinalIgnoreCase) == 0)
            {
                smallIconPath = prefix + "FileExcel.png";
                bigIconPath = prefix + "FileExcelBig.png";
            }
            else if (String.Compare(ext, ".mp3", StringComparison.OrdinalIgnoreCase) == 0)
            {
                smallIconPath = prefix + "FileMp3.png";
                bigIconPath = prefix + "FileMp3Big.png";
            }
            else if (String.Compare(ext, ".htm", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(ext, ".html", StringComparison.OrdinalIgnoreCase) == 0)
            {
                smallIconPath = prefix + "FileHtml.png";
                bigIconPath = prefix + "FileHtmlBig.png";
            }
            else if (String.Compare(ext, ".txt", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(ext, ".text", StringComparison.OrdinalIgnoreCase) == 0)
            {
                smallIconPath = prefix + "FileTxt.png";
                bigIconPath = prefix + "FileTxtBig.png";
            }
            else if (String.Compare(ext, ".pdf", StringComparison.OrdinalIgnoreCase) == 0)
            {
                smallIconPath = prefix + "FilePdf.png";
                bigIconPath = prefix + "FilePdfBig.png";
            }
            else if (String.Compare(ext, ".zip", StringComparison.OrdinalIgnoreCase) == 0)
            {
                smallIconPath = prefix + "FileZip.png";
                bigIconPath = prefix + "FileZipBig.png";
            }
            else if (String.Compare(ext, ".rar", StringComparison.OrdinalIgnoreCase) == 0)
            {
                smallIconPath = prefix + "FileRar.png";
                bigIconPath = prefix + "FileRarBig.png";
            }
            else
            {
                // Any extension not listed, or no extension at all, falls back to the generic icon
                // pair.
                smallIconPath = prefix + "FileOther.png";
                bigIconPath = prefix + "FileOtherBig.png";
            }

            // Both paths are always built, and the flag only chooses which one is returned; for
            // "a.pdf" with needBig false the result is "/Assets/Session/File/FilePdf.png".
            if (needBig)
            {
                outIconFile = bigIconPath;
            }
            else
            {
                outIconFile = smallIconPath;
            }
        }

        public static string GetFileHttpContentType(string filePath)
        {
            string ext = System.IO.Path.GetExtension(filePath);
            string contentType = "application/octet-stream";
            // Extensions are compared case-sensitively here, unlike the icon lookup. ".JPG"
            // therefore keeps the octet-stream default, as do files with no extension.
            if (!string.IsNullOrEmpty(ext))
            {
                if (ext == ".jpg" || ext == ".jpeg")
                {
                    contentType = "image/jpeg";
                }
                else if (ext == ".gif")
                {
                    contentType = "image/gif";
                }
                else if (ext == ".png")
                {
                    contentType = "image/png";
                }
                else if (ext == ".bmp")
                {
                    contentType = "image/bmp";
                }
                else if (ext == ".aac")
                {
                    contentType = "audio/x-hx-aac-adts";
                }
            }
            return contentType;
        }

        public static string GetVideoMsgCoverFileName(string fileName)
        {
            // The variable holds the file name without its extension and without any directory.
            // For "clip.mp4" the cover name is "clip" plus the cover postfix plus ".jpg".
            string ext = Path.GetFileNameWithoutExtension(fileName);
            return ext + Constant.kVideoCoverFilePostfix + @".jpg";
        }

        public static async Task<long> GetFileSize(string filePath)
        {
            // Existence is checked in the local user folder, so filePath is relative to that
            // folder.
            bool exist = await StoreFolderAccess.LocalUserFolder.IsFileExistAsync(filePath);

            if (string.IsNullOrEmpty(filePath) || !exist)
            {
                return 0;
            }

            var file = await StoreFolderAccess.LocalUserFolder.GetFileAsync(filePath);
            // The file is opened only to read its length, and the stream is disposed right after.
            Stream stream = await file.OpenStreamForReadAsync();
            long size = stream.Length;
            stream.Dispose();
            return size;
        }

        public static bool IsImageAnimate(string filePath)
        {
            return false;
        }

        public static bool IsImageAnimateByFilename(string fileName)
        {
            string ext = System.IO.Path.GetExtension(fileName);
            // Only a .gif extension, in any case, counts as animated; no file content is read.
            if (String.Compare(ext, ".gif", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            return false;
        }

        public static string CacheMediaLibraryPictureByToken(string pictureToken)
        {
            string tempDir;
            // If the temporary cache directory can't be resolved, the failure is logged and null
            // is returned.
            if (!PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.TempDirectory, out tempDir))
            {
                LogHelper.LogErr("[GetUserCacheDirectory]ShareContent Image Path Null.");
                return null;
            }

            string name = TimeUtil.GetCurrentTimeStamp().ToString() + ".jpg";
            string path = null;
            return path;
        }

        public static string CalcKey(string url)
        {
            // The cache key comes from ToolProvider.GetMD5 of the URL string; CalcFilePath uses it
            // as the file name.
            return ToolProvider.GetMD5(url);
        }

        public static string CalcFilePath(UserCacheDirectoryType type, string url)
        {
            // Blank URLs are rejected with an exception rather than a null, unlike the photo-path
            // helpers.
            if (string.IsNullOrWhiteSpace(url))
            {
                throw new ArgumentException(@"CalcFilePath Exception: url can't be null or empty");
            }
            string key = CalcKey(url);
            return CalcFilePathByName(type, key);
        }
        public static string CalcFilePathByName(UserCacheDirectoryType type, string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException(@"CalcFilePathByName Exception: name can't be null or empty");
            }
            string tempDir;
            // The boolean result is ignored; success is judged only by whether tempDir came back
            // blank.
            PrilalixCoreProvider.GetUserCacheDirectory(type, out tempDir);
            if (string.IsNullOrWhiteSpace(tempDir))
            {
                return null;
            }
            // The name is appended with no separator inserted, so the returned directory string
            // must already end with one for the path to land inside it.
            return tempDir + name;
        }
        public static string CalcFolderPath(UserCacheDirectoryType type)
        {
            string tempDir;
            PrilalixCoreProvider.GetUserCacheDirectory(type, out tempDir);
            if (string.IsNullOrWhiteSpace(tempDir))
            {
                return null;
            }
            return tempDir;
        }

        public static string CalcPhotoFilePath(string url)
        {
            string key = CalcKey(url);
            // Same key scheme as the cache paths, but the file goes under the user's photo folder
            // instead of a cache directory.
            string path = CalcPhotoFilePathByName(key);
            return path;
        }

        public static string CalcPhotoFilePathByName(string file_name)
        {
            if (string.IsNullOrWhiteSpace(file_name))
            {
                return null;
            }
            // A blank user directory means no user path is available, and null is returned.
            string userDir = PrilalixCoreProvider.GetUserDirectory();
            if (string.IsNullOrWhiteSpace(userDir))
            {
                return null;
            }
            userDir = userDir + kPhotoDir + "\\";
            if(!IsPhotoFilePathExist)
            {
                // Creation is attempted only when the folder is not already there; either outcome
                // that leaves a folder sets the shared flag.
                if(FileUtil.IsFileExist(userDir, true) || FileUtil.CreateFolder(userDir))
                {
                    IsPhotoFilePathExist = true;
                }
            }
            
            // Still false means the folder could neither be found nor created, so no path is
            // handed out.
            if(!IsPhotoFilePathExist)
            {
                return null;
            }
            return userDir + file_name;
        }

        public static async Task<Stream> ReadFileAsync(string file_path)
        {
            if (string.IsNullOrWhiteSpace(file_path))
            {
                return null;
            }
            Stream stream = null;
            try
            {
                // The whole file is copied into memory so the caller gets a seekable stream that
                // no longer depends on the storage file.
                stream = new System.IO.MemoryStream();
                var file = await StoreFolderAccess.LocalUserFolder.GetFileAsync(file_path);
                using (Stream storageStream = await StoreFileAccess.OpenStreamForReadAsync(file))
                {
                    if (storageStream != null)
                    {
                        await storageStream.CopyToAsync(stream);
                        // Rewinds after the copy, which leaves the position at the end; without
                        // this the caller would read nothing.
                        stream.Seek(0, SeekOrigin.Begin);
                    }
                    else
                    {
                        stream.Dispose();
                        stream = null;
                    }
                }
            }
            catch (Exception)
            {
                // A missing file or failed read lands here, and the caller gets null instead of an
                // exception. On success the caller owns and must dispose the returned stream.
                stream.Dispose();
                stream = null;
            }

            return stream;
        }

        public static bool IsRelativeOrResource(string uri)
        {
            return IsResourceFile(uri) || IsRelativeFile(uri);
        }

        public static bool IsRelativeFile(string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
            {
                return false;
            }
            // A leading slash or backslash marks a path relative to the install location, as
            // GetAbsoluteFilePath expects.
            return uri.StartsWith("/") || uri.StartsWith("\\");
        }

        public static bool IsResourceFile(string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
            {
                return false;
            }
            return uri.Contains(kResourceFileTag);
        }

        public static string GetAbsoluteFilePath(string file_path)
        {
            if (!IsRelativeFile(file_path))
            {
                return file_path;
            }

            // The relative path is appended as is to the install folder, so "/Assets/x.png" yields
            // the install path followed by "/Assets/x.png" with its forward slashes kept.
            // Non-relative input, including null, is returned unchanged.
            return Windows.ApplicationModel.Package.Current.InstalledLocation.Path + file_path;
        }

        /// <summary>
        /// Characters stripped from the front of the remainder after a folder prefix is removed, so
        /// the URI has no leading separator.
        /// </summary>
        private static char[] kTrimChars = new char[] { '\\', '/', ' ' };
        /// <summary>
        /// Maps the local, install, roaming and temp folder paths to their matching app URI roots.
        /// It is built when the class is first used, so it requires ApplicationData.Current to be
        /// available then.
        /// </summary>
        private static Dictionary<string, string> kPathDict = new Dictionary<string, string>
        {
            {ApplicationData.Current.LocalFolder.Path, "ms-appdata:///local/"},
            {Windows.ApplicationModel.Package.Current.InstalledLocation.Path, "ms-appx:///"},
            {ApplicationData.Current.RoamingFolder.Path, "ms-appdata:///roaming/"},
            {ApplicationData.Current.TemporaryFolder.Path, "ms-appdata:///temp/"}
        };

        public static string ApplicationUriFromFullPath(string full_path)
        {
            if (string.IsNullOrWhiteSpace(full_path))
            {
                return null;
            }
            string uri = null;
            // Normalises to backslashes so the prefix test matches folder paths that use Windows
            // separators.
            full_path = full_path.Replace('/', '\\');
            foreach (var pair in kPathDict)
            {
                if (full_path.StartsWith(pair.Key))
                {
                    uri = full_path.Replace(pair.Key, "");
                    uri = uri.TrimStart(kTrimChars).Replace('\\', '/');
                    uri = pair.Value + uri;
                    break;
                }
            }
            // Stays null when no known folder prefixes the path, so callers can tell the path lies
            // outside the app folders.
            return uri;
        }

        /// <summary>
        /// 支持的资源文件路径有：
        /// 应用安装目录下的资源: Path = \Application\file.jpg
        ///                       Path = file.jpg
        /// 应用数据目录下的资源: 与安装目录下的资源类似
        /// URI资源: uri = http://a.b.com/file.jpg
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static Uri CreateApplicationUri(string file_path)
        {
            // file_path must not be null. Leading separators and spaces are stripped, so
            // "\Assets\a.png" becomes "Assets\a.png" and parses as relative.
            string new_path = file_path.TrimStart(new char[] { '\\', '/', ' ' });
            Uri uri = new Uri(new_path, UriKind.RelativeOrAbsolute);
            if (uri.IsAbsoluteUri)
            {
                // Absolute inputs such as full disk paths are mapped to an app URI when they lie
                // under a known folder; web URIs and unmatched paths keep the absolute URI as
                // parsed.
                string maybe = ApplicationUriFromFullPath(new_path);
                if (!string.IsNullOrWhiteSpace(maybe))
                {
                    uri = new Uri(maybe, UriKind.RelativeOrAbsolute);
                }
            }
            else
            {
                new_path = @"ms-appx:///" + new_path;
                uri = new Uri(new_path, UriKind.RelativeOrAbsolute);
            }

            return uri;
        }

        public static async Task<IRandomAccessStream> ReadRandomAccessStreamFromUri(Uri uri)
        {
            try
            {
                if (uri != null)
                {
                    IRandomAccessStreamWithContentType steam = null;
                    RandomAccessStreamReference rar = RandomAccessStreamReference.CreateFromUri(uri);
                    if (null != rar)
                    {
                        // The opened stream goes to the caller, who must dispose it; a null uri or
                        // any failure while opening returns null.
                        steam = await rar.OpenReadAsync();                        
                    }
                    return steam;                    
                }
            }
            catch (Exception)
            {
               
            }
            return null;
        }

        public static async Task<IRandomAccessStream> ReadRandomAccessStreamFromPath(string file_path)
        {
            if(string.IsNullOrWhiteSpace(file_path))
            {
                return null;
            }

            // The path is first turned into an app or absolute URI, so plain package paths,
            // app-data paths and web URIs all take the same reading route.
            Uri uri = CreateApplicationUri(file_path);
            return await ReadRandomAccessStreamFromUri(uri);
        }

        /// <summary>
        /// 这个方法是安全的，如果文件不存在，会返回NULL但是不会抛出异常。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static async Task<StorageFile> TryGetFileAsync(string path)
        {
            StorageFile result = null;
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    // GetFileFromPathAsync needs a full path. Any failure, such as a missing file
                    // or denied access, is swallowed and leaves the result null, and empty paths
                    // skip the call entirely.
                    result = await Windows.Storage.StorageFile.GetFileFromPathAsync(path);
                }
                catch { }
            }

            return result;
        }
    }
}
