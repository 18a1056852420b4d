// Stands in for the messaging engine's DocCenterProvider (the maker's native component, which can't
// be had). It keeps the signed-in user's data documents (friend list, profiles, photos, teams, QR
// codes, public accounts, push, call quota, star coins), each a set of items keyed by item id holding
// a Property, and tells the watchers of a document about every change, on the engine's answer queue
// (EngineQueue), after the call that made it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace nbiz.provider
{
    public static class DocCenterProvider
    {
        // Document names (the data ids the app compares against).
        internal const string ULIST = "ulist_v0";
        internal const string UINFO = "uinfo_v0";
        internal const string PHOTO = "photo";
        internal const string TLIST = "tlist";
        internal const string TINFO = "tinfo";
        internal const string UDIMEN = "udimen";
        internal const string TDIMEN = "tdimen";
        internal const string PLIST = "public_account_list";
        internal const string PINFO = "public_account_info";
        internal const string PUSH = "push";
        internal const string VOIP_QUOTA = "voip_quota";
        internal const string STAR_COIN = "star_coin_info_v0";

        private static readonly object sync_ = new object();
        private static readonly Dictionary<string, Dictionary<string, Property>> docs_ =
            new Dictionary<string, Dictionary<string, Property>>();
        private static readonly Dictionary<DocChangedNotification, List<Action<string, string, IList<uint>, DocChangeType>>> watchers_ =
            new Dictionary<DocChangedNotification, List<Action<string, string, IList<uint>, DocChangeType>>>();

        private static readonly Dictionary<string, DocChangedNotification> notification_of_ = new Dictionary<string, DocChangedNotification>
        {
            { ULIST, DocChangedNotification.DOC_NOTIFY_ADD_U_LIST },
            { UINFO, DocChangedNotification.DOC_NOTIFY_ADD_U_INFO },
            { PHOTO, DocChangedNotification.DOC_NOTIFY_ADD_PHOTO },
            { TLIST, DocChangedNotification.DOC_NOTIFY_ADD_T_LIST },
            { TINFO, DocChangedNotification.DOC_NOTIFY_ADD_T_INFO },
            { UDIMEN, DocChangedNotification.DOC_NOTIFY_ADD_U_DIMEN },
            { TDIMEN, DocChangedNotification.DOC_NOTIFY_ADD_T_DIMEN },
            { PLIST, DocChangedNotification.DOC_NOTIFY_ADD_PUBLICACCOUNTS_LIST },
            { PINFO, DocChangedNotification.DOC_NOTIFY_ADD_PUBLIC_INFO },
            { PUSH, DocChangedNotification.DOC_NOTIFY_ADD_PUSH_INFO },
            { VOIP_QUOTA, DocChangedNotification.DOC_NOTIFY_ADD_VOIP_INFO },
            { STAR_COIN, DocChangedNotification.DOC_NOTIFY_ADD_STARCOIN_INFO },
        };

        /// <summary>Adds a watcher of one document; the same handler added twice is kept once.</summary>
        public static void AddDocWatcher(DocChangedNotification notification, Action<string, string, IList<uint>, DocChangeType> watcher)
        {
            if (watcher == null) return;
            lock (sync_)
            {
                List<Action<string, string, IList<uint>, DocChangeType>> list;
                if (!watchers_.TryGetValue(notification, out list))
                {
                    list = new List<Action<string, string, IList<uint>, DocChangeType>>();
                    watchers_[notification] = list;
                }
                if (!list.Contains(watcher)) list.Add(watcher);
            }
        }

        /// <summary>A copy of the item, or null when the document has no such item.</summary>
        internal static Property Get(string data_id, string item_id)
        {
            lock (sync_)
            {
                Dictionary<string, Property> doc;
                Property p;
                if (data_id != null && item_id != null && docs_.TryGetValue(data_id, out doc) && doc.TryGetValue(item_id, out p))
                    return p.Clone();
                return null;
            }
        }

        internal static bool Contains(string data_id, string item_id)
        {
            lock (sync_)
            {
                Dictionary<string, Property> doc;
                return data_id != null && item_id != null && docs_.TryGetValue(data_id, out doc) && doc.ContainsKey(item_id);
            }
        }

        /// <summary>Copies of every item of a document, by item id.</summary>
        internal static List<KeyValuePair<string, Property>> Items(string data_id)
        {
            lock (sync_)
            {
                Dictionary<string, Property> doc;
                if (!docs_.TryGetValue(data_id, out doc)) return new List<KeyValuePair<string, Property>>();
                return doc.Select(kv => new KeyValuePair<string, Property>(kv.Key, kv.Value.Clone())).ToList();
            }
        }

        /// <summary>
        /// Merges the given keys into the item (creating it when missing) and tells the watchers which
        /// tags changed value: Insert for a new item, Updated otherwise. Nothing is told when no value
        /// changed.
        /// </summary>
        internal static void Put(string data_id, string item_id, Property values)
        {
            if (data_id == null || item_id == null || values == null) return;
            List<uint> changed = new List<uint>();
            bool inserted;
            lock (sync_)
            {
                Dictionary<string, Property> doc;
                if (!docs_.TryGetValue(data_id, out doc))
                {
                    doc = new Dictionary<string, Property>();
                    docs_[data_id] = doc;
                }
                Property item;
                inserted = !doc.TryGetValue(item_id, out item);
                if (inserted)
                {
                    item = new Property();
                    doc[item_id] = item;
                }
                foreach (uint key in values.Keys.ToList())
                {
                    object now = values.Raw(key);
                    if (!item.Has(key) || !Equals(item.Raw(key), now))
                    {
                        item.PutRaw(key, now);
                        changed.Add(key);
                    }
                }
            }
            if (inserted || changed.Count > 0)
                Notify(data_id, item_id, changed, inserted ? DocChangeType.Insert : DocChangeType.Updated);
        }

        /// <summary>Removes the item and tells the watchers; nothing is told when it was not there.</summary>
        internal static void Remove(string data_id, string item_id)
        {
            bool removed = false;
            lock (sync_)
            {
                Dictionary<string, Property> doc;
                if (data_id != null && item_id != null && docs_.TryGetValue(data_id, out doc))
                    removed = doc.Remove(item_id);
            }
            if (removed) Notify(data_id, item_id, new List<uint>(), DocChangeType.Remove);
        }

        /// <summary>Replaces a whole document and tells the watchers it was reloaded.</summary>
        internal static void Reset(string data_id, IEnumerable<KeyValuePair<string, Property>> items)
        {
            lock (sync_)
            {
                var doc = new Dictionary<string, Property>();
                if (items != null)
                    foreach (var kv in items) doc[kv.Key] = kv.Value.Clone();
                docs_[data_id] = doc;
            }
            Notify(data_id, string.Empty, new List<uint>(), DocChangeType.TotalReset);
        }

        /// <summary>The names of the documents held.</summary>
        internal static List<string> DataIds()
        {
            lock (sync_) return docs_.Keys.ToList();
        }

        /// <summary>Drops every document (sign-out); watchers stay.</summary>
        internal static void Clear()
        {
            lock (sync_) docs_.Clear();
        }

        internal static void Notify(string data_id, string item_id, IList<uint> tags, DocChangeType type)
        {
            DocChangedNotification notification;
            if (!notification_of_.TryGetValue(data_id, out notification)) return;
            EngineQueue.Post(() =>
            {
                List<Action<string, string, IList<uint>, DocChangeType>> list;
                lock (sync_)
                {
                    if (!watchers_.TryGetValue(notification, out list)) return;
                    list = list.ToList();
                }
                foreach (var watcher in list)
                    watcher(data_id, item_id, tags, type);
            });
        }
    }
}
