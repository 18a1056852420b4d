/*
 * Keeps an observable list of the account's other trusted devices for binding, and passes device
 * deletion, renaming and the account protection toggle to the auth and config providers. When
 * trusted devices are enabled in config, GetTrustedDeviceAsync registers the update, delete and
 * list callbacks on AuthProvider and requests the list from a pool thread. Each callback moves to
 * the main view's dispatcher. A successful list fetch, delete or rename then rebuilds
 * TrustedDeviceCollection from AuthProvider's current list. Only GetTrustedDevice registers the
 * delete callback, while GetCurrentDevice registers the rename callback on its own.
 */
using nbiz.provider;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.View;

namespace prilalix.ViewModel
{
    /// <summary>
    /// A bindable row for one device. The ID, name, OS and shown client type are wrapped in
    /// NotificationProperty, while DeviceType stays a plain int that serves as the sort key.
    /// </summary>
    public class TrustedDeviceInfo
    {
        public NotificationProperty<string> DeviceID { get; set; }
        public NotificationProperty<string> DeviceName { get; set; }
        public NotificationProperty<string> DeviceOS { get; set; }
        public NotificationProperty<string> DeviceClientType { get; set; }
        public int DeviceType { get; set; }
        public string UserID { get; set; }
        //客户端类型
        public static string WindowsPhone = "Windows Phone设备";
        public static string iPhone = "iPhone";
        public static string Android = "安卓设备";


    }

    public class TrustedDeviceManagerVM
    {
        public ObservableCollection<TrustedDeviceInfo> TrustedDeviceCollection { get; set; }

        /// <summary>
        /// Taken once from SettingService's DataSet in the constructor; this class does not read it
        /// afterwards.
        /// </summary>
        public SettingDataSet ConfigDataSet { get; private set; }

        public TrustedDeviceManagerVM()
        {
            TrustedDeviceCollection = new ObservableCollection<TrustedDeviceInfo>();
            var setting = DataCenter.GetService<SettingService>();
            ConfigDataSet = setting.DataSet;
        }

        /// <summary>
        /// The config bits sent by the protection toggle. This one field is reused for every
        /// toggle, so the account_protection_bits entry is overwritten each time rather than added.
        /// </summary>
        private Dictionary<ConfigBitsMask, uint> map = new Dictionary<ConfigBitsMask, uint>();

        public async Task GetTrustedDeviceAsync()
        {
            // When trusted devices are switched off in config, nothing is requested and the
            // collection stays as it is.
            if(ConfigProvider.IsOpenTrustDevice())
            {
                // GetTrustedDevice runs on the thread pool, and the list itself arrives through
                // OnGetTrustedDeviceCompleted.
                await Task.Run(new Action(GetTrustedDevice));
            }
        }
        /// <summary>
        /// 获取设备列表
        /// </summary>
        private void GetTrustedDevice()
        {
            // The callbacks are set before the request so that the list result, and later delete
            // and rename results, come back to this instance.
            AuthProvider.SetUpdateTrustedDeviceCallback(OnUpdateDeviceInfoCompleted);    
            AuthProvider.SetDeleteTrustedDeviceCallback(OnDeleteDeviceCompleted);
            AuthProvider.SetGetTrustedDeviceListCallback(OnGetTrustedDeviceCompleted);
            AuthProvider.InvokeGetTrustDeviceList();
        }

        public ICommand DeleteDeviceCommand
        {
            get
            {
                // A new command is built on every read. Its parameter is the bound row, and only
                // that row's DeviceID is sent; the outcome arrives in OnDeleteDeviceCompleted.
                return new DelegateCommand<TrustedDeviceInfo>(
                    p =>
                    {
                        AuthProvider.InvokeDeleteTrustDevice(p.DeviceID.RealValue);
                    });
            }
        }
        async void OnDeleteDeviceCompleted(TrustedDeviceInfoParam param)
        {
            // Moves to the main view's dispatcher. On success the list is rebuilt from the
            // provider; on failure nothing changes.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                Windows.UI.Core.CoreDispatcherPriority.Normal,
                async () =>
                {
                    if (param.error_code_ == NConst.ERR_SUCCESS)
                    {
                        await InsertDeviceInfoAsync();
                    }
                });         
                  
        }
        private async void OnGetTrustedDeviceCompleted(TrustedDeviceInfoParam param)
        {
            // Moves to the dispatcher and starts the rebuild; the parameter's error code is not
            // checked on this path.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                Windows.UI.Core.CoreDispatcherPriority.Normal,
                () =>
                {
                    GetTrustedDeviceCompleted();
                });
        }


        public EventHandler<bool> AccountProtectionStateChanged
        {
            get
            {
                return (s, e) =>
                {
                    // A toggle to the state already held in config sends no update and shows no
                    // prompt.
                    if(e == ConfigProvider.IsOpenTrustDevice())
                    {
                        return;
                    }

                    ConfigBitsMask mask = ConfigBitsMask.account_protection_bits;
                    // true is stored as 1 and false as 0.
                    uint set = e ? (uint)1 : 0;
                    map[mask] = set;       

                    // Turning protection off waits for the user to confirm, while turning it on is
                    // sent straight away.
                    if(e == false)
                    {
                        string desc = AppResources.Current["CloseAccountProtecttionTip"];
                        string argument = "";
                        YxMessageBox.Show(desc, argument, (confirm) =>
                        {
                            if (confirm)
                            {
                                ConfigProvider.InvokeUpdateConfig(map);
                            }
                            else
                            {
                                // On cancel, the sender is treated as a SettingItemControl and
                                // switched back on, and the config is left unchanged.
                                var SettingItemControlView = s as SettingItemControl;
                                SettingItemControlView.SetChecked(true);
                            }
                        });
                    }
                    else
                    {
                        ConfigProvider.InvokeUpdateConfig(map);
                    }                  
                };
            }
        }


        /// <summary>
        /// Builds a row from one provider Property, copying the ID, name and OS strings, the user
        /// ID and the integer client type.
        /// </summary>
        private TrustedDeviceInfo PraseDeviceInfo(Property prop)
        {
            TrustedDeviceInfo info = new TrustedDeviceInfo();
            info.DeviceID = new NotificationProperty<string>(prop.get_string(TrustProp.device_id_));
            info.DeviceName = new NotificationProperty<string>(prop.get_string(TrustProp.name_));
            info.DeviceOS = new NotificationProperty<string>(prop.get_string(TrustProp.os_desc_));
            info.UserID = prop.get_string(TrustProp.userid_);
            var ClientType = prop.get_int32(TrustProp.client_type_);
            info.DeviceType = ClientType;

            // The shown client type defaults to the OS description and is replaced by a fixed
            // label only for the three codes below; any other code keeps the OS text.
            string ClientTypeShow = info.DeviceOS.RealValue;
            switch ((ClientType))
            {
                case 52: //移动端og平台
                    ClientTypeShow = TrustedDeviceInfo.WindowsPhone;
                    break;
                case 51: //移动端ios平台
                    ClientTypeShow = TrustedDeviceInfo.iPhone;
                    break;
                // In C#, 07 is an ordinary decimal 7.
                case 07: //移动端Android平台
                    ClientTypeShow = TrustedDeviceInfo.Android;
                    break;
            }

            info.DeviceClientType = new NotificationProperty<string>(ClientTypeShow);

            return info;
        }   
        async void OnUpdateDeviceInfoCompleted(TrustedDeviceInfoParam param)
        {
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                Windows.UI.Core.CoreDispatcherPriority.Normal,
                async() =>
                {
                    if (param.error_code_ == NConst.ERR_SUCCESS)
                    {
                        SlidePrompt.Toast(AppResources.Current["ModifyDeviceNameSuccess"], 2000);
                        //插入数据  
                        await InsertDeviceInfoAsync();

                        // After a successful rename, the app leaves the UpdateDeviceName page if
                        // it is the frame's current page; on any other page the navigation stays
                        // put.
                        Frame frame = Windows.UI.Xaml.Window.Current.Content as Frame;
                        if (frame.Content is UpdateDeviceName)
                        {
                            frame.GoBack();
                        }
                    }
                    else
                    {
                        SlidePrompt.Toast(AppResources.Current["ModifyDeviceNameFailed"], 2000);
                    }
                });
        }

        /// <summary>
        /// Rebuilds TrustedDeviceCollection from AuthProvider's current list. It clears the
        /// collection, then inserts each device except this phone, in DeviceType order.
        /// </summary>
        private async Task InsertDeviceInfoAsync()
        {
            //解析设备
            IList<Property> devices = AuthProvider.GetTrustedDeviceList();
            // The clear and each insert are dispatched to the UI thread because they change the
            // bound ObservableCollection.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                Windows.UI.Core.CoreDispatcherPriority.Normal,
                () =>
                {
                    TrustedDeviceCollection.Clear();
                });
            // A null list leaves the collection empty after the clear.
            if (devices != null)
            {
                var deviceid = SystemInfoUtil.GetDeviceID();

                for (int i = 0; i < devices.Count; i++)
                {
                    TrustedDeviceInfo info = PraseDeviceInfo(devices[i]);

                    // This phone is matched by exact string equality with
                    // SystemInfoUtil.GetDeviceID().
                    if (info.DeviceID.RealValue == deviceid)
                    {
                        continue;
                    }

                    // The insertion point is the first row whose DeviceType is not smaller, which
                    // gives ascending order, and a tie goes in front of earlier rows of the same
                    // type. For example, types [7, 51] and a new 51 give j = 1 and [7, 51 new, 51
                    // old].
                    int j = 0;
                    while (j < TrustedDeviceCollection.Count && info.DeviceType > TrustedDeviceCollection[j].DeviceType)
                    {
                        j = j + 1;
                    }


                    // Each insert is awaited before the next device is placed, so j is always
                    // computed against a collection that already holds every earlier insert.
                    await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                        Windows.UI.Core.CoreDispatcherPriority.Normal,
                        () =>
                        {
                            TrustedDeviceCollection.Insert(j, info);
                        });
                }
            }
        }

        /// <summary>
        /// An async void wrapper that lets the dispatcher callback start the rebuild without
        /// awaiting it.
        /// </summary>
        private async void GetTrustedDeviceCompleted()
        {
            await InsertDeviceInfoAsync();
        }

        /// <summary>
        /// This phone as a trusted device, which the list leaves out, to be renamed on
        /// UpdateDeviceName; the rename's result comes back to this view model. A phone the account
        /// does not trust yet is given with its own name.
        /// </summary>
        public TrustedDeviceInfo GetCurrentDevice()
        {
            // Registers the rename callback here as well, so a rename reports back even if
            // GetTrustedDeviceAsync never ran or skipped registration because trusted devices are
            // disabled.
            AuthProvider.SetUpdateTrustedDeviceCallback(OnUpdateDeviceInfoCompleted);
            var deviceid = SystemInfoUtil.GetDeviceID();
            // Looks for this phone in the list the provider currently holds.
            IList<Property> devices = AuthProvider.GetTrustedDeviceList();
            if (devices != null)
            {
                foreach (Property device in devices)
                {
                    TrustedDeviceInfo info = PraseDeviceInfo(device);
                    if (info.DeviceID.RealValue == deviceid)
                    {
                        return info;
                    }
                }
            }
            // The fallback sets only the ID and the system device name, so DeviceOS,
            // DeviceClientType and UserID stay null and DeviceType is 0.
            return new TrustedDeviceInfo
            {
                DeviceID = new NotificationProperty<string>(deviceid),
                DeviceName = new NotificationProperty<string>(SystemInfoUtil.GetDeviceName()),
            };
        }

    }
}
