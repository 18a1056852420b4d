/*
 * Groups the public-account data the views work with: followed accounts, recommended categories,
 * search results and a pid-keyed lookup. These are plain auto-properties, so replacing one raises
 * no change notification.
 */
using System.Collections.Generic;
using nbiz.provider;
using Json;
using prilalix.Common;
using prilalix.Service.Helpers;

namespace prilalix.Data
{
    public class PaDataSet : NotificationObject
    {
        #region public properties

        public PublicAccountCollection PublicAccountCollection { get; set; }

        public RecommendPACollection RecommendPACollection { get; set; }

        // 公众账号搜索结果集.
        public PublicAccountCollection PASearchResulesCollection { get; set; }

        public Dictionary<string, PublicAccount> PADictionary { get; set; }

        #endregion public properties
    }
}
