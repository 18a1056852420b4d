/*
 * Collects a line of text from the user inside a CustomMessageBox and reports it together with the
 * button result. EditorMessageBox builds a fresh CustomTextBox on each Show and places it as the
 * message box content. It runs the MaxCharCount check whenever the text changes or the box loses
 * focus. When the shared message box is dismissed, the result and the text box's current text
 * reach subscribers as EditorMsgBoxEventArgs.
 */
using System;
using System.ComponentModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Common.Utilities;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Carries the dismissal result. The one-argument constructor leaves Text null, and it is used
    /// when no text box was ever created.
    /// </summary>
    public class EditorMsgBoxEventArgs : CancelEventArgs
    {
        public EditorMsgBoxEventArgs(CustomMessageBoxResult result)
        {
            Result = result;
        }

        public EditorMsgBoxEventArgs(CustomMessageBoxResult result, string text)
        {
            Result = result;
            Text = text;
        }

        public CustomMessageBoxResult Result { get; private set; }

        public string Text { get; private set; }
    }

    public class EditorMessageBox
    {
        /// <summary>
        /// Created once and reused by every Show, so its Dismissed subscription must not pile up
        /// across calls.
        /// </summary>
        private CustomMessageBox _messageBox = new CustomMessageBox();

        private CustomTextBox _texBox;


        public string Hint { get; set; }

        public string Caption { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string Text { get; set; }

        public int MaxCharCount { get; set; }

        /// <summary>
        /// 输入框textbox的高度
        /// </summary>
        public int TextBoxHeight { get; set; }

        public EventHandler<EditorMsgBoxEventArgs> OnMessageBoxDismissed;


        public EditorMessageBox()
        {
            // Defaults shared by every constructor. Hint stays null here, and Show turns a null
            // Hint into an empty placeholder.
            this.Text = string.Empty;
            this.MaxCharCount = 0;
            this.TextBoxHeight = 50;
        }

        public EditorMessageBox(string hint)
            : this()
        {
            Hint = hint;
        }

        /// <summary>
        /// Puts a text box holding Text, with Hint as its placeholder, into the message box and
        /// shows it with Title, Caption and Message; the entered text comes back through
        /// OnMessageBoxDismissed.
        /// </summary>
        public void Show()
        {
            // A new text box is built per call, so its initial text comes from Text rather than
            // from anything typed into an earlier box.
            _texBox = new CustomTextBox()
            {
                Text = this.Text ?? string.Empty,
                PlaceholderText = this.Hint ?? string.Empty,
                Height = this.TextBoxHeight,
            };
            _texBox.Loaded += _texBox_Loaded;
            _texBox.LostFocus += _texBox_LostFocus;
            _texBox.TextChanged += _texBox_TextChanged;

            _messageBox.Content = _texBox;
            // Removing before adding keeps exactly one handler on the reused message box, so
            // calling Show twice still raises OnMessageBoxDismissed once per dismissal.
            _messageBox.Dismissed -= _messageBox_Dismissed;
            _messageBox.Dismissed += _messageBox_Dismissed;
            _messageBox.Show(Title, Caption, Message);
        }

        // Event Handlers

        //这种方式创建的textbox是随机设置焦点的
        private void _texBox_Loaded(object sender, RoutedEventArgs e)
        {
            _texBox.SetCaretToEnd();
        }

        private void _messageBox_Dismissed(object sender, DismissedEventArgs e)
        {
            if (OnMessageBoxDismissed != null)
            {
                if (_texBox != null)
                {
                    // Reads the live text box, so subscribers get what the user typed; the Text
                    // property is not updated from it.
                    OnMessageBoxDismissed(this, new EditorMsgBoxEventArgs(e.Result, _texBox.Text));
                }
                else
                {
                    OnMessageBoxDismissed(this, new EditorMsgBoxEventArgs(e.Result));
                }
            }
        }

        private void _texBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Runs the same check as TextChanged, this time when focus leaves the box.
            _texBox.CheckTextCharsCountLimit(MaxCharCount);
        }

        private void _texBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _texBox.CheckTextCharsCountLimit(MaxCharCount);
        }
    }
}
