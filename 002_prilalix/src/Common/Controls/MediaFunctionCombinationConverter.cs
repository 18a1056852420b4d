/*
 * Binding converter that maps any non-null value to a function combination: kWithTelNumber when
 * the session service exists and its local-phone check passes, otherwise kDefault; converting back
 * is not supported.
 */
using System;
using Windows.UI.Xaml.Data;
using prilalix.Service;

namespace prilalix.Common.Controls
{
    public class MediaFunctionCombinationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The value's contents are never read; only whether it is null matters.
            if (value == null)
            {
                return FunctionCombinationEnum.kDefault;
            }
            SessionService ss = DataCenter.GetService<SessionService>();
            if (ss != null && ss.CheckLocalPhone())
            {
                return FunctionCombinationEnum.kWithTelNumber;
            }
            return FunctionCombinationEnum.kDefault;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            string language)
        {
            throw new NotImplementedException();
        }
    }
}
