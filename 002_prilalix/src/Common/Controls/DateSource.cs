/*
 * Loads country data from a packaged JSON text file and turns it into keyed groups.
 * ReadCountryDataAsync parses the file into a dictionary whose keys name groups and whose values
 * are arrays of country rows. BuildCountryGroups maps each row of six or more fields to a
 * CountryListItem and files it under the upper-cased key. FindCountryByAreacode rereads and
 * rebuilds everything on each call, then scans for an exact area-code match.
 */
using System;
using Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;

namespace prilalix.Common.Controls
{
    public class CountryListItem
    {
        public string SerachCode { get; set; }

        public string EnglishName { get; set; }

        public string ChineseName { get; set; }

        public string AreaCode { get; set; }

        public string FullPinyin { get; set; }

        public string SimplePinyin { get; set; }

        /// <summary>
        /// The match is a case-sensitive substring test on five fields, skipping SerachCode; it is
        /// true if any field contains keystr, so an empty keystr matches every item.
        /// </summary>
        public bool Compare(string keystr)
        {
            return ((EnglishName.Contains(keystr)) || (ChineseName.Contains(keystr)) || (AreaCode.Contains(keystr)) || (FullPinyin.Contains(keystr)) || (SimplePinyin.Contains(keystr)));
        }
    }

    /// <summary>
    /// Items stay in the order they were added; Key is the group label that is compared in upper
    /// case.
    /// </summary>
    public class  KeyedList<TItem>: IGroupKey
    {
        public string Key { get; set; }

        public List<TItem> InternalList { get; protected set; }

        public KeyedList(string key)
        {
            Key = key;
            InternalList = new List<TItem>();
        }

        public void Add (TItem item)
        {
            InternalList.Add(item);
        }
    }

    public class CountriesSourceBuilder
    {
        private static readonly string CountryDataFile = "Resources/country.txt";
        public static async Task<List<KeyedList<CountryListItem>>> BuildCountryGroups()
        {
            var dic = await ReadCountryDataAsync();
            var groupList = new List<KeyedList<CountryListItem>>();
            foreach (var pair in dic)
            {
                var values = pair.Value as IList<object>;
                //找到当前key的组，如不存在，创建一个新的分组
                var keyGroup = groupList.Find(c => c.Key == pair.Key.ToUpper());

                if (keyGroup == null)
                {
                    keyGroup = new KeyedList<CountryListItem>(pair.Key.ToUpper());
                }

                //根据内容创建国家条目
                foreach (var itemObj in values)
                {
                    var item = itemObj as IList<object>;
                    
                    // Rows that aren't arrays or have fewer than six entries are skipped, and
                    // entries after the sixth are ignored; a five-value row therefore adds
                    // nothing.
                    if (item != null && item.Count >= 6)
                    {
                        var countryItem = new CountryListItem
                        {
                            SerachCode = item[0].ToString(), //编码
                            EnglishName = item[1].ToString(), //英文名
                            ChineseName = item[2].ToString(), //中文名
                            AreaCode = item[3].ToString(), //国家码
                            FullPinyin = item[4].ToString(), //全称拼音
                            SimplePinyin = item[5].ToString() // 简称拼音
                        };
                        keyGroup.Add(countryItem);
                    }
                }

                // Groups are appended in the dictionary's enumeration order, which fixes the order
                // of the returned list.
                groupList.Add(keyGroup);
            }

            return groupList;
        }

        public static async Task<CountryListItem> FindCountryByAreacode(string areacode)
        {
            var allCountryInfos = await BuildCountryGroups();
            foreach (var group in allCountryInfos)
            {
                foreach (CountryListItem item in group.InternalList)
                {
                    // The comparison is an exact string equality on the stored code, so "44"
                    // matches but "+44" does not. The first hit in group order is returned, and
                    // null comes back when nothing matches.
                    if (item.AreaCode == areacode)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        private static async Task<IDictionary<string, object>> ReadCountryDataAsync()
        {
            // The path is relative to the package's install folder, and a missing file faults the
            // returned task.
            var storeFile = await StoreFolderAccess.PackageInstalledFolder.GetFileAsync(CountryDataFile);
            var countryJson = await FileIO.ReadTextAsync(storeFile);
            var dic = JsonParser.FromJson(countryJson);
            return dic;
        }

    }
}
