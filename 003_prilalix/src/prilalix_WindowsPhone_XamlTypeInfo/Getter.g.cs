#pragma warning disable 1591

namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    internal delegate object Getter(object instance);
}

#pragma warning restore 1591
