/*
 * Contract for an object that exposes a read-only WebViewComponent.
 */
using System.Collections.Generic;
using ESObject = System.Collections.Generic.Dictionary<string, object>;

namespace prilalix
{
    public interface ISupportJsonRPC
    {
        prilalix.Common.Controls.WebViewComponent WebViewComponent { get; }
    }
}
