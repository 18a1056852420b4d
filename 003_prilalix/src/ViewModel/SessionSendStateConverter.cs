/*
 * A binding converter that maps a send state to a status icon: an animated image while sending, an
 * error image on failure, and null for any other state.
 */
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// SendState -> SendStateImagePath 状态转换类
    /// </summary>
    public class SessionSendStateConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            SendState sendState = (SendState)value;
            string path = string.Empty;
            if (sendState == SendState.kMsgStateSending)
            {
                path = "ms-appx:///Assets/Session/Msg/IconSending.gif";
            }
            else if (sendState == SendState.kMsgStateSendFailed)
            {
                path = "ms-appx:///Assets/Session/Msg/IconSendError.png";
            }
            // The empty path marks every state other than sending or failed, so no BitmapImage is
            // created for them.
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            return new BitmapImage(new System.Uri(path));
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
