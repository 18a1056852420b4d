/*
 * Keeps one on/off SettingItem for each name of an enum T and finds items by tag or by tag name.
 * InitCollections fills the list with every item starting true, and the Set and Get methods then
 * read and write those items through QueryItem.
 */
using System;
using System.Collections.ObjectModel;

namespace prilalix.Data
{
    public class AppSettingCollections<T> : ObservableCollection<SettingItem<T>>
        where T : struct
    {
        public SettingItem<T> QueryItem(T tag)
        {
            // A linear search that matches tags by their ToString text, so the first of any
            // duplicate items wins; it returns null when nothing matches.
            foreach (var obj in this.Items)
            {
                if (obj.Tag.ToString() == tag.ToString())
                {
                    return obj;
                }
            }

            return null;
        }

        public SettingItem<T> this[T tag]
        {
            get
            {
                return QueryItem(tag);
            }
        }

        public SettingItem<T> this[string TagString]
        {
            get
            {
                T arg;
                // The parse ignores case, and a numeric string such as "1" also parses; a name
                // that matches no member gives null.
                if (Enum.TryParse(TagString, true, out arg))
                {
                    return this[arg];
                }
                return null;
            }
        }

        /// <summary>
        /// Calling this twice adds a second full set, and Enum.GetNames throws ArgumentException if
        /// T is not an enum.
        /// </summary>
        public void InitCollections()
        {
            var type = typeof(T);
            string[] names = Enum.GetNames(type);
            foreach (string _indexName in names)
            {
                var _index = (T)Enum.Parse(type, _indexName, true);
                var _settingItem = new SettingItem<T>(_index, true);
                this.Add(_settingItem);
            }
        }

        public void SetFalseAsDefaultValue(T tag)
        {
            SetItemValue(tag, false);
        }

        public void SetItemValue(T tag, bool value)
        {
            var item = QueryItem(tag);
            if (item != null && item.Value != value)
            {
                item.Value = value;
            }
        }

        public bool GetItemValue(T tag)
        {
            var item = QueryItem(tag);
            if (item == null)
            {
                return false;
            }
            return item.Value;
        }
    }
}
