/*
 * Keeps process-wide registries of downloads keyed by a string. One registry maps each key to a
 * queue of waiting callbacks, and the other maps each key to its running download task so later
 * requests can look it up. Every access to either dictionary takes the same lock. AddItem returns
 * true only for the first callback registered under a key. RaiseAllNotity later removes that key's
 * queue and invokes each queued SnsDownloader.DownloadResult callback with the error and path. The
 * result classes carry an error code plus a file path and stream, or an upload URL.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using prilalix.Http;
using prilalix.Common.Utilities;
using Windows.Storage;
using Windows.Storage.FileProperties;

namespace prilalix.Service.Sns.Protocol
{
    class DownloaderDictionary : Dictionary<String, Queue<Object>>
    {
        /// <summary>
        /// The callback is always enqueued. The return value is true only when this call created
        /// the queue for the key.
        /// </summary>
        public bool AddItem(String key, Object notify)
        {
            var value = Utils.TryGetValue<Queue<Object>>(this, key);
            bool ret = false;
            if (value == null)
            {
                value = new Queue<object>();
                this[key] = value;
                ret = true;
            }
            value.Enqueue(notify);
            return ret;
        }
    }

    class YxDownloadDictionary : Dictionary<String, Task<YxDownLoadResult>>
    {
    }

    public static class DownloaderHelper
    {
        static DownloaderDictionary share_downloader_dict_ = new DownloaderDictionary();

        static YxDownloadDictionary yxdownload_dict_ = new YxDownloadDictionary();

        /// <summary>
        /// A boxed value used only as the lock target for both static dictionaries.
        /// </summary>
        static Object locked_obj = true;

        public static bool AddItem(String key, Object notify)
        {
            bool ret = false;
            lock (locked_obj)
            {
                ret = share_downloader_dict_.AddItem(key, notify);
            }
            return ret;
        }

        public static Task<YxDownLoadResult> GetTask(String key)
        {
            lock (locked_obj)
            {
                return Utils.TryGetValue(yxdownload_dict_, key);
            }
        }

        /// <summary>
        /// If a task already exists for the key, it is kept and the new task is ignored.
        /// </summary>
        public static void AddTask(String key, Task<YxDownLoadResult> task)
        {
            if (Contains(key))
            {
                return;
            }
            lock (locked_obj)
            {
                yxdownload_dict_[key] = task;
            }
        }

        /// <summary>
        /// Removing a key that is not present does nothing.
        /// </summary>
        public static void RemoveTask(String key)
        {
            if (!Contains(key))
            {
                return;
            }
            lock (locked_obj)
            {
                yxdownload_dict_.Remove(key);
            }
        }

        public static bool Contains(String key)
        {
            lock (locked_obj)
            {
                return yxdownload_dict_.ContainsKey(key);
            }
        }


        /// <summary>
        /// 激活所有的附有key标记的回调
        /// </summary>
        public static void RaiseAllNotity(String key, SnsError error, String path)
        {
            // The queue is taken out and removed while holding the lock, but the callbacks run
            // after the lock is released. A callback that calls AddItem for the same key therefore
            // starts a fresh queue.
            Queue<Object> notifies;
            lock (locked_obj)
            {
                notifies = Utils.TryGetValue<Queue<Object>>(share_downloader_dict_, key);
                share_downloader_dict_.Remove(key);
            }
            if (notifies == null)
            {
                return;
            }
            foreach (var i in notifies)
            {
                // Queued objects that are not DownloadResult delegates are skipped silently.
                SnsDownloader.DownloadResult result = i as SnsDownloader.DownloadResult;
                if (result != null)
                {
                    result(error, path);
                }
            }
        }
    }

	public class YxFiletransResult
	{
		public YxFiletransResult(SnsError error)
		{
			SnsError = error;
		}
		public SnsError SnsError { get;private set; }
	}

	public class YxDownLoadResult : YxFiletransResult
    {
        public YxDownLoadResult(SnsError error) : base(error) { }
        public YxDownLoadResult(SnsError error, String file_path) : base(error) { FilePath = file_path; }
        /// <summary>
        /// Only this constructor sets ContentStream; the other two leave it null.
        /// </summary>
        public YxDownLoadResult(SnsError error, String file_path, Stream stream) : base(error) { FilePath = file_path;ContentStream = stream; }

        public String FilePath
        {
            get;
            private set;
        }

        public Stream ContentStream { get; private set; }
    }

    
    public class YxUploadResult : YxFiletransResult
    {
        public YxUploadResult(SnsError error) : base(error) { }
        public YxUploadResult(SnsError error, String url) : base(error) { Url = url; }
        public String Url { get; private set; }
    }
}
