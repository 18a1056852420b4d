/*
 * Shows a StickerPreviewControl in a popup for a given sticker name. The control and the popup are
 * created once per instance and reused on later calls. Each Show call runs Init again with the new
 * name before opening the popup. A back press cancels the event and closes the popup without
 * awaiting the close.
 */
using System;
using System.ComponentModel;
using prilalix.Common;
using prilalix.Common.Controls;

namespace prilalix.View
{
    /// <summary>
    /// 表情预览展示类
    /// </summary>
    class StickerPreviewShow
    {
        #region 表情预览弹出层

        /// <summary>
        /// 弹出层
        /// </summary>
        private PopupUIBase _uiPopup;

        /// <summary>
        /// 表情预览控件
        /// </summary>
        private StickerPreviewControl _uiStickerPreviewControl = null;

        public void Show(string  stickerFullName)
        {
            if (_uiStickerPreviewControl == null)
            {
                _uiStickerPreviewControl = new StickerPreviewControl();
            }
            // Init runs synchronously up to its server request, so the popup can open before
            // details for an uncached pack arrive.
            _uiStickerPreviewControl.Init(stickerFullName);

            if (_uiPopup == null)
            {
                _uiPopup = new PopupUIBase();
            }

            _uiPopup.ChildElement = _uiStickerPreviewControl;
            // Removed before it is added, so repeated Show calls keep one back-press handler.
            _uiPopup.BackPressed -= Popup_BackPressed;
            _uiPopup.BackPressed += Popup_BackPressed;
            _uiPopup.Show();
        }

        private async void Close()
        {
            if (_uiPopup != null)
            {
                await _uiPopup.CloseAsync();
            }
        }

        private void Popup_BackPressed(object sender, CancelEventArgs e)
        {
            // Cancel is set first, then the close starts without being awaited.
            e.Cancel = true;
            this.Close();
        }
        #endregion
    }
}
