#pragma warning disable 1591

namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    internal delegate void AddToCollection(object instance, object item);
}

#pragma warning restore 1591
