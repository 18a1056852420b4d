/*
 * A binding converter that maps a send state to a label. Only the draft state gets the localized
 * "SessionDraft" text, and every other state gives an empty string.
 */
using Windows.UI.Xaml.Data;
using prilalix.Data;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    public class SendStateStringConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            // The cast throws when the bound value is null or not a SendState.
            var sendState = (SendState)value;
            string stringValue = string.Empty;
            if (sendState == SendState.kMsgStateSendDraft)
            {
                stringValue = AppResources.Current["SessionDraft"];
            }
            return stringValue;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
