using System;
using System.ComponentModel;
using Windows.Foundation;
using Windows.Devices.Geolocation;
using Windows.UI.Popups;
using System.Windows.Input;
using prilalix.Common.Controls;
using prilalix.Common;

namespace prilalix.CustomTask
{
    /// <summary>
    /// 内建任务--地图
    /// </summary>
    public class MapControlTask
    {
        //UI/SDK 弹出页面
        private PopupUIBase _uiPopup = null;
        //内容UI
        private MapControlHolder _uiMapHolder = null;

        //控件参数
        private MapTaskArgs _mapTaskArgs = null;
        //Completed event
        public event EventHandler<MapTaskArgs> Completed;

        /// <summary>
        /// 构造
        /// </summary>
        public MapControlTask()
        {
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="args"></param>
        public MapControlTask(MapTaskArgs args)
        {
            // Passing args makes the popup show that place read-only; without them it locates the
            // user.
            _mapTaskArgs = args;
        }

        /// <summary>
        /// 显示页面，开始任务
        /// </summary>
        public void Show()
        {
            if (_uiMapHolder == null)
            {
                _uiMapHolder = new MapControlHolder();
            }

            //添加数据绑定
            _uiMapHolder.SendButtonCommand = SendButtonCommand;

            if (_uiPopup == null)
            {
                _uiPopup = new PopupUIBase();
            }

            //设置内容显示
            _uiPopup.ChildElement = _uiMapHolder;
            // The handler is removed before it is added, so reusing an instance keeps it attached
            // only once.
            _uiPopup.BackPressed -= Popup_BackPressed;
            _uiPopup.BackPressed += Popup_BackPressed;
            _uiPopup.Show();

            //设置控件内容
            if (_mapTaskArgs != null)
            {
                // This must run before the holder's template is applied, which happens once the
                // popup shows it, or the holder falls back to locating the user.
                _uiMapHolder.SetLocation(_mapTaskArgs);
            }
        }
        
        /// <summary>
        /// Close (called in click and back key pressed)
        /// </summary>
        private async void Close()
        {
            // The popup closes fully before Completed fires, so handlers never see it still open.
            if (_uiPopup != null)
                //Close popup
                await _uiPopup.CloseAsync();

            //Call back
            OnComplete();
        }

        /// <summary>
        /// call back
        /// </summary>
        private void OnComplete()
        {
            //Call back
            if (Completed != null)
                Completed(this, _mapTaskArgs);
        }

        private void Popup_BackPressed(object sender, CancelEventArgs e)
        {
            // The default back navigation is cancelled so that closing goes through Close and
            // Completed always fires.
            e.Cancel = true;
            Close();
        }

        private System.Windows.Input.ICommand SendButtonCommand
        {
            get
            {
                return new DelegateCommand<object>((param) =>
                {
                    // Whatever the holder sends replaces the stored args, so a null or
                    // non-MapTaskArgs parameter reports no location.
                    _mapTaskArgs = param == null ? null : param as MapTaskArgs;
                    
                    Close();
                });
            }
        }
    }
}
