#pragma warning disable 1591

namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    internal delegate object Activator();
}

#pragma warning restore 1591
