/*
 * Builds and maintains the alphabetical contact index. Each FriendInGroup is an observable list of
 * friends, ordered by Name, under one index key taken from a Windows CharacterGroupings lookup;
 * FriendInGroups is the full list of such groups. CreateGroups first makes one empty group per
 * grouping label, then fills the matching ones from a friend list, so every label keeps a group
 * even when it holds no friends. The "@" group holds unblocked VFriend entries in addition to
 * their letter group, which is why adding and removing handle it separately.
 */
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.Globalization.Collation;
using nbiz.provider;
using prilalix.Common;

namespace prilalix.Data
{
    public class FriendInGroup : ObservableCollection<Friend>, IGroupKey
    {
        /// <summary>
        /// 分组对应的排序项
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// 构造通讯录分组
        /// </summary>
        /// <param name="key"></param>
        public FriendInGroup(string key)
        {
            this.Key = key;
        }

        /// <summary>
        /// 构造通讯录分组
        /// </summary>
        /// <param name="grouping"></param>
        public FriendInGroup(IGrouping<string, Friend> grouping)
            : base(grouping)
        {
            this.Key = grouping.Key;
        }

        /// <summary>
        /// 构造通讯录分组
        /// </summary>
        /// <param name="key"></param>
        /// <param name="friends"></param>
        public FriendInGroup(string key, IEnumerable<Friend> friends)
            : base(friends)
        {
            Key = key;
        }

        /// <summary>
        /// 在组里加个新朋友
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public bool AddFriend(Friend f)
        {
            // Keeps the group sorted by Name if it already was: the new friend goes before the
            // first member whose Name compares equal or greater. Adding Bob to [Amy, Cat] gives
            // [Amy, Bob, Cat], and a name greater than all others is appended. The result is
            // always true.
            Friend fc = this.FirstOrDefault(c => string.Compare(c.Name, f.Name) >= 0);
            if (fc != null)
                this.Insert(this.IndexOf(fc), f);
            else
                this.Add(f);
            return true;
        }

        /// <summary>
        /// 从组里移出一个好友
        /// </summary>
        /// <param name="uid">要移出的好友</param>
        /// <returns>移出的好友对象</returns>
        public Friend Remove(string uid)
        {
            // Only the first friend with a matching Uid is removed and returned; null means no
            // member had it.
            for (int i = 0; i < this.Count; ++i)
            {
                Friend f = this.Items[i];
                if (f.Uid == uid)
                {
                    RemoveAt(i);
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取组里的联系人对象
        /// </summary>
        /// <param name="uid">如果没有存储，则返回null</param>
        public Friend this[string uid]
        {
            get
            {
                return this.FirstOrDefault((Friend c) =>
                {
                    return c.Uid == uid;
                });
            }
        }

        /// <summary>
        /// 取得将联系人所对应的组索引字符
        /// </summary>
        /// <param name="f"></param>
        /// <param name="slg"></param>
        /// <returns></returns>
        public static string GetKey(Friend f, CharacterGroupings slg)
        {
            return FriendInGroup.GetKey(f.Name, slg);
        }

        /// <summary>
        /// 取得将联系人所对应的组索引字符
        /// </summary>
        /// <param name="content"></param>
        /// <param name="slg"></param>
        /// <returns></returns>
        public static string GetKey(string content, CharacterGroupings slg)
        {
            // Blank or null content falls into "#". A lookup that answers "..." is also mapped to
            // "#", so those names share the "#" group with blank names.
            string key = "#";
            if (!string.IsNullOrWhiteSpace(content))
                key = slg.Lookup(content);
            if (key == "...") key = "#";
            return key;
        }

        /// <summary>
        /// 创建通讯录分组
        /// </summary>
        /// <returns></returns>
        public static List<FriendInGroup> CreateGroups(CharacterGroupings slg)
        {
            List<FriendInGroup> groups = new List<FriendInGroup>();
            
            // Blank labels are skipped and the "..." label becomes the "@" group. GetKey maps
            // "..." to "#" rather than "@".
            foreach (var g in slg)
            {
                if (string.IsNullOrWhiteSpace(g.Label))
                    continue;
                if (g.Label == "...")
                {
                    groups.Add(new FriendInGroup("@"));
                }
                else
                {
                    groups.Add(new FriendInGroup(g.Label));
                }
            }

            groups.Sort(new System.Comparison<FriendInGroup>(                
                (FriendInGroup c1, FriendInGroup c2) =>
            {
                // The "#" group is forced to the end and the rest follow string.Compare, so labels
                // A, #, B sort as A, B, #.
                return (c1.Key == "#") ? 1 : (c2.Key == "#" ? -1 : string.Compare(c1.Key, c2.Key));
            }));
            return groups;
        }

        /// <summary>
        /// 将好友列表分组
        /// 
        /// 该方法无锁，在非主UI线程调用时，请自行加锁；在主UI线程调用不需要加锁
        /// </summary>
        /// <param name="friends">要分组的好友</param>
        /// <param name="sort">是否排序</param>
        /// <returns>好友分组</returns>
        public static List<FriendInGroup> CreateGroups(IEnumerable<Friend> friends, bool sort)
        {
            CharacterGroupings slg = new CharacterGroupings();
            List<FriendInGroup> groups = CreateGroups(slg);
            // A null friend list returns the empty label groups rather than null.
            if (friends == null)
                return groups;
            // 先进行全部好友/订阅号 分组操作
            IEnumerable<FriendInGroup> gfl = sort ? friends.Where(f => (f.BasicType == (uint)UserType.Friend || f.BasicType == (uint)UserType.VFriend) && (f.ExternType & (uint)UserType.Blocked) == 0)
                .Select(f => new { f = f, key = GetKey(f, slg) }).OrderBy(a => a.f.Name).GroupBy(a => a.key, a => a.f).Select(g => new FriendInGroup(g))
                :
                friends.Where(f => (f.BasicType == (uint)UserType.Friend || f.BasicType == (uint)UserType.VFriend) && (f.ExternType & (uint)UserType.Blocked) == 0)
                .Select(f => new { f = f, key = GetKey(f, slg) }).OrderBy(a => a.f.Name).GroupBy(a => a.key, a => a.f).Select(g => new FriendInGroup(g));
            // 再进行全部订阅号分组操作 
            IEnumerable<FriendInGroup> gsl = sort ? friends.Where(f => f.BasicType == (uint)UserType.VFriend && (f.ExternType & (uint)UserType.Blocked) == 0)
                .Select(f => new { f = f, key = "@" }).OrderBy(a => a.f.Name).GroupBy(a => a.key, a => a.f).Select(g => new FriendInGroup(g))
                :
                friends.Where(f => f.BasicType == (uint)UserType.VFriend && (f.ExternType & (uint)UserType.Blocked) == 0)
                .Select(f => new { f = f, key = "@" }).OrderBy(a => a.f.Name).GroupBy(a => a.key, a => a.f).Select(g => new FriendInGroup(g));
            // 按分组顺序进行合并
            int idx = 0;
            // The VFriend query runs here, when it is enumerated. It keeps unblocked VFriend
            // entries under the single key "@", ordered by Name, and its one group replaces the
            // empty "@" group if that group exists.
            foreach (var g in gsl){
                idx = groups.FindIndex(c => c.Key == g.Key);
                if (idx != -1)
                    groups[idx] = g;
            }
            // This query keeps friends whose BasicType is Friend or VFriend and whose ExternType
            // lacks the Blocked bit. It orders them by Name and groups them by GetKey; each group
            // replaces the empty one with the same key, and a key with no matching label is
            // dropped. Amy as Friend and Bob as VFriend give A [Amy], B [Bob] and @ [Bob], and the
            // other labels stay empty.
            foreach (var g in gfl) {
                idx = groups.FindIndex(c => c.Key == g.Key);
                if (idx != -1)
                    groups[idx] = g;
            }
            return groups;
        }
    }

    /// <summary>
    /// 通讯录分组集合
    /// </summary>
    public class FriendInGroups : List<FriendInGroup>
    {
        public FriendInGroups(IList<FriendInGroup> list)
            : base(list)
        {
        }

        /// <summary>
        /// 删除通讯录好友
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public Friend RemoveFriend(string uid)
        {
            // Groups are visited in list order and the uid is removed from each one reached. The
            // loop returns at the first non-"@" group that held it and leaves later groups
            // untouched. An id found only in "@" is removed there, but null is returned.
            foreach (FriendInGroup al in this)
            {
                Friend f = al.Remove(uid);
                if (f != null && al.Key != "@")
                {
                    return f;
                }
            }
            
            return null;
        }

        /// <summary>
        /// 向通讯录添加好友
        /// </summary>
        /// <param name="f"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        public bool AddFriend(Friend f, FriendInGroup g = null) {
            // When g is null, a group with the friend's GetKey key must already exist, and "@"
            // must exist for unblocked VFriend entries; the indexer returns null for unknown keys,
            // and AddFriend would then be called on null. Unlike CreateGroups, the first group
            // takes the friend whatever its type or blocked state.
            CharacterGroupings slg = new CharacterGroupings();
            string key = FriendInGroup.GetKey(f, slg);
            FriendInGroup tmpg = g;
            if (tmpg == null)
                tmpg = this[key];
            tmpg.AddFriend(f);
            if (f.BasicType == (uint)UserType.VFriend && (f.ExternType & (uint)UserType.Blocked) == 0) {
                tmpg = this["@"];
                tmpg.AddFriend(f);
            }
            return true;
        }

        /// <summary>
        /// 获取指定分组
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public FriendInGroup this[string key]
        {
            get
            {
                // Linear search by Key; null when no group has that key.
                foreach (FriendInGroup al in this)
                {
                    if (al.Key == key)
                    {
                        return al;
                    }
                }
                return null;
            }
        }
    }
}
