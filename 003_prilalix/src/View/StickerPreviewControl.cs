/*
 * A templated ContentControl that shows one sticker image and, through a template button, opens
 * the detail popup for that sticker's pack. The constructor applies a style from app resources,
 * resets the service's shared StickerDetailData to an empty item, and binds the control to itself.
 * Init gets the image URL from the service and takes the pack name from the text before the first
 * '/'. It then builds detail data from cached pack info, or awaits a server request when the pack
 * is not cached. The detail button passes the same shared StickerDetailData object, so the popup
 * shows whatever that property holds at click time.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using prilalix.Service;
using prilalix.View;

namespace prilalix.View
{
    /// <summary>
    /// StickerPreviewControl表情预览控件
    /// 显示单个表情的预览，并可打开表情包详情。
    /// </summary>
    public partial class StickerPreviewControl : ContentControl
    {    
        /// <summary>
        /// 详情按钮
        /// </summary>
        Button _uiDetailButton = null;

        /// <summary>
        /// 表情商店数据源
        /// </summary>
        public Data.StickerDataSet DataSet { get; set; }

        /// <summary>
        /// 表情图片的URl
        /// </summary>
        public string StickerUrl
        {
            get { return (string)GetValue(StickerUrlProperty); }
            set { SetValue(StickerUrlProperty, value); }
        }

        public static readonly DependencyProperty StickerUrlProperty =
            DependencyProperty.Register("StickerUrl", typeof(string), typeof(StickerPreviewControl), new PropertyMetadata(null));

        public StickerPreviewControl()
        {
            //样式表
            this.Style = Application.Current.Resources["StickerPreviewControlStyle"] as Style;
            StickerService Service = DataCenter.GetService<StickerService>();

            // The data set is shared through the service, so this reset clears any detail data
            // left by an earlier preview.
            Service.StickerDataSet.StickerDetailData = null;
            Service.StickerDataSet.StickerDetailData = new Data.StickerShopListItemData();
            DataSet = Service.StickerDataSet;
            // The control is its own DataContext, so bindings in the style resolve against
            // StickerUrl and DataSet.
            this.DataContext = this;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //详情按钮
            this._uiDetailButton = this.GetTemplateChild("DetailButton") as Button;
            // If the template has no DetailButton part, the control still shows the image but
            // offers no way to open details.
            if (this._uiDetailButton == null) { return; }
            this._uiDetailButton.Click += DetailButton_Click;
        }

        private void DetailButton_Click(object sender, RoutedEventArgs e)
        {
            StickerDetailShow stickerDetailShow = new StickerDetailShow();
            stickerDetailShow.ShowStickerInfo(this.DataSet.StickerDetailData);
        }

        public async void Init(string stickerFullName)
        {
            StickerService Service = DataCenter.GetService<StickerService>();
            string stickeUrl = null;

            Service.QueryStickerUrl(stickerFullName, out stickeUrl);

            // StickerUrl is set before the name is parsed, so the image shows even when the name
            // has no pack part.
            this.StickerUrl = stickeUrl;

            // For "pack1/smile", splitIndex is 5 and the pack name becomes "pack1". A name with no
            // '/' returns here, which leaves the constructor's empty detail item.
            int splitIndex = stickerFullName.IndexOf('/');
             if (splitIndex == -1)
             {
                 return;
             }
            string stickerPackName = stickerFullName.Substring(0,splitIndex);
          
            Data.StickerInfoData StickerInfo = null;
            if (Service.StickerInfoQueryMap.TryGetValue(stickerPackName, out StickerInfo))
            {
                Data.StickerShopListItemData item = new Data.StickerShopListItemData(StickerInfo);
                Service.StickerDataSet.StickerDetailData = item;
            }
            else
            {
                // On a cache miss, this method stores no detail data itself and only awaits the
                // request. Because it is async void, callers continue before the request finishes.
                await Service.RequestChartletInfoFromServer(stickerPackName);
            }
        }

    }
}
