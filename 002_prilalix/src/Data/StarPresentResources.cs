/*
 * Plain holder for a star-level resource offer; its auto properties raise no change notifications
 * despite the notifying base.
 */
using prilalix.Common;

namespace prilalix.Data
{
    public class StarPresentResources : NotificationObject
    {
        public string Title { get; set; }
        public uint StarLevel { get; set; }
        public uint Quota { get; set; }
        public string Info { get; set; }
        public string Expire { get; set; }
    }

}
