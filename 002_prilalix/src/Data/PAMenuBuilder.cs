/*
 * Turns public-account menu JSON into a tree of PublicAccountMenuData. CreateMenus parses the text
 * and reads the "button" array. For each top-level item, CreateMenuRecursive fills name, type, url
 * and key, then recurses into "sub_button". Any exception while parsing or casting is logged and
 * turns the whole result into null. Callers therefore get either every top-level menu or nothing.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Notifications;
using Windows.UI.Popups;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.Data
{
    /// <summary>
    /// String values expected in a menu item's "type" field.
    /// </summary>
    public class PAMenuCommandType
    {
        public static readonly string Click = "click";
        public static readonly string View = "view";
    }      

    /// <summary>
    /// One menu node. SubMenus is null for a leaf, and SubMenuOpened is UI state that is never read
    /// from JSON.
    /// </summary>
    public class PublicAccountMenuData: NotificationObject
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Key { get; set; }
        public string Url { get; set; }

        private PublicAccountMenuData[] _subMenus;
        public PublicAccountMenuData[] SubMenus
        {
            get
            {
                return _subMenus;
            }
            set
            {
                SetProperty<PublicAccountMenuData[]>(ref _subMenus, value);
            }
        }

        private bool _subMenuOpened;
        public bool SubMenuOpened
        {
            get
            {
                return _subMenuOpened;
            }
            set
            {
                SetProperty<bool>(ref _subMenuOpened, value);
            }
        }
    }

    public class PAMenuBuilder
    {
        private static readonly string ButtonJsonTag = "button";
        private static readonly string NameJsonTag = "name";
        private static readonly string TypeJsonTag = "type";
        private static readonly string KeyJsonTag = "key";        
        private static readonly string UrlJsonTag = "url";
        private static readonly string SubButtonJsonTag = "sub_button";

        /// <summary>
        /// Returns null when the key is missing, when its value is null, or when the value is not a
        /// T (the "as" cast). Example: a numeric "name" yields null rather than throwing.
        /// </summary>
        private static T GetValueFromDic<T>(IDictionary<string, object> dic, string key) where T: class
        {
            object value = null;
            if(dic.TryGetValue(key, out value))
            {
                if (value != null)
                {
                    return value as T;
                }
            }
            return null;
        }

        /// <summary>
        /// Fills one node and recurses once per "sub_button" entry, so recursion depth follows the
        /// JSON nesting.
        /// </summary>
        private static void CreateMenuRecursive(IDictionary<string, object> menuItem, PublicAccountMenuData menu)
        {
            menu.Name = GetValueFromDic<string>(menuItem, NameJsonTag);
            menu.Type = GetValueFromDic<string>(menuItem, TypeJsonTag);
            menu.Url = GetValueFromDic<string>(menuItem, UrlJsonTag);
            menu.Key = GetValueFromDic<string>(menuItem, KeyJsonTag);

            IList<object> subMenuList = GetValueFromDic<IList<object>>(menuItem, SubButtonJsonTag);
            // A missing sub_button and an empty one both leave SubMenus null, so consumers need
            // only test for null.
            if ((subMenuList == null) || (subMenuList.Count == 0))
            {
                menu.SubMenus = null;
                return;
            }

            menu.SubMenus = new PublicAccountMenuData[subMenuList.Count];
            // 遍历submenu
            for (int i = 0; i < subMenuList.Count; i++)
            {
                // Direct cast: an entry that is not a JSON object throws InvalidCastException,
                // which CreateMenus catches.
                IDictionary<string, object> subItem = (IDictionary<string, object>)subMenuList[i];
                menu.SubMenus[i] = new PublicAccountMenuData();
                CreateMenuRecursive(subItem, menu.SubMenus[i]);
            }
        }
        /// <summary>
        /// 将json字符串反序列化为菜单对象
        /// </summary>
        /// <param name="menuJson"></param>
        /// <returns></returns>
        public static List<PublicAccountMenuData> CreateMenus(string menuJson)
        {
            // Null or empty input returns null without logging.
            if (string.IsNullOrEmpty(menuJson))
            {
                return null;
            }
            List<PublicAccountMenuData> menus = new List<PublicAccountMenuData>();
            // A missing "button" key (KeyNotFoundException from the indexer), a value that is not
            // a list (foreach over null), or a non-object item all throw inside this block.
            try
            {
                //反序列化为键值对
                IDictionary<string, object> menuDic = Json.JsonParser.FromJson(menuJson);
                // 取到button对应的值，是list
                IList<object> menuItemList = menuDic[ButtonJsonTag] as IList<object>;
                // 遍历一级菜单
                foreach (object menuItem in menuItemList)
                {
                    IDictionary<string, object> menuItemDic = (IDictionary<string, object>)menuItem;
                    PublicAccountMenuData menu = new PublicAccountMenuData();
                    CreateMenuRecursive(menuItemDic, menu);

                    menus.Add(menu);
                }
            }
            catch(Exception)
            {
                //反序列化可能会失败，log error
                LogHelper.LogApp("CreateMenus failed:{0}", menuJson);
                // Menus built before the failure are discarded rather than returned as a partial
                // list.
                menus = null;
                return null;
            }
            

            return menus;
        }
    }
}
