/*
 * Shows a message menu item only when the message's subtype is contained in a flag mask passed as
 * the converter parameter. The subtype's enum name is parsed as a PAMenuVisibilityFlag. The
 * parameter is parsed the same way, so it may list several flag names separated by commas, as
 * Enum.Parse allows.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    public class PAMsgMenuVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            PublicAccountMessage paMsg = value as PublicAccountMessage;
            
            if (paMsg == null || parameter == null)
            {
                return Visibility.Collapsed;
            }

            var subType = paMsg.SubType.ToString();
            // The subtype's name must also be a PAMenuVisibilityFlag member name (or a number).
            // Otherwise Enum.Parse throws ArgumentException.
            var enumSubType = Enum.Parse(typeof(PAMenuVisibilityFlag), subType);
            if(enumSubType == null)
            {
                return Visibility.Collapsed;
            }

            PAMenuVisibilityFlag flag = (PAMenuVisibilityFlag)enumSubType;
            
            PAMenuVisibilityFlag visibilityMask = (PAMenuVisibilityFlag)Enum.Parse(typeof(PAMenuVisibilityFlag), parameter.ToString());
            // Example: flag bits 0100 with mask 0110 give Visible, while mask 0010 gives
            // Collapsed. A flag of zero passes any mask.
            if((visibilityMask & flag) == flag)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
