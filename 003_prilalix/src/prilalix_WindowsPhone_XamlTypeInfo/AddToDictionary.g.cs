#pragma warning disable 1591

namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    internal delegate void AddToDictionary(object instance, object key, object item);
}

#pragma warning restore 1591
