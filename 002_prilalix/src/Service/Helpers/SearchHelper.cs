/*
 * Extension methods that decide whether a friend, team, public account, stranger or public account
 * base matches a search text. Each overload lowercases the filter and builds a SpellingUnit from
 * the lowercased name through ToolProvider.ConvertToSpellUnit. It then uses ordinal Contains to
 * test the fullspell_ and simplespell_ forms, the lowercased name itself and, depending on the
 * type, a nick, mobile, phone number or YID. The overloads share no state and can be called in any
 * order; a null target gives false, while a null filter throws from ToLower.
 */
using nbiz.provider;
using prilalix.Data;

namespace prilalix.Service.Helpers
{
    /// <summary>
    /// 搜索助手
    /// </summary>
    public static class SearchHelper
    {
        /// <summary>
        /// 判断好友是否符合搜索条件
        /// </summary>
        /// <param name="f">好友对象</param>
        /// <param name="filter">过滤器</param> 
        /// <returns>如果符合搜索条件则返回true，否则返回false</returns>
        public static bool IsMatch(this Friend f, string filter)
        {
            // A null friend yields false before any property is read; the filter itself is not
            // checked, so a null filter throws at the next step.
            if (f == null)
            {
                return false;
            }
            // The filter is lowercased once with the current culture and every candidate is
            // lowercased too, so "AB" and "ab" find the same entries. An empty filter is contained
            // in every string, so any friend whose fields can be read matches.
            string filterLower = filter.ToLower();
            // Both the name and the nick are converted, so a search can hit either one's
            // fullspell_ or simplespell_ text.
            SpellingUnit nameSpellUnit = ToolProvider.ConvertToSpellUnit(f.Name.ToLower());
            SpellingUnit nickSpellUnit = ToolProvider.ConvertToSpellUnit(f.UserInfo.Nick.ToLower());
            // Checks run left to right and stop at the first hit. For example, filter "Ab" becomes
            // "ab", and a Name of "Abby" matches at the plain name test even if neither spelling
            // form contains it. Mobile is not lowercased, so only filters without uppercase
            // letters, such as digits, can match it.
            return nameSpellUnit.fullspell_.ToLower().Contains(filterLower)
                        || nameSpellUnit.simplespell_.ToLower().Contains(filterLower)
                        || nickSpellUnit.fullspell_.ToLower().Contains(filterLower)
                        || nickSpellUnit.simplespell_.ToLower().Contains(filterLower)
                        || f.Name.ToLower().Contains(filterLower)
                        || f.UserInfo.Nick.ToLower().Contains(filterLower)
                        || f.UserInfo.Mobile.Contains(filterLower);
        }


        /// <summary>
        /// 判断群是否符合搜索条件
        /// </summary>
        /// <param name="t">群对象</param>
        /// <param name="filter">过滤器</param> 
        /// <returns>如果符合搜索条件则返回true，否则返回false</returns>
        public static bool IsMatch(this Team t, string filter)
        {
            if (t == null)
            {
                return false;
            }
            string filterLower = filter.ToLower();

            // Teams are matched on their name only, in its fullspell_, simplespell_ and plain
            // lowercased forms.
            SpellingUnit nameSpellUnit = ToolProvider.ConvertToSpellUnit(t.Name.ToLower());
            return nameSpellUnit.fullspell_.ToLower().Contains(filterLower)
                        || nameSpellUnit.simplespell_.ToLower().Contains(filterLower)
                        || t.Name.ToLower().Contains(filterLower);
        }

        /// <summary>
        /// 判断公共帐号是否符合搜索条件
        /// </summary>
        /// <param name="p">公共帐号对象基类</param>
        /// <param name="filter">过滤器</param> 
        /// <returns>如果符合搜索条件则返回true，否则返回false</returns> 
        public static bool IsMatch(this PublicAccountBase p, string filter)
        {
            if (p == null)
            {
                return false;
            }
            string filterLower = filter.ToLower();

            // The name comes from DetailInfo; YID is tested only when it is non-empty, so an
            // account without one can still match by name.
            SpellingUnit nameSpellUnit = ToolProvider.ConvertToSpellUnit(p.DetailInfo.Name.ToLower());
            return nameSpellUnit.fullspell_.ToLower().Contains(filterLower)
                        || nameSpellUnit.simplespell_.ToLower().Contains(filterLower)
                        || p.DetailInfo.Name.ToLower().Contains(filterLower)
                        || (!string.IsNullOrEmpty(p.DetailInfo.YID)
                        && p.DetailInfo.YID.ToLower().Contains(filterLower));
        }

        /// <summary>
        /// 判断陌生人是否符合搜索条件
        /// </summary>
        /// <param name="s">陌生人对象</param>
        /// <param name="filter">过滤器</param> 
        /// <returns>如果符合搜索条件则返回true，否则返回false</returns>
        public static bool IsMatch(this Stranger s, string filter)
        {
            if (s == null)
            {
                return false;
            }
            string filterLower = filter.ToLower();
            // Strangers are matched on the spellings of the name, the plain name, and a phone
            // number.
            SpellingUnit nameSpellUnit = ToolProvider.ConvertToSpellUnit(s.Name.ToLower());
            return nameSpellUnit.fullspell_.ToLower().Contains(filterLower)
                        || nameSpellUnit.simplespell_.ToLower().Contains(filterLower)
                        || s.Name.ToLower().Contains(filterLower)
                        || (!string.IsNullOrWhiteSpace(s.PhoneNumber)
                           && s.PhoneNumber.Contains(filterLower));
        }


        /// <summary> 
        /// 判断公共帐号是否符合搜索条件
        /// </summary>
        /// <param name="p">公共帐号对象</param>
        /// <param name="filter">过滤器</param> 
        /// <returns>如果符合搜索条件则返回true，否则返回false</returns>  
        public static bool IsMatch(this PublicAccount p, string filter)
        {
            if (p == null)
            {
                return false;
            }
            string filterLower = filter.ToLower();

            SpellingUnit nameSpellUnit = ToolProvider.ConvertToSpellUnit(p.DetailInfo.Name.ToLower());



            // The same rule as the PublicAccountBase overload applies: the spellings of
            // DetailInfo.Name, the plain name, then a non-empty YID.
            return nameSpellUnit.fullspell_.ToLower().Contains(filterLower)
                        || nameSpellUnit.simplespell_.ToLower().Contains(filterLower)
                        || p.DetailInfo.Name.ToLower().Contains(filterLower)
                        || (!string.IsNullOrEmpty(p.DetailInfo.YID)
                        && p.DetailInfo.YID.ToLower().Contains(filterLower));
        }
    }
}
