/*
 * A string-keyed UserInfo dictionary whose one-argument TryGetValue returns the stored value, or
 * null when the key is absent.
 */
using System.Collections.Generic;

namespace prilalix.Data
{
    public class UserInfoCollection : Dictionary<string, UserInfo>
    {
        public UserInfo TryGetValue(string key)
        {
            UserInfo value = null;
            if (!TryGetValue(key, out value))
            {
                value = null;
            }
            return value;
        }
    }

}
