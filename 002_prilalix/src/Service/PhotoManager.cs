/*
 * Keeps two process-wide caches of photo entries, one for teams and one for users, each keyed by a
 * string and created on first use. Callers pick the cache by type. Adding a key that is already
 * present updates that entry in place, and lookups return null instead of throwing. Clearing
 * empties whichever caches exist without creating them.
 */
using System;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Common.Utilities;
using prilalix.Data;
namespace prilalix.Service
{
    public static class PhotoManager
    {
        private static PhotoDictionary TeamPhotoDictionary
        {
            get
            {
                if (team_photo_dict_ == null)
                {
                    team_photo_dict_ = new PhotoDictionary();
                }

                return team_photo_dict_;
            }
        }

        private static PhotoDictionary UserPhotoDictionary
        {
            get
            {
                if (user_photo_dict_ == null)
                {
                    user_photo_dict_ = new PhotoDictionary();
                }

                return user_photo_dict_;
            }
        }

        /// <summary>
        /// Only the team and user types are accepted; any other value throws here, so AddPhoto, and
        /// GetPhoto with a non-blank key, fail for it too.
        /// </summary>
        private static PhotoDictionary GetPhotoDictionary(PhotoInfoType type)
        {
            PhotoDictionary dict = null;
            switch (type)
            {
                case PhotoInfoType.kPhotoTeam:
                    dict = TeamPhotoDictionary;
                    break;
                case PhotoInfoType.kPhotoUser:
                    dict = UserPhotoDictionary;
                    break;
                default:
                    throw new ArgumentException("Not supported PhotoInfoType");
            }

            return dict;
        }

        /// <summary>
        /// The source is held weakly, so the bitmap can be collected while its entry stays in the
        /// cache; a caller reading it back must check whether it is still alive.
        /// </summary>
        public static void AddPhoto(string key, string photo_id, WeakReference<BitmapImage> source,
            PhotoInfoType type)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("key can't be null");
            }

            CachedPhotoInfo info = null;
            var dict = GetPhotoDictionary(type);
            // Reusing an existing entry keeps any reference a caller already holds to it in step
            // with the new id and source.
            if (!dict.TryGetValue(key, out info))
            {
                info = new CachedPhotoInfo();
                dict[key] = info;
            }

            info.PhotoId = photo_id;
            info.Source = source;
        }

        public static CachedPhotoInfo GetPhoto(string key, PhotoInfoType type)
        {
            // Unlike AddPhoto, a blank key here is not an error and just yields null.
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }
            var dict = GetPhotoDictionary(type);
            var info = Utils.TryGetValue(dict, key);

            if (info == null)
            {
                return null;
            }

            return info;
        }

        public static void ClearCache()
        {
            if (team_photo_dict_ != null)
            {
                team_photo_dict_.Clear();
            }

            if (user_photo_dict_ != null)
            {
                user_photo_dict_.Clear();
            }
        }

        #region fields
        private static PhotoDictionary team_photo_dict_;
        private static PhotoDictionary user_photo_dict_;



        #endregion fields
    }
}
