/*
 * Shows a record control in a popup, starts recording on its own and reports the result through
 * the Completed and StatusChanged events. Show reuses the same control and popup on every call and
 * wires the control's two commands back to this task. The first time, a tip box is shown, and
 * dismissing it stores a setting key before recording starts. Both a finished recording and the
 * back button go through Close, which waits for the popup to close and then raises Completed with
 * whatever completion arguments were stored.
 */
using Windows.UI.Xaml;
using prilalix.Resources;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.UI.Xaml.Controls;
using prilalix.Data;
using prilalix.Service.Helpers;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// 录音任务：包含若干录音组件，自动展示
    /// </summary>
    public class AudioRecordAutoTask
    {

        private PopupUIBase _uiPopup;

        private AudioRecordDoubleTapper _uiRecordControl;

        private AudioRecordCompletedArgs _completeArgs;

        public event EventHandler<AudioRecordCompletedArgs> Completed;

        public event EventHandler<AudioRecordStatusChangedArgs> StatusChanged;

        public void Show()
        {
            // Cleared on each Show, so a back press before any completion reports null instead of
            // the previous run's result.
            _completeArgs = null;

            if (_uiRecordControl == null)
            {
                _uiRecordControl = new AudioRecordDoubleTapper();
            }
            // Each read of these properties builds a new DelegateCommand. They are set before the
            // popup is shown so that the control's Loaded handler finds them when it copies them
            // to its record panel.
            _uiRecordControl.AudioRecordCompletedCommand = this.AudioRecordCompleted;
            _uiRecordControl.AudioRecordStatusChangedCommand = this.AudioRecordStatusChanged;

            if (_uiPopup == null)
            {
                _uiPopup = new PopupUIBase();
            }
            _uiPopup.ChildElement = _uiRecordControl;
            // Any earlier handler is removed first, so one back press calls Close only once.
            _uiPopup.BackPressed -= Popup_BackPressed;
            _uiPopup.BackPressed += Popup_BackPressed;
            _uiPopup.Show();

            // Only the presence of the key is checked. Once the tip has been dismissed, later
            // calls start recording at once.
            if (!SettingHelper.ExistKey(Constant.kFirstOpenDoubleTapRecord))
            {
                ShowTip();
            }
            else
            {
                StartRecord();
            }

        }

        private void ShowTip()
        {
            CommonMessageBox msg = new Common.Controls.CommonMessageBox() { LeftButtonContent = AppResources.Current["DoubleTapAudioTaskTipCheck"], IsFullScreen = true };
            msg.Dismissed += (s, args) =>
            {
                // The stored value 1 is never read back; writing the key is what suppresses the
                // tip next time.
                SettingHelper.SetValue(Constant.kFirstOpenDoubleTapRecord, 1);
                StartRecord();
            };
            msg.Show(AppResources.Current["DoubleTapAudioTaskTip"], "", CustomMessageBoxButton.Ok);
        }

        private async void StartRecord()
        {
            // Waits one second after Show or after the tip is dismissed before telling the control
            // to record.
            await Task.Delay(1000);
            _uiRecordControl.StartRecord();
        }

        #region private

        //----------------------
        private ICommand AudioRecordCompleted
        {
            get
            {
                return new DelegateCommand<object>(args =>
                {
                    // Any parameter that is not AudioRecordCompletedArgs is stored as null, and
                    // Completed then carries null.
                    _completeArgs = args as AudioRecordCompletedArgs;
                    Close();
                });
            }
        }

        private ICommand AudioRecordStatusChanged
        {
            get
            {
                return new DelegateCommand<object>(args =>
                {
                    if (this.StatusChanged != null)
                    {
                        this.StatusChanged(this, args as AudioRecordStatusChangedArgs);
                    }
                });
            }
        }

        //----------------------

        async private void Close()
        {
            if (_uiPopup != null)
            {
                // Completed is raised only after the popup has finished closing.
                await _uiPopup.CloseAsync();
            }

            OnComplete();

        }

        private void OnComplete()
        {
            if (Completed != null)
            {
                Completed(this, _completeArgs);
            }
        }

        private void Popup_BackPressed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling marks the back press as handled here, and the popup is then closed
            // through the same path as a completed recording.
            e.Cancel = true;
            Close();
        }
        #endregion


    }
}
