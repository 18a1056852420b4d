/*
 * A view model that exposes the folded public-account sessions held by the session service's data
 * set. It reports a page-entry statistics event when constructed.
 */
using Windows.Foundation;
using prilalix.Service;
using prilalix.Data;
using prilalix.Common;
using prilalix.Da;

namespace prilalix.ViewModel
{
    public class PublicAccountSessionListVM 
    {
        /// <summary>
        /// 公众号Session
        /// </summary>
        public SessionCollection PublicAccountSessionCollection { get; private set; }
        public PublicAccountSessionListVM()
            : base()
        {
            var _service = DataCenter.GetService<SessionService>();
            // The collection is taken from the service rather than copied into a new one.
            PublicAccountSessionCollection = _service.DataSet.FoldedPublicAccountsSessions;
            EventStatistics.ReportEvent(InteractionEvent.PublicAccount.kPublicAccountListPageEnter, null);
        }

    }
}
