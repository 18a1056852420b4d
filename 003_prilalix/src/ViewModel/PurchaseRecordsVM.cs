/*
 * Loads the current user's purchased sticker packs from the server into an observable list, and
 * opens a detail view when one is tapped. When the page is navigated to, OnNavigatedTo awaits
 * RequestPurchasedList. That method builds the request URL through GetUrl, posts the version and
 * uid, and turns each entry of the response's "categorys" list into a RecordInfo. Each RecordInfo
 * pairs the parsed sticker data with whether a pack of that name is already installed locally.
 * ListItemClickCommand takes one of those records and hands its sticker data to the detail
 * display.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Collections.Generic;

using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using System;

using prilalix.Data;
using prilalix.Service;
using prilalix.Common;
using prilalix.Http;
using prilalix.Service.Helpers;
using prilalix.View;

using nbiz.provider;
using Windows.UI.Popups;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Row model for one purchased pack; both setters go through SetProperty, so bound views are
    /// notified when the data or the installed flag changes.
    /// </summary>
    public class RecordInfo : NotificationObject
    {
        private StickerInfoData _data;
        public StickerInfoData StickerData
        {
            get { return _data; }
            set { SetProperty(ref _data, value); }
        }

        private bool _isLocal;
        public bool IsLocal
        {
            get { return _isLocal; }

            set { SetProperty(ref _isLocal, value); }
        }
    }
    class PurchaseRecordsVM : BaseViewModel
    {
        
        public ObservableCollection<RecordInfo> PuchasedChartletList
        {
            get { return _purchasedChartletsList; }
            set { _purchasedChartletsList = value; }
        }    

        private string GetUrl()
        {
            string url = StickerManager.GetChartletUrl(ChartletUrl.MyChartletRecord);
            return url;
        }    

        private async Task RequestPurchasedList()
        {
            string url = GetUrl();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            
            parameters["version"] = PrilalixCoreProvider.GetYXVersion();
            parameters["uid"] = PrilalixCoreProvider.GetUid();
            
            HttpCustomResponse response = await Service.Helpers.YxWebClientHelper.YxWebRequest(parameters, url);

            // Anything other than a list under "categorys" gives null, and then no rows are added.
            IList<object> puchasedChartlets = StickerManager.RetrieveContentFromResponse(response, "categorys", true) as IList<object>;
            if (puchasedChartlets != null)
            {
                foreach (object chartletData in puchasedChartlets)
                {
                    var info = new RecordInfo();
                    Dictionary<string, object> chartletInfo = chartletData as Dictionary<string, object>;
                    var data = StickerManager.ParseChartletFromJSONData(chartletInfo);
                    // Local status is looked up by pack name, so it reflects what is installed at
                    // the time of this request.
                    info.IsLocal = StickerManager.IsChartletInLocal(data.Name);
                    info.StickerData = data;

                    PuchasedChartletList.Add(info);
                }
            }
        }
        
        /// <summary>
        /// The base handler runs only after the request has completed and the list has been filled.
        /// </summary>
        public override async void OnNavigatedTo(NavigationEventArgs e)
        {
            await RequestPurchasedList();

            base.OnNavigatedTo(e);
        }
        
        private ObservableCollection<RecordInfo> _purchasedChartletsList = 
            new ObservableCollection<RecordInfo>();
        
        private DelegateCommand<RecordInfo> _listItemClickCommand;
        public DelegateCommand<RecordInfo> ListItemClickCommand
        {
            get
            {
                if (_listItemClickCommand == null)
                {
                    // Created once on first access and then reused; the clicked record's data is
                    // wrapped in the shop item type that the detail display accepts.
                    _listItemClickCommand = new DelegateCommand<RecordInfo>((item) =>
                    {
                        var sticker = new StickerShopListItemData(item.StickerData);
                        StickerDetailShow stickerDetailShow = new StickerDetailShow();
                        stickerDetailShow.ShowStickerInfo(sticker);
                    });
                }
                return _listItemClickCommand;
            }
        }
    }
}
