#pragma warning disable 1591

namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    internal delegate void AddToDictionary(object instance, object key, object item);
}

#pragma warning restore 1591
