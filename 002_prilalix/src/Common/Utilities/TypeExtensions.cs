using System;
using System.Collections.Generic;
using System.Reflection;

namespace prilalix.Common.Utilities
{
    /// <summary>
    /// 类型与空值的扩展方法
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// Finds a type by its full name in every loaded assembly, so this library can name the
        /// app's pages (prilalix.View.SessionPage, prilalix.MainPage) without referencing the app.
        /// Returns null when no loaded assembly holds the name.
        /// </summary>
        public static Type GetType(string typeName)
        {
            Type type = Type.GetType(typeName);
            if (type != null)
            {
                return type;
            }

            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(typeName);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        public static bool IsNull(this object obj)
        {
            return obj == null;
        }

        public static bool IsNotNull(this object obj)
        {
            return obj != null;
        }

        public static bool IsNotNullOrEmptyString(this string str)
        {
            return !string.IsNullOrEmpty(str);
        }

        public static bool IsNotNullOrEmpty<T>(this ICollection<T> collection)
        {
            return collection != null && collection.Count > 0;
        }
    }
}
