/*
 * Renames a trusted device. Navigation passes a TrustedDeviceInfo whose ID and name are kept in
 * fields, and the app bar button sends that ID with the text box's current text to AuthProvider.
 * The box is filled from _deviceName in its Loaded handler, so OnNavigatedTo must have set the
 * field by then.
 */
using nbiz.provider;
using System;
using Windows.Data.Xml.Dom;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;
using prilalix.Common.Controls;
using prilalix.Service.Helpers;
using prilalix.Resources;
using Windows.Networking.PushNotifications;
using prilalix.Common.Utilities;
namespace prilalix.View
{
    public partial class UpdateDeviceName : AwarePage
    {
        string _deviceID;
        string _deviceName;
        public UpdateDeviceName()
        {
            this.InitializeComponent();
            this.DeviceNameTxtbox.Loaded += DeviceNameTxtbox_Loaded;
        }

        void DeviceNameTxtbox_Loaded(object sender, RoutedEventArgs e)
        {
            this.DeviceNameTxtbox.Text = this._deviceName;
            // Places the caret after the prefilled name so editing starts at its end.
            this.DeviceNameTxtbox.SetCaretToEnd();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            TrustedDeviceInfo deviceInfo =  e.Parameter as TrustedDeviceInfo;
            this._deviceID = deviceInfo.DeviceID.RealValue;
            this._deviceName = deviceInfo.DeviceName.RealValue;
            // Only the ID is unescaped, so "a%20b" becomes "a b" before it is sent; the name is
            // used as given.
            this._deviceID = Uri.UnescapeDataString(this._deviceID);
            base.OnNavigatedTo(e);
        }

        void OnAppBarButtonClick(object sender, RoutedEventArgs e)
        {
            // The text goes out unchecked, even when empty, and this page registers no callback
            // for the result.
            AuthProvider.InvokeUpdateTrustDevice(this._deviceID, this.DeviceNameTxtbox.Text);
        }
    }
}
