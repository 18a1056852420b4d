#pragma warning disable 1591

namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    internal delegate void Setter(object instance, object value);
}

#pragma warning restore 1591
