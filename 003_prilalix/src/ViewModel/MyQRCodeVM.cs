/*
 * Shows the signed-in user's QR code and lets the user cycle through its color styles. OnLoaded
 * reads the code text from DimenProvider, loads the style list from a packaged JSON config,
 * restores the style index saved for this user, then renders a 300 by 300 bitmap into
 * QRCodeBitmap. It also subscribes to DataCenter.UDimenHandler, so a changed code text is rendered
 * again on the UI dispatcher. OnUnload unsubscribes and saves the current style index.
 * EncodeQRCode does all the rendering, for loading, style changes and updates.
 */
using System;
using System.IO;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Json;
using ZXing;
using ZXing.Rendering;
using Windows.UI.Xaml.Media.Imaging;
using System.Threading.Tasks;
using prilalix.Common;
using prilalix.Data;
using Windows.Storage;
using prilalix.Common.Utilities;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.ApplicationModel.Core;
using System.Reactive.Subjects;
using System.Reactive.Linq;

using prilalix.Service;
using nbiz.provider;
using prilalix.Common.Controls;

namespace prilalix.ViewModel
{
    public class MyQRCodeVM : NotificationObject
    {
        /// <summary>
        /// Text encoded into the QR code; when it is null or empty, nothing is rendered.
        /// </summary>
        string _myQRCodeUrlString;
        /// <summary>
        /// Styles loaded from the config file, in file order; null until GetCurrentStyleAsync has
        /// run.
        /// </summary>
        List<QRImageStyleInfo> _qrStylesLit;
        /// <summary>
        /// Settings key under which the chosen style index is stored per user.
        /// </summary>
        string QRStyleStr = "QRStyle";
        /// <summary>
        /// One instance is kept for the view model's lifetime. Styles are copied into it with
        /// CopyFrom rather than replacing the reference, so CurrentStyle returns the same object
        /// throughout.
        /// </summary>
        QRImageStyleInfo _currentQRStyle = new QRImageStyleInfo();

        public MyQRCodeVM()
        {
            UserService service = DataCenter.GetService<UserService>();
            // Read once here; this class never reassigns the property elsewhere.
            MyInfomation = service.DataSet.Self;

        }
        public Friend MyInfomation { get; private set; }        
        private WriteableBitmap qrcodeBitmap;
        /// <summary>
        /// 生成的位图
        /// </summary>
        public WriteableBitmap QRCodeBitmap
        {
            get
            {
                return qrcodeBitmap;
            }
            private set
            {
                SetProperty(ref qrcodeBitmap, value);
            }
        }

        public QRImageStyleInfo CurrentStyle
        {
            get
            {
                return _currentQRStyle;
            }
        }
        /// <summary>
        /// 从用户ID码中生成二维码图片
        /// </summary>
        private void EncodeQRCode()
        {
            if (string.IsNullOrEmpty(_myQRCodeUrlString))
            {
                return;
            }
            PixelDataRenderer renderer = new PixelDataRenderer();

            // QRColor must be a two-character prefix followed by hex digits. Substring throws if
            // it is shorter than two characters, and Convert.ToInt32 throws on non-hex text.
            string color = _currentQRStyle.QRColor.Substring(2);
            int value = -1;
            value = Convert.ToInt32(color, 16);
            // The int's bytes reach FromArgb in BitConverter's order, so on a little-endian
            // machine the lowest-order hex pair becomes alpha and the highest-order pair becomes
            // blue.
            Byte[] c = BitConverter.GetBytes(value);
            renderer.Foreground = Windows.UI.Color.FromArgb(c[0], c[1], c[2], c[3]);
               
            // Renders at a fixed 300 by 300 pixels; assigning through the property raises the
            // change notification for bindings.
            var wreteBitmap = QrCodeUtil.Encode(_myQRCodeUrlString, 300, 300, renderer);
            QRCodeBitmap = wreteBitmap;
        }

        /// <summary>
        /// 更新 二维码
        /// </summary>
        public void ResetQRCode()
        {
            
            CustomMessageBox msg = new CustomMessageBox();
            // Only the right button requests an update. The bitmap changes later, when
            // DataCenter_UDimenHandler sees a different value from DimenProvider.GetDimen.
            msg.Dismissed += (s, e) =>
            {
                if (e.Result == CustomMessageBoxResult.RightButton)
                {
                    DimenProvider.InvokeUpdateDimen();
                }
            };
            msg.Show("", "", prilalix.Resources.AppResources.Current["ResetQrcodeTip"]);
            
            
        }

        private async void DataCenter_UDimenHandler(object sender, DocChangedEventArgs e)
        {
                string dimen = DimenProvider.GetDimen();
                // Skips redrawing when the code text has not changed.
                if (_myQRCodeUrlString != dimen)
                {
                    _myQRCodeUrlString = dimen;
                   // EncodeQRCode creates a WriteableBitmap and sets a bound property, so it runs
                   // on the main view's dispatcher rather than on the thread that raised the
                   // event.
                   await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, EncodeQRCode);
                }
        }
       
        ///<summary>
        ///读取二维码样式
        ///</summary> 
        private  async Task<List<QRImageStyleInfo>> ReadQRStyleInfoAsync()
        {
                List<QRImageStyleInfo> TemList = new List<QRImageStyleInfo>();
                var relativePath = "Assets/QRCodeMakeupResource/QRCodeMakeup.config";
                // Reads from the app package, so every user gets the same style list.
                var readFile = await StoreFolderAccess.PackageInstalledFolder.GetFileAsync(relativePath);
                using (var stream = await StoreFileAccess.OpenStreamForReadAsync(readFile))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string ret = reader.ReadToEnd();
                        List<object> s = Json.JsonParser.Deserialize(ret) as List<object>;
                        if (s != null)
                        {
                            for (int index = 0; index < s.Count; ++index)
                            {
                                object item = s[index];
                                // Array entries that are not JSON objects are skipped.
                                IDictionary<String, Object> valueDic = item as IDictionary<String, Object>;
                                if (valueDic != null)
                                {
                                    object o = prilalix.Common.Utilities.JsonUtil.CreateObjectFromJson(valueDic, typeof(QRImageStyleInfo));
                                    var temStyleInfo = o as QRImageStyleInfo;
                                    // Image names in the config are relative and become
                                    // app-absolute paths under the resource folder. A missing
                                    // background yields the folder path itself, and a missing
                                    // foreground falls back to the app logo.
                                    temStyleInfo.Background = Path.Combine("/Assets/QRCodeMakeupResource/", temStyleInfo.Background ?? string.Empty);
                                    if (!string.IsNullOrEmpty(temStyleInfo.Forceground))
                                    {
                                        temStyleInfo.Forceground = Path.Combine("/Assets/QRCodeMakeupResource/", temStyleInfo.Forceground);
                                    }
                                    else
                                    {
                                        temStyleInfo.Forceground = "/Assets/logo.png";
                                    }
                                    // Index is the entry's position in the JSON array; it is the
                                    // value saved per user and the value ChangeQRStyle advances.
                                    temStyleInfo.Index = index;
                                    TemList.Add(temStyleInfo);
                                }
                            }
                        }

                    }
                }
                return TemList;
        }

        /// <summary>
        /// 获取当前二维码样式
        /// </summary>
        /// <returns></returns>
        private async Task<QRImageStyleInfo> GetCurrentStyleAsync()
        {
                string userid = PrilalixCoreProvider.GetUid();
                prilalix.Data.UserIsolatedStorageSettings storeSettings = new prilalix.Data.UserIsolatedStorageSettings(userid);
                _qrStylesLit = await ReadQRStyleInfoAsync();
                int currentIndex = 0;
                // Without a saved value, index 0 is used; a saved value that is not an integer
                // makes int.Parse throw.
                if (storeSettings.ExistKey(QRStyleStr))
                {
                    currentIndex = int.Parse(storeSettings.GetValue(QRStyleStr).ToString());
                }
                // An out-of-range index, or an empty list, leaves _currentQRStyle as it was.
                if (_qrStylesLit.Count > 0 && currentIndex >= 0 && currentIndex < _qrStylesLit.Count)
                {
                    var style = _qrStylesLit[currentIndex];
                    _currentQRStyle.CopyFrom(style);
                }
                return _currentQRStyle;
        }
        /// <summary>
        /// 改变 二维码样式
        /// </summary>
        public void ChangeQRStyle()
        {
            // Wraps to the first style after the last, e.g. Index 2 with 3 styles gives (2 + 1) %
            // 3 = 0. GetCurrentStyleAsync must have finished with a non-empty list; otherwise
            // _qrStylesLit is null or the modulo divides by zero.
            int newIndex = (_currentQRStyle.Index + 1) % _qrStylesLit.Count;
            _currentQRStyle.CopyFrom(_qrStylesLit[newIndex]);
            EncodeQRCode();
        }

     

        public async void OnLoaded(object sender, RoutedEventArgs e)
        {
                // Renders from the locally available code text first, so a code shows before any
                // refresh arrives.
                _myQRCodeUrlString = DimenProvider.GetDimen();
                await GetCurrentStyleAsync();
                
                EncodeQRCode();

                // Subscribes after the first render. If the user is logged in, a fresh value is
                // then requested, and DataCenter_UDimenHandler handles it.
                DataCenter.UDimenHandler += DataCenter_UDimenHandler;
                if (PrilalixCoreProvider.IsLogin())
                {
                    DimenProvider.InvokeGetDimen();
                }
        }

        public void OnUnload(object sender, RoutedEventArgs e)
        {
            DataCenter.UDimenHandler -= DataCenter_UDimenHandler;

            string userid = PrilalixCoreProvider.GetUid();
            prilalix.Data.UserIsolatedStorageSettings storeSettings = new prilalix.Data.UserIsolatedStorageSettings(userid);
            // Saves the style index per user so GetCurrentStyleAsync restores it next time.
            storeSettings.SetValue(QRStyleStr, _currentQRStyle.Index);
        }
    }
}
