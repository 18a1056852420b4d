using System;
using Windows.UI;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Text colour of a call record: red for a call that was never connected (no answer, not accepted, busy or cancelled), else the default foreground.
    /// </summary>
    public class CallConnectStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool missed = false;
            if (value is CallConnectState)
            {
                var state = (CallConnectState)value;
                missed = state == CallConnectState.kYxCallConnectStateCancel || state == CallConnectState.kYxCallConnectStateBusy
                    || state == CallConnectState.kYxCallConnectStateNoAnswer || state == CallConnectState.kYxCallConnectStateNoAccept;
            }
            if (missed)
                return new SolidColorBrush(Colors.Red);
            return Application.Current.Resources["PhoneForegroundBrush"] as Brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
