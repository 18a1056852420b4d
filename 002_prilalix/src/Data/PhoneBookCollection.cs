/*
 * Stores phone-book contacts as a list of Stranger, with lookups by Sid and by phone number, and
 * builds alphabetical index groups for the contacts view from the locale's character groupings.
 * Grouping first creates one empty group per non-blank label and sorts them with '#' last, then
 * fills the groups whose keys match keys computed from contact names. The two SNS block-list
 * collection types are declared here as well.
 */
using nbiz.provider;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Globalization.Collation;
using prilalix.Common;
using prilalix.Common.Utilities;
using Windows.Storage;
using Newtonsoft.Json;
using System.IO.Compression;
using Windows.Storage.AccessCache;

namespace prilalix.Data
{
    /// <summary>
    /// 电话本联系人集合。
    /// </summary>
    public class PhoneBookCollection : List<Stranger>
    {
        public PhoneBookCollection()
            : base()
        {
        }

        public PhoneBookCollection(IEnumerable<Stranger> list)
            : base(list)
        {
        }
        
        /// <summary>
        /// A linear search that returns the first contact whose Sid equals the given string, or
        /// null if none does; duplicates after the first are never reached.
        /// </summary>
        public Stranger this[string sid]
        {
            get { return this.FirstOrDefault(c => c.Sid == sid); }
        }

        public Stranger FindByMobile(string mobile)
        {
            return this.FirstOrDefault(c => c.PhoneNumber == mobile);
        }

        #region 用于通讯录的分组
        /// <summary>
        /// Puts the '#' group after every other key and otherwise uses culture-aware
        /// string.Compare, so keys B, #, A sort to A, B, #.
        /// </summary>
        private static Comparison<AlphaKeyGroup<Stranger>> CompareAlphaKeyGroupKey = (c1, c2) => (c1.Key == "#") ? 1 : ((c2.Key == "#") ? -1 : string.Compare(c1.Key, c2.Key));
        public static List<AlphaKeyGroup<Stranger>> CreateGroups(CharacterGroupings slg)
        {
            List<AlphaKeyGroup<Stranger>> source = new List<AlphaKeyGroup<Stranger>>();
            foreach (CharacterGrouping g in slg)
            {
                if (!string.IsNullOrWhiteSpace(g.Label))
                {
                    // The '...' grouping label is kept under the key '@' instead.
                    if (g.Label == "...")
                    {
                        source.Add(new AlphaKeyGroup<Stranger>("@"));
                    }
                    else
                    {
                        source.Add(new AlphaKeyGroup<Stranger>(g.Label));
                    }
                }
            }

            source.Sort(CompareAlphaKeyGroupKey);
            return source;
        }

        public static List<AlphaKeyGroup<Stranger>> CreateGroups(IEnumerable<Stranger> list, bool only_mobile, bool sort)
        {
            CharacterGroupings slg = new CharacterGroupings();
            List<AlphaKeyGroup<Stranger>> groups = CreateGroups(slg);
            if (list == null)
            {
                return groups;
            }

            // Contacts are optionally filtered to mobile numbers and keyed by FriendInGroup.GetKey
            // on their name. When sort is true they are ordered by name first, and GroupBy keeps
            // that order inside each group.
            var SortedGroups = sort ?
                list.Where(f => only_mobile ? Utils.IsMobileNumber(f.PhoneNumber) : true).Select(f => new { f, key = FriendInGroup.GetKey(f.Name, slg) })
                    .OrderBy(a => a.f.Name).GroupBy(a => a.key, a => a.f).Select(g => new AlphaKeyGroup<Stranger>(g))
                :
                list.Where(f => only_mobile ? Utils.IsMobileNumber(f.PhoneNumber) : true).Select(f => new { f, key = FriendInGroup.GetKey(f.Name, slg) })
                    .GroupBy(a => a.key, a => a.f).Select(g => new AlphaKeyGroup<Stranger>(g));
            foreach (var g in SortedGroups)
            {
                // A filled group replaces the empty placeholder with the same key. A group whose
                // key matches no placeholder is dropped, and placeholders with no contacts stay
                // empty.
                int idx = groups.FindIndex(c => c.Key == g.Key);
                if (idx != -1)
                {
                    groups[idx] = g;
                }
            }
            return groups;
        }
        #endregion
    }
    /// <summary>
    /// 黑名单集合
    /// </summary>
    public class SNSBlacklist : ObservableCollection<Friend>
    { }
    /// <summary>
    /// 被拉入黑名单的集合
    /// </summary>
    public class SNSBlockedlist : ObservableCollection<Friend>
    { }
}
