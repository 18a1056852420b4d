/*
 * Measures and then deletes cached files under a fixed list of subfolders of a root local data
 * folder, exposing a byte total and a busy flag for data binding. OnLoaded starts a recursive walk
 * that adds each subfolder's size to TotleSize on the UI dispatcher and records every file it
 * finds in _willbeDeletedFiles. ClearCachedFiles later deletes those recorded files, lowering
 * TotleSize by each file's size. OnUnload cancels both passes while Processing is set, and each
 * pass clears Processing through a dispatcher callback when it ends.
 */
using System;
using System.Collections.Generic;
using Windows.Storage;
using prilalix.Common;
using System.Threading.Tasks;
using System.Threading;
using Windows.ApplicationModel.Core;

namespace prilalix.ViewModel
{
    class ClearCacheVM : NotificationObject
    {

        #region DataBinding

        /// <summary>
        /// Byte total; both passes change it only inside dispatcher callbacks, so bound views see
        /// updates on the UI thread.
        /// </summary>
        ulong _totleSize;

        public ulong TotleSize
        {
            get { return _totleSize; }
            private set
            {
                SetProperty(ref _totleSize, value);
            }
        }

        bool _processing;

        public bool Processing
        {
            get { return _processing; }
            private set
            {
                SetProperty(ref _processing, value);
            }
        }
        #endregion

        #region Members
        Task _calculateCacheSizeTask;
        Task _deleteFilesTask;
        //计算缓存任务
        CancellationTokenSource _tokenSource;
        /// <summary>
        /// Checked by DeleteFilesRecursiveAsync, and its token is passed to the deletion task in
        /// ClearCachedFiles.
        /// </summary>
        CancellationTokenSource _deleteTokenSource;

        private readonly List<string> _needClearFolder;

        List<StorageFolder> _willBeClearedFolders;
        /// <summary>
        /// Filled by CalculateFolderSizeAsync and drained by DoClearCachedFiles; files that fail to
        /// delete remain in it.
        /// </summary>
        List<StorageFile> _willbeDeletedFiles;

        Dictionary<StorageFile, ulong> _cachedFiles;
        #endregion

        #region 自己的接口

        /// <summary>
        /// Returns the summed size of deleted files across the tree; a file whose size read or
        /// delete throws is skipped by the empty catch. After a cancel breaks the file loop,
        /// subfolders are still listed but each recursive call returns 0 at once.
        /// </summary>
        async Task<ulong> DeleteFilesRecursiveAsync(StorageFolder folder)
        {
            ulong cnt = 0;
            if (_deleteTokenSource.IsCancellationRequested)
            {
                return 0;
            }
            var files = await folder.GetFilesAsync();

            foreach (var file in files)
            {
                if (_deleteTokenSource.IsCancellationRequested)
                {
                    break;
                }
                try
                {
                    var s = await file.GetBasicPropertiesAsync();
                    cnt += s.Size;

                    await file.DeleteAsync();
                }
                catch
                {

                }


            }

            var folders = await folder.GetFoldersAsync();

            foreach (var item in folders)
            {

                var rate = cnt + await this.DeleteFilesRecursiveAsync(item);
                cnt = rate;
            }
            return cnt;
        }

        /// <summary>
        /// Example: a folder holding files of 10 and 20 bytes plus a subfolder with one 5-byte file
        /// returns 35. As a side effect every file is queued for deletion, and a folder is recorded
        /// only if it directly holds files.
        /// </summary>
        async Task<ulong> CalculateFolderSizeAsync(StorageFolder folder)
        {
            ulong cnt = 0;
            if (_tokenSource.IsCancellationRequested)
            {
                return 0;
            }
            var files = await folder.GetFilesAsync();

            foreach (var file in files)
            {
                var s = await file.GetBasicPropertiesAsync();
                cnt += s.Size;
                _willbeDeletedFiles.Add(file);
                
            }
            if (files.Count > 0)
            {
                _willBeClearedFolders.Add(folder);
            }
            var folders = await folder.GetFoldersAsync();
            foreach (var item in folders)
            {                
                ulong rate = cnt + await this.CalculateFolderSizeAsync(item);
                cnt = rate;
            }

            return cnt;
        }
        /// <summary>
        /// The index moves on only when a file fails; on success RemoveAt shifts the next file into
        /// slot i. With [a,b,c], if a fails i becomes 1, then b is deleted, the list becomes [a,c]
        /// and i still points at c.
        /// </summary>
        async void DoClearCachedFiles()
        {
            for (int i = 0; i < _willbeDeletedFiles.Count; )
            {
                try
                {
                    var file = _willbeDeletedFiles[i];
                    var ss = await file.GetBasicPropertiesAsync();
                    ulong size = ss.Size;
                    await file.DeleteAsync();
                    _willbeDeletedFiles.RemoveAt(i);
                    await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                    {
                        // Clamps at zero so the unsigned total cannot wrap if a file grew after it
                        // was measured.
                        TotleSize = TotleSize > size ? TotleSize - size : 0;
                    });
                }
                catch
                {
                    i++;
                }
            }
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, ts);
        }
        async void DoCalculateCachedFilesSize()
        {
            // Names in _needClearFolder are looked up under this root; a missing folder throws and
            // is skipped by the catch.
            CurrentUserLocalDataFolder rootFolder = new CurrentUserLocalDataFolder();
            var folders = await rootFolder.GetRootFolderAsync();
            foreach (var item in _needClearFolder)
            {
                StorageFolder clearFolder = null;
                if (_tokenSource.IsCancellationRequested)
                {
                    break;
                }
                try
                {
                    clearFolder = await folders.GetFolderAsync(item);
                    ulong size = await this.CalculateFolderSizeAsync(clearFolder);
                    // Empty folders are not posted, saving a dispatcher round trip.
                    if (size > 0)
                    {
                        await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                        {
                            TotleSize += size;
                        });
                    }
                }
                catch
                {

                }

            }
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, tt);
        }

        void ts()
        {
            Processing = false;
        }

        void tt()
        {
            Processing = false;
        }
        public void ClearCachedFiles()
        {
            Processing = true;
            // The Task wraps an async void method, so the task finishes at its first await; the
            // end of the work is signalled by ts clearing Processing instead.
            _deleteFilesTask = new Task(DoClearCachedFiles, _deleteTokenSource.Token);
            _deleteFilesTask.Start();
        }

        public void OnLoaded()
        {

            Processing = true;
            _calculateCacheSizeTask = new Task(DoCalculateCachedFilesSize, _tokenSource.Token);
            _calculateCacheSizeTask.Start();
        }

        public void OnUnload()
        {
            // Cancels both token sources together, since the busy flag does not record which pass
            // is running.
            if (_processing)
            {
                _tokenSource.Cancel();
                _deleteTokenSource.Cancel();
                Processing = false;
            }

        }
        #endregion

        public ClearCacheVM()
        {
            _tokenSource = new CancellationTokenSource();
            _deleteTokenSource = new CancellationTokenSource();
            // Subfolder names checked under the root folder, in this order, by
            // DoCalculateCachedFilesSize.
            _needClearFolder = new List<string> { "audio", "cloudmusic", "image", "public_header", "sharemsg", "video", "voice", "tmp", "filetrans", "sticker", "card", "webview" };
            _willBeClearedFolders = new List<StorageFolder>();
            _willbeDeletedFiles = new List<StorageFile>();
            _cachedFiles = new Dictionary<StorageFile, ulong>();
        }
    }

}
