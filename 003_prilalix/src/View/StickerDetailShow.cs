/*
 * Shows a sticker detail control inside a popup and closes the popup when back is pressed. Both
 * show methods create the detail control and the popup lazily, once per instance, and reuse them
 * on later calls. The control is built from the data passed on the first call. Each call wraps the
 * control in a new AwareControl, sets it as the popup child and opens the popup. The callback
 * variant also stores a purchase callback on the control before showing.
 */
using System;
using System.ComponentModel;
using prilalix.Common;
using prilalix.Common.Controls;

namespace prilalix.View
{
    /// <summary>
    /// 表情详情展示类
    /// </summary>
    public class StickerDetailShow
    {
        #region 表情详情弹出层

        /// <summary>
        /// 弹出层
        /// </summary>
        private PopupUIBase _uiPopup;

        /// <summary>
        /// 表情详情控件
        /// </summary>
        private StickerDetailControl _uiStickerDetailControl = null;

        /// <summary>
        /// 展示表情信息
        /// </summary>
        public void ShowStickerInfo(Data.StickerShopListItemData stickershopData)
        {
            if (_uiStickerDetailControl == null)
            {
                _uiStickerDetailControl = new StickerDetailControl(stickershopData);
            }

            if (_uiPopup == null)
            {
                _uiPopup = new PopupUIBase();
            }

            AwareControl awareControl = new AwareControl();
            awareControl.Content = _uiStickerDetailControl;
            _uiPopup.ChildElement = awareControl;
            // The handler is removed before it is added, so showing again on the same instance
            // keeps it attached only once.
            _uiPopup.BackPressed -= Popup_BackPressed;
            _uiPopup.BackPressed += Popup_BackPressed;
            _uiPopup.Show();
        }
        /// <summary>
        /// 展示表情信息并设置购买回调函数
        /// </summary>
        /// <param name="stickershopData"> 数据 </param>
        /// <param name="action"> 回调函数 </param>
        public void ShowStickerInfoWithCallback(Data.StickerShopListItemData stickershopData, Action<Service.StarCoinError> action)
        {
            if (_uiStickerDetailControl == null)
            {
                _uiStickerDetailControl = new StickerDetailControl(stickershopData);
            }
            // The callback is assigned on every call, so it replaces any callback an earlier call
            // on this instance set.
            _uiStickerDetailControl.BuyChartletAction = action;
            if (_uiPopup == null)
            {
                _uiPopup = new PopupUIBase();
            }

            AwareControl awareControl = new AwareControl();
            awareControl.Content = _uiStickerDetailControl;
            _uiPopup.ChildElement = awareControl;
            _uiPopup.BackPressed -= Popup_BackPressed;
            _uiPopup.BackPressed += Popup_BackPressed;
            _uiPopup.Show();
        }

        /// <summary>
        /// As async void, callers cannot await the close. If no show method has run, there is no
        /// popup and nothing happens.
        /// </summary>
        private async void Close()
        {
            if (_uiPopup != null)
            {
                await _uiPopup.CloseAsync();
            }
        }

        private void Popup_BackPressed(object sender, CancelEventArgs e)
        {
            // Cancel is set before Close starts. Close is not awaited, so the handler returns
            // while the popup may still be closing.
            e.Cancel = true;
            this.Close();
        }
        #endregion
    }
}
