/*
 * Event data carrying a text box focus state, set once in the constructor and read-only
 * afterwards.
 */
using System;

namespace prilalix.ViewModel
{
    public class TextBoxFocusStateArgs : EventArgs
    {
        public TextBoxFocusStateArgs(Windows.UI.Xaml.FocusState state)
        {
            State = state;
        }
        public global::Windows.UI.Xaml.FocusState State { get; private set; }
    }
}
