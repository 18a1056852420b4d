/*
 * Dialog helpers built on CustomMessageBox. CommonMessageBox copies its settings into a new
 * CustomMessageBox each time Show runs. On dismissal it routes the result first to the left or
 * right button handler, then to Dismissed. YxMessageBox wraps it in static calls that turn the
 * result into a bool, true only for the left button, delivered either to a callback or as a Task
 * completed on dismissal. The overloads differ in button mode: OkCancel for Show and ShowAsync, Ok
 * for the confirm variants.
 */
using System.Threading.Tasks;

namespace prilalix.Common.Controls
{
    public class CommonMessageBox
    {
        public string Caption { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string LeftButtonContent { get; set; }

        public string RightButtonContent { get; set; }

        public bool IsFullScreen { get; set; }

        public object Content { get; set; }

        public Windows.UI.Xaml.DataTemplate ContentTemplate { get; set; }

        public CustomMessageBoxButton Mode { get; set; }

        public System.EventHandler OnLeftButtonClicked;
        public System.EventHandler OnRightButtonClicked;
        public System.EventHandler<DismissedEventArgs> Dismissed;

        private CustomMessageBox _messageBox;

        /// <summary>
        /// Defaults to two-button mode. Show(string) keeps whatever Mode and Caption are currently
        /// set.
        /// </summary>
        public CommonMessageBox()
        {
            this.Mode = CustomMessageBoxButton.OkCancel;
            this.LeftButtonContent = Resources.AppResources.Current["Ok"]; 
            this.RightButtonContent = Resources.AppResources.Current["Cancel"]; 
            IsFullScreen = false;
        }

        /// <summary>
        /// Example: a RightButton result raises OnRightButtonClicked, then Dismissed. A result
        /// matching neither button reaches only Dismissed.
        /// </summary>
        private void _messageBox_Dismissed(object sender, DismissedEventArgs e)
        {
            if (e.Result == CustomMessageBoxResult.LeftButton)
            {
                if (OnLeftButtonClicked != null)
                {
                    OnLeftButtonClicked(sender, e);
                }
            }
            if (e.Result == CustomMessageBoxResult.RightButton)
            {
                if (OnRightButtonClicked != null)
                {
                    OnRightButtonClicked(sender, e);
                }
            }
            if (Dismissed != null)
            {
                Dismissed(sender, e);
            }
        }

        public void Show()
        {
            // A fresh box per call picks up the current Mode, which CustomMessageBox receives only
            // through its constructor.
            _messageBox = new CustomMessageBox(Mode);
            _messageBox.Dismissed += _messageBox_Dismissed;
            _messageBox.Caption = Caption;
            _messageBox.Message = Message;
            _messageBox.Title = Title;
            _messageBox.ContentTemplate = ContentTemplate;
            _messageBox.Content = Content;
            _messageBox.Show();
        }

        public void Show(string messageBoxText, string caption, CustomMessageBoxButton button)
        {
            // These overloads store their arguments in the properties, so the values persist for
            // later Show calls on the same instance.
            Mode = button;
            Message = messageBoxText;
            Caption = caption;
            this.Show();
        }

        public void Show(string messageBoxText)
        {
            Message = messageBoxText;
            this.Show();
        }
    }

    public class YxMessageBox
    {
        #region 通用messagebox

        public static void Show(string messageBoxText, string caption, CustomMessageBoxButton button, System.Action<bool> action = null)
        {
            CommonMessageBox cmb = new CommonMessageBox();
            cmb.Dismissed += (sender, args) =>
                {
                    // Any result other than LeftButton, including RightButton, maps to false. The
                    // callback is optional and is skipped when null.
                    bool result = false;
                    if (args.Result == CustomMessageBoxResult.LeftButton)
                    {
                        result = true;
                    }
                    if (action != null)
                    {
                        action(result);
                    }
                };
            cmb.Show(messageBoxText, caption, button);
        }

        public static Task<bool> ShowAsync(string messageBoxText, string caption, CustomMessageBoxButton button)
        {
            // The task stays pending until the box is dismissed. TrySetResult keeps a repeated
            // dismissal from throwing on an already completed task.
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
            CommonMessageBox cmb = new CommonMessageBox();
            cmb.Dismissed += (sender,args) =>
                {
                    bool result = false;
                    if (args.Result == CustomMessageBoxResult.LeftButton)
                    {
                        result = true;
                    }
                    tcs.TrySetResult(result);
                };
            cmb.Show(messageBoxText, caption, button);

            return tcs.Task;
        }

        /// <summary>
        /// caption defaults to an empty string, not null, and the box gets two buttons.
        /// </summary>
        public static Task<bool> ShowAsync(string messageText, string caption = "")
        {
            return ShowAsync(messageText, caption, CustomMessageBoxButton.OkCancel);
        }

        /// <summary>
        /// 显示对话框（第一个按钮为Ok，第二个按钮为Cancel）
        /// </summary>
        /// <param name="messageText">主信息</param>
        /// <param name="caption">标题</param>
        /// <param name="action">按钮回调，第一个按钮为true，第二个按钮为false</param>
        public static void Show(string messageText, string caption = "", System.Action<bool> action = null)
        {
            Show(messageText, caption, CustomMessageBoxButton.OkCancel, action);
        }

        /// <summary>
        /// Single-button variant. Awaiting it yields true only when the dismissal result is
        /// LeftButton.
        /// </summary>
        public static Task<bool> ShowConfirmBoxAsync(string messageBoxText, string caption = "")
        {
            return ShowAsync(messageBoxText, caption, CustomMessageBoxButton.Ok);
        }

        public static void ShowConfirmBox(string messageBoxText, string caption = "", System.Action<bool> action = null)
        {
            Show(messageBoxText, caption, CustomMessageBoxButton.Ok, action);
        }

        #endregion

    }
}
