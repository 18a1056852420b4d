#pragma warning disable 1591

namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    internal delegate void Setter(object instance, object value);
}

#pragma warning restore 1591
