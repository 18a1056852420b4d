/*
 * Sets the user's prilalix ID. The entered text is checked with Utils.IsValidPrilalixID and then
 * sent through UsersProvider as property 2 of an update request, with the app bar disabled while
 * waiting. The callback ignores replies tagged with any other property. For a matching reply it
 * re-enables the bar on the UI dispatcher, then goes back on code 200 or shows a failure message
 * otherwise.
 */
using System;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Common.Controls;
using prilalix.Resources;
using nbiz.provider;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using prilalix.Common.Utilities;
using prilalix.Service.Helpers;

namespace prilalix.View
{
    public partial class SetYxinID : AwarePage
    {
        /// <summary>
        /// Serves as the Property key when building the request and as the tag the callback filters
        /// replies by.
        /// </summary>
        const uint PPTY_YXNO = 2;
        const uint AE_SUCCESS = 200;

        public SetYxinID()
        {
            this.InitializeComponent();
            this.Loaded += SetYxinID_Loaded;
        }

        private void SetYxinID_Loaded(object sender, RoutedEventArgs e)
        {
            this.PrilalixIDTextbox.Focus(FocusState.Programmatic);
        }

        void SavePrilalixID()
        {
            string prilalixID =  PrilalixIDTextbox.Text;
            // Invalid input returns before the bar is disabled, so the page stays usable and
            // nothing is sent.
            if (Utils.IsValidPrilalixID(prilalixID) == false)
            {
                YxMessageBox.ShowConfirmBox(AppResources.Current["InvalidPrilalixID"], "", null);
                return;
            }

            this.BottomAppBar.IsEnabled = false;
            Property property = new Property();
            property.put(PPTY_YXNO, prilalixID);

            UsersProvider.SetUpdateuinfoCallback(this.ModifyYxinIDCallcakFunc);
            UsersProvider.InvokeUpdateUInfo(property);
        }

        async void ModifyYxinIDCallcakFunc(UpdateUInfoParam param)
        {
            // For a reply with another tag nothing runs, so the bar stays disabled.
            if (param.tag_ == (InfoTag)PPTY_YXNO)
            {
                await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(global::Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                {
                    this.BottomAppBar.IsEnabled = true;
                    if (param.error_ == AE_SUCCESS)
                    {
                        Windows.UI.Xaml.Controls.Frame rootFrame = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
                        rootFrame.GoBack();
                    }
                    else
                    {
                        YxMessageBox.ShowConfirmBox(AppResources.Current["SetPrilalixIDFailed"], "", null);
                    }
                });
            }
        }

        void OnAppBarButtonClick(object sender, RoutedEventArgs e)
        {
            SavePrilalixID();
        }
    }
}
