/*
 * Builds picture albums from the pictures library. Each top-level subfolder becomes one album
 * holding the image and video files found anywhere beneath it. Files lying directly in the library
 * root form one extra album, named from a resource string. Files are listed either flat or by a
 * recursive walk, filtered by content type, and turned into Media objects. When readFileSize is
 * set, sizes are read once per FolderRelativeId into a static cache shared across loads, and
 * zero-size files are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.FileProperties;

namespace prilalix.Common.Controls
{
    static class PicturesLibraryHelper
    {
        /// <summary>
        /// Decides whether CreateMedia reads file sizes and drops empty files; callers can only
        /// read it, through IsReadFileSize.
        /// </summary>
        static bool readFileSize = true;
        public static bool IsReadFileSize
        {
            get
            {
                return readFileSize;
            }
        }

        /// <summary>
        /// File sizes keyed by FolderRelativeId and kept across library loads, so a size read once
        /// is reused instead of asking the file again.
        /// </summary>
        static Dictionary<string, ulong> CachedFileSizeDictionary = new Dictionary<string, UInt64>();

        /// <summary>
        /// With recurse false the folder lists only its direct files; with true the recursive walk
        /// is wrapped by AsyncInfo.Run so both branches return the same WinRT async operation type.
        /// </summary>
        public static IAsyncOperation<IReadOnlyList<StorageFile>> GetFilesAsync(this StorageFolder folder, bool recurse)
        {
            return recurse ? AsyncInfo.Run(token => RecurseGetFilesAsync(folder, token))
                                       : folder.GetFilesAsync();
        }

        /// <summary>
        /// Depth-first walk: files are appended in the order GetItemsAsync yields items, and each
        /// subfolder's list is awaited and spliced in before the next item. The token is passed
        /// down but not checked here.
        /// </summary>
        static async Task<IReadOnlyList<StorageFile>> RecurseGetFilesAsync(this StorageFolder folder, CancellationToken token)
        {
            var storageItems = await folder.GetItemsAsync();
            var result = new List<StorageFile>();
            foreach (IStorageItem item in storageItems) if (item is StorageFile) result.Add(item as StorageFile);
            else if (item is StorageFolder)
            {
                IReadOnlyList<StorageFile> children = await RecurseGetFilesAsync(item as StorageFolder, token);
                result.AddRange(children);
            }

            return result;
        }

        /// <summary>
        /// Accepts content types beginning with "image" or "video" in any case, e.g. "Image/JPEG";
        /// blank input gives false.
        /// </summary>
        static bool IsFileSupported(string content_type)
        {
            if (string.IsNullOrWhiteSpace(content_type)) return false;
            return content_type.ToLower().StartsWith("image") || content_type.ToLower().StartsWith("video");
        }

        public static bool IsVideo(string content_type)
        {
            if (string.IsNullOrWhiteSpace(content_type)) return false;
            return content_type.ToLower().StartsWith("video");

        }
        /// <summary>
        /// With size reading on, a zero-size file yields null; with it off, FileSize stays 0 and
        /// the file is kept. Thumbnail is the file's own path.
        /// </summary>
        static async Task<Media> CreateMedia(StorageFile file,string folder_id,string folder_name)
        {
            ulong file_size = 0;
            if (readFileSize)
            {
                if (!CachedFileSizeDictionary.TryGetValue(file.FolderRelativeId, out file_size))
                {
                    var pBasicProperties = await file.GetBasicPropertiesAsync();
                    file_size = pBasicProperties.Size;
                    CachedFileSizeDictionary[file.FolderRelativeId] = file_size;
                }
                if (file_size == 0) return null;
            }
            Media media = new Media();
            media.File = file;
            media.Name = file.Name;
            media.ContentType = file.ContentType;
            media.Path = file.Path;
            media.Thumbnail = file.Path;
            media.FileSize = file_size;
            media.FolderRelativeId = file.FolderRelativeId;
            media.ParentFolderRelativeId = folder_id;
            media.AlbumName = folder_name;
            media.Date = file.DateCreated.LocalDateTime;
            return media;
        }

        /// <summary>
        /// Returns null only when the folder has no files; otherwise it returns an album that may
        /// hold nothing, so callers check Count. The album name falls back to the folder name, but
        /// every Media gets the folder's own name as AlbumName.
        /// </summary>
        static async Task<MediaAlbum> CreateMediaAlbum(StorageFolder folder, bool recurse,bool filter_video,string folder_name,CancellationToken token)
        {            
            var files = await folder.GetFilesAsync(recurse);
            if (files == null || files.Count == 0) return null;
            var name = !string.IsNullOrWhiteSpace(folder_name) ? folder_name : folder.Name;
            MediaAlbum album = new MediaAlbum(name);
            album.FolderRelativeId = folder.FolderRelativeId;
            var filesP = files.AsParallel();
            foreach (StorageFile file in filesP)
            {
                // Checked once per file, so cancellation surfaces as OperationCanceledException
                // from the current album.
                token.ThrowIfCancellationRequested();
                if(!IsFileSupported(file.ContentType)) continue;
                Media media = await CreateMedia(file,folder.FolderRelativeId,folder.Name);                
                
                if (media != null)
                {
                    // With filter_video set, videos are skipped; the album thumbnail ends up as
                    // the path of the last media added.
                    if(!filter_video || !media.IsVideo)
                    {
                        album.Thumbnail = media.Thumbnail;
                        album.Add(media);
                    }                    
                }
            }
            return album;
        }
        /// <summary>
        /// Subfolders are walked recursively first; the root is then scanned without recursion, so
        /// its loose files land in one album appended last.
        /// </summary>
        public static async Task<List<MediaAlbum>> LoadPhotosFromPictureLibrary(bool filter_video,CancellationToken token)
        {
            List<MediaAlbum> list = new List<MediaAlbum>();
            var folders = await Windows.Storage.KnownFolders.PicturesLibrary.GetFoldersAsync();
            var foldersP = folders.AsParallel();
            foreach (StorageFolder folder in foldersP)
            {
                token.ThrowIfCancellationRequested();
                var temp=folder;
                MediaAlbum album = await CreateMediaAlbum(temp, true,filter_video,null,token);
                if(album!=null&&album.Count > 0)list.Add(album);
            };
            
            string name= prilalix.Resources.AppResources.Current["PhotoHubOtherFolderName"];
            MediaAlbum albumRoot = await CreateMediaAlbum(KnownFolders.PicturesLibrary, false, filter_video,name,token);
            if (albumRoot != null && albumRoot.Count > 0)list.Add(albumRoot);            
            return list;

        }
    }
}
