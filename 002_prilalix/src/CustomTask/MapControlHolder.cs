/*
 * Shows a map inside a templated control, either centred on a location supplied by the caller or
 * on the device's current position from the location service. Whichever location is used ends up
 * with a zoom of 16, a description pin and hidden landmark, traffic and pedestrian layers. The
 * mode is chosen when the template is applied, by whether SetLocation has stored arguments by
 * then. The send button hands the stored arguments to the bound command. MapControlTask binds a
 * command that keeps those arguments and closes the popup.
 */
using System;
using Windows.ApplicationModel.Core;
using Windows.Devices.Geolocation;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Maps;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Foundation;
using prilalix.Common;
using prilalix.Service;
using prilalix.Data;

namespace prilalix.CustomTask
{
    /// <summary>
    /// 内建任务--地图控件占位符
    /// </summary>
    class MapControlHolder : ContentControl
    {
        //地图控件
        MapControl _mapControl = null;
        //按钮功能栏
        StackPanel _mapControlAppBar = null;
        //消息按钮功能
        Button _mapControlSendBtn = null;

        //地图参数
        private MapTaskArgs _mapTaskArgs = null;

        /// <summary>
        /// Registered as a dependency property so a command can be bound or set from outside; with
        /// the default of null, the send button does nothing.
        /// </summary>
        public static readonly DependencyProperty SendButtonCommandProperty =
            DependencyProperty.Register("SendButtonCommand", typeof(System.Windows.Input.ICommand), typeof(MapControlHolder), new PropertyMetadata(null));

        public System.Windows.Input.ICommand SendButtonCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(SendButtonCommandProperty); }
            set { SetValue(SendButtonCommandProperty, value); }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public MapControlHolder()
        {            
            // The template must supply parts named MapControl, MapControlAppBar and ButtonSend,
            // which OnApplyTemplate looks up by name.
            this.Style = Application.Current.Resources["MapControlHolderStyle"] as Style;
        }

        /// <summary>
        /// appling control template
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //获取模版中地图控件
            _mapControl = this.GetTemplateChild("MapControl") as MapControl;
            _mapControlAppBar = this.GetTemplateChild("MapControlAppBar") as StackPanel;
            _mapControlSendBtn = this.GetTemplateChild("ButtonSend") as Button;

            // A template without a ButtonSend part simply gets no click handler.
            if (_mapControlSendBtn != null)
            {
                _mapControlSendBtn.Click += new RoutedEventHandler(MapControlSendBtn_Click);
            }

            //地图控件功能按钮
            if (_mapTaskArgs != null)
            {
                // With a caller-supplied location the button bar is collapsed, so it stays visible
                // only in current-position mode.
                _mapControlAppBar.Visibility = Visibility.Collapsed;
            }

            //设置地图显示模式
            if (_mapTaskArgs != null)
            {
                this.LocateLocation();
            }
            else
            {
                this.LocateCurrentLocation();
            }
        }

        /// <summary>
        /// 地图发送事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControlSendBtn_Click(object sender, RoutedEventArgs e)
        {
            //执行绑定的命令
            if (SendButtonCommand != null && SendButtonCommand.CanExecute(_mapTaskArgs))
            {
                // The same arguments passed to CanExecute are executed; after a lookup that threw
                // they may still be null.
                SendButtonCommand.Execute(_mapTaskArgs);
            }
        }

        /// <summary>
        /// 设置要显示的位置
        /// </summary>
        /// <param name="args"></param>
        public void SetLocation(MapTaskArgs args)
        {
            // Only stores the arguments; they affect the display only if this runs before the
            // template is applied.
            _mapTaskArgs = args;
        }

        /// <summary>
        /// 定位到位置
        /// </summary>
        private void LocateLocation()
        {
            var geoPosition = new Geopoint(new BasicGeoposition
            {
                Latitude = _mapTaskArgs.Latitude,
                Longitude = _mapTaskArgs.Longitude
            });

            //设置地图的缩放级别
            _mapControl.Center = geoPosition;
            _mapControl.ZoomLevel = 16;

            _mapControl.LandmarksVisible = false;  //关闭地标显示
            _mapControl.TrafficFlowVisible = false;  //关闭车流量显示
            _mapControl.PedestrianFeaturesVisible = false;//关闭行人功能

            var pin = CreatePushPin(_mapTaskArgs.Desc);
            MapControl.SetLocation(pin, geoPosition);
            // The anchor (0.5, 1) puts the pin's bottom-centre on the point, so the pin appears to
            // stand on the location.
            MapControl.SetNormalizedAnchorPoint(pin, new Point(0.5, 1));
            _mapControl.Children.Add(pin);
        }

        /// <summary>
        /// 定位到当前位置
        /// </summary>
        private async void LocateCurrentLocation()
        {
            //获取位置服务对象
            LocateService locateService = DataCenter.GetService<LocateService>();

            // Any exception from the lookup or the map updates is swallowed, leaving the map as it
            // was and the arguments possibly unset.
            try
            {
                //获取当前位置(1小时过期)
                FetchGeoCoordinateResult result = await locateService.GetCurrentCoordinate(
                    TimeSpan.FromHours(1), TimeSpan.FromSeconds(10), PositionAccuracy.Default, 500);
                if (result.Success)
                {
                    string desc = string.Empty;
                    // When no address was resolved, the pin and the arguments get an empty
                    // description.
                    if (result.MapLocations.Count > 0)
                    {
                        MapAddress address = result.MapLocations[0].Address;
                        // Parts are joined with no separators, and a null part adds nothing, so a
                        // missing district just disappears from the text.
                        desc = address.Country + address.Region + address.Town + address.District + address.Street + address.StreetNumber;
                    }

                    var geoPosition = new Geopoint(result.GeoCoordinate.Position);

                    //设置地图的缩放级别
                    _mapControl.Center = geoPosition;
                    _mapControl.ZoomLevel = 16;

                    _mapControl.LandmarksVisible = false;  //关闭地标显示
                    _mapControl.TrafficFlowVisible = false;  //关闭车流量显示
                    _mapControl.PedestrianFeaturesVisible = false;//关闭行人功能

                    var pin = CreatePushPin(desc);
                    MapControl.SetLocation(pin, geoPosition);
                    MapControl.SetNormalizedAnchorPoint(pin, new Point(0.5, 1));
                    _mapControl.Children.Add(pin);

                    // Arguments already supplied by the caller are kept; only when none exist are
                    // the found coordinates and description stored for sending.
                    if (_mapTaskArgs == null)
                    {
                        _mapTaskArgs = new MapTaskArgs(geoPosition.Position.Latitude, geoPosition.Position.Longitude, 16, desc, true, 200);
                    }

                    // The button change is sent through the main window's dispatcher, because
                    // after the await this code may not be on the UI thread.
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new DispatchedHandler(() =>
                    {
                        // The button is enabled here only, after a successful fix, so a location
                        // can be sent once it is known.
                        this._mapControlSendBtn.IsEnabled = true;
                    }));

                }
                else
                {
                    //添加失败
                    if(_mapTaskArgs == null)
                       _mapTaskArgs = new MapTaskArgs(0, 0, 16, "", false, (uint)result.ErrorCode);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 创建地图图钉
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        private UIElement CreatePushPin(string description)
        {
            //创建地图按钮
            ContentControl mapPin = new ContentControl();
            mapPin.Content = description;
            // The pin's appearance comes from the MapPushPinTemplate application resource, with
            // the description as its content.
            mapPin.ContentTemplate = Application.Current.Resources["MapPushPinTemplate"] as DataTemplate;

            return mapPin;
        }
    }
}
