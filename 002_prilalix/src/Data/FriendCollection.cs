/*
 * A string-keyed dictionary of Friend objects that adds nothing to Dictionary beyond an empty
 * default constructor.
 */
using System.Collections.Generic;

namespace prilalix.Data
{
    /// <summary>
    /// 通讯录
    /// </summary>
    public class FriendCollection : Dictionary<string, Friend>
    {
        public FriendCollection()
            : base()
        {
        }
    }
}
