// Stands in for the messaging engine's PhotoProvider (the maker's native component, which can't be
// had). It keeps the "photo" document: one item per owner and size ("<id>#<size>", key 1 the photo's
// address). A user's photo comes from the user's profile portrait when no item was stored.
namespace nbiz.provider
{
    public static class PhotoProvider
    {
        private const uint kUrl = 1;

        /// <summary>The user's photo address ("" when the user has none).</summary>
        public static string GetUserPhoto(string uid, bool huge)
        {
            if (string.IsNullOrEmpty(uid)) return string.Empty;
            string url = Stored(uid, huge ? PhotoType.Huge : PhotoType.Small);
            if (url.Length > 0) return url;
            EngineAccount account = EngineServer.FindByUid(uid);
            return account == null ? string.Empty : account.Profile.get_string((uint)UserProfileTopic.Portrait);
        }

        /// <summary>The team's photo address ("" when the team has none).</summary>
        public static string GetTeamPhoto(string tid, bool huge, bool fall_back_to_small)
        {
            if (string.IsNullOrEmpty(tid)) return string.Empty;
            string url = Stored(tid, huge ? PhotoType.Huge : PhotoType.Small);
            if (url.Length == 0 && fall_back_to_small && huge) url = Stored(tid, PhotoType.Small);
            return url;
        }

        /// <summary>Takes a photo item id ("&lt;id&gt;#&lt;size&gt;") apart.</summary>
        public static PhotoInfo ParsePhotoId(string item_id)
        {
            var info = new PhotoInfo();
            if (string.IsNullOrEmpty(item_id)) return info;
            int hash = item_id.LastIndexOf('#');
            if (hash < 0)
            {
                info.id = item_id;
                return info;
            }
            info.id = item_id.Substring(0, hash);
            int size;
            info.type = int.TryParse(item_id.Substring(hash + 1), out size) && size == (int)PhotoType.Huge ? PhotoType.Huge : PhotoType.Small;
            return info;
        }

        /// <summary>Stores a photo address for an owner and size; the photo document's watchers are told.</summary>
        internal static void SetPhoto(string owner_id, PhotoType type, string url)
        {
            var p = new Property();
            p.put_string(kUrl, url ?? string.Empty);
            DocCenterProvider.Put(DocCenterProvider.PHOTO, ItemId(owner_id, type), p);
        }

        private static string Stored(string owner_id, PhotoType type)
        {
            Property p = DocCenterProvider.Get(DocCenterProvider.PHOTO, ItemId(owner_id, type));
            return p == null ? string.Empty : p.get_string(kUrl);
        }

        private static string ItemId(string owner_id, PhotoType type)
        {
            return owner_id + "#" + ((int)type).ToString();
        }
    }
}
