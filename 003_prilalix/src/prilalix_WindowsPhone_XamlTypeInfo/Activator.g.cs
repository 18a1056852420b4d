#pragma warning disable 1591

namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    internal delegate object Activator();
}

#pragma warning restore 1591
