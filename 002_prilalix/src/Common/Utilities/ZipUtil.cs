/*
 * Extracts a zip archive from a StorageFile into a StorageFolder. Each entry is streamed through
 * SharpZipLib's ZipInputStream in 4096-byte chunks. IsWithinOutputFolder screens entry names
 * first, so rooted names and names with a ".." segment are skipped. Any exception stops extraction
 * and the method returns false. Files already written stay on disk.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using ICSharpCode.SharpZipLib.Zip;

namespace prilalix.Common.Utilities
{
    public static class ZipUtil
    {
        /// <summary>
        /// 对zip格式的文件，进行解压
        /// </summary>
        /// <param name="zipFile"></param>
        /// <param name="outputFolder"></param>
        /// <returns></returns>
        public static async Task<bool> UnzipFiles(StorageFile zipFile, StorageFolder outputFolder)
        {
            try
            {
                using (var inputStream = await zipFile.OpenReadAsync())
                {
                    ZipInputStream z = new ZipInputStream(inputStream.AsStream());
                    ZipEntry theEntry;
                    while ((theEntry = z.GetNextEntry()) != null)
                    {
                        string fullname = theEntry.Name;
                        // Rejected entries are skipped silently and do not fail the whole
                        // extraction.
                        if (!IsWithinOutputFolder(fullname))
                        {
                            continue;
                        }
                        // For "a/b/c.txt", dir is the "a/b" part and filename is "c.txt". A
                        // directory entry such as "a/" gives an empty filename, so only the folder
                        // is created.
                        var dir = Path.GetDirectoryName(fullname);
                        var filename = Path.GetFileName(fullname);
                        var folder = outputFolder;
                        //需要解压到文件夹中
                        if (!string.IsNullOrEmpty(dir))
                        {
                            folder = await outputFolder.CreateFolderAsync(dir, CreationCollisionOption.OpenIfExists);
                        }
                        //需要解压文件
                        if (!string.IsNullOrEmpty(filename))
                        {
                            // ReplaceExisting overwrites a file of the same name from an earlier
                            // extraction.
                            using (var outputStream = await folder.OpenStreamForWriteAsync(filename, CreationCollisionOption.ReplaceExisting))
                            {
                                outputStream.Seek(0, SeekOrigin.Begin);
                                byte[] data = new byte[4096];
                                int size = 4096;
                                while (true)
                                {
                                    // ZipInputStream reads only the current entry's decompressed
                                    // bytes and returns 0 at that entry's end, which ends this
                                    // loop.
                                    size = await z.ReadAsync(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        await outputStream.WriteAsync(data, 0, size);
                                    }
                                    else
                                        break;
                                }
                            }
                        }
                    }
                    z.Dispose();
                }
                return true;
            }
            catch (Exception)
            {
            }
            // Reached only through the empty catch, so any failure is reported as false without
            // detail.
            return false;
        }

        /// <summary>
        /// Splits on both '/' and '\\' and rejects only a segment exactly equal to "..". For
        /// example, "x/../y" gives false and "a..b/c" gives true. Empty or rooted names are also
        /// rejected.
        /// </summary>
        private static bool IsWithinOutputFolder(string entryName)
        {
            if (string.IsNullOrEmpty(entryName) || Path.IsPathRooted(entryName))
            {
                return false;
            }
            foreach (var part in entryName.Split('/', '\\'))
            {
                if (part == "..")
                {
                    return false;
                }
            }
            return true;
        }
    }
}
