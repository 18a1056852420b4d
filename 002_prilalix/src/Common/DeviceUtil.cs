using Windows.Graphics.Display;
using Windows.UI.Xaml;

namespace prilalix.Common
{
    /// <summary>
    /// 设备信息：屏幕分辨率（物理像素）与当前网络详细状态。
    /// </summary>
    public static class DeviceUtil
    {
        private static NetDetailState _netDetailState = NetDetailState.NotConnected;

        /// <summary>
        /// NetworkUtil hands each change of its detail state on here.
        /// </summary>
        public static void SetNetDetailState(NetDetailState state)
        {
            _netDetailState = state;
        }

        public static NetDetailState GetDeviceNetDetailState()
        {
            return _netDetailState;
        }

        /// <summary>
        /// Window width in physical pixels: view pixels times the display's scale.
        /// </summary>
        public static double GetDeviceResolutionWidth()
        {
            return Window.Current.Bounds.Width * DisplayInformation.GetForCurrentView().RawPixelsPerViewPixel;
        }

        public static double GetDeviceResolutionHeight()
        {
            return Window.Current.Bounds.Height * DisplayInformation.GetForCurrentView().RawPixelsPerViewPixel;
        }
    }
}
