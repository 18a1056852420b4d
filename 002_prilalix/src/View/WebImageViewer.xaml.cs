/*
 * Page hosting the web image viewer. On arrival it builds an ImageViewerData from the navigation
 * parameter, connects the viewer's ItemDisplayed event to it and binds it as DataContext. The
 * current index is kept in CoreApplication.Properties across a forward navigation and restored on
 * return. File-save-picker continuations are passed on to the data object.
 */
using System;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Da;
using System.Collections.Generic;
using prilalix.Common.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.Data;

namespace prilalix.View
{
    public partial class WebImageViewer : AwarePage, IFileSavePickerContinuable
    {
        /// <summary>
        /// Key in CoreApplication.Properties under which the index is parked while another page is
        /// on top.
        /// </summary>
        private String IndexKey = "ImageViewerIndex";

        private ImageViewerData _imgaeViewerDataContext;
        public WebImageViewer()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            //打开图片的时候, 隐藏Image. 因为会resize,所以有一瞬间可以看到两张图片,一张大的,一张小的.
            ImageViewer.Visibility = Visibility.Collapsed;
            WebImageViewerParam param = e.Parameter as WebImageViewerParam;
            _imgaeViewerDataContext = new ImageViewerData(param);
            ImageViewer.ItemDisplayed += _imgaeViewerDataContext.OnItemDisplayedChanged;
            // On back navigation a stored index overrides the one from the parameter: leaving at
            // index 3 and coming back sets ImageIndex to 3.
            if (e.NavigationMode == NavigationMode.Back)
            {
                if (CoreApplication.Properties.ContainsKey(IndexKey))
                {
                    _imgaeViewerDataContext.ImageIndex = int.Parse(CoreApplication.Properties[IndexKey].ToString());
                }
            }
            DataContext = _imgaeViewerDataContext;
            base.OnNavigatedTo(e);
            // The key is removed on every arrival, so an index stored earlier cannot carry over
            // into a later fresh navigation.
            if (CoreApplication.Properties.ContainsKey(IndexKey))
            {
                CoreApplication.Properties.Remove(IndexKey);
            }
            ImageViewer.Visibility = Visibility.Visible;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            ImageViewer.ItemDisplayed -= _imgaeViewerDataContext.OnItemDisplayedChanged;
            // Only a forward navigation to another page saves the index; going back from this page
            // stores nothing.
            if (e.NavigationMode == NavigationMode.New)
            {
                CoreApplication.Properties[IndexKey] = _imgaeViewerDataContext.ImageIndex;
            }
        }


        #region IFileSavePickerContinuable

        public void ContinueFileSavePicker(FileSavePickerContinuationEventArgs args)
        {
            // Skips when the page has no data object yet or the picker returned no file.
            if (_imgaeViewerDataContext != null && args.File != null)
            {
                _imgaeViewerDataContext.ContinueFileSavePicker(args);
            }
        }

        #endregion
    }
}
