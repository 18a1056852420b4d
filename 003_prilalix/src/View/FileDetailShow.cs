/*
 * Shows a file message's details in a popup and closes it when the back button is pressed. The
 * popup and its FileDetailControl are created on the first Show and reused afterwards, and the
 * control is re-initialised from the given message on every call.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using prilalix.Data;
using nbiz.provider;
using prilalix.Service;
using ZXing;
using ZXing.Common;
using prilalix.Common.Controls;

namespace prilalix.View
{
    /// <summary>
    /// 文件消息详情
    /// </summary>
    class FileDetailShow
    {
        #region Fields

        private PopupUIBase _uiPopup;
        private FileDetailControl _uiFileDetailControl;
       

        #endregion

        #region Methods

        /// <summary>
        /// 展示信息详情
        /// </summary>
        /// <param name="msgData"></param>
        public void Show(SessionMsgData msgData)
        {
            if (null == _uiFileDetailControl)
            {
                _uiFileDetailControl = new FileDetailControl();
            }
            _uiFileDetailControl.Init(msgData);

            if (null == _uiPopup)
            {
                _uiPopup = new PopupUIBase();
            }
            _uiPopup.ChildElement = _uiFileDetailControl;
            // Removing the handler before adding it keeps exactly one BackPressed subscription,
            // however often Show is called on the same instance.
            _uiPopup.BackPressed -= Popup_BackPressed;
            _uiPopup.BackPressed += Popup_BackPressed;
            _uiPopup.Show();
        }

        /// <summary>
        /// 收起文件详情
        /// </summary>
        private async void Close()
        {
            if (null != _uiPopup)
                await _uiPopup.CloseAsync();
        }

        #endregion

        #region EventHandlers

        private void Popup_BackPressed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling consumes the back press here, so its only effect is closing the popup.
            e.Cancel = true;
            Close();
        }

        #endregion
    }
}
