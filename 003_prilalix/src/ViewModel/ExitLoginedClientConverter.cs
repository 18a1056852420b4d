/*
 * Formats a bound client number into an exit message: 1 selects the PC name, 2 the Linux name, any
 * other value the web name, which is inserted into the ExitFormatter string.
 */
namespace prilalix.ViewModel
{
    using Resources;
    using System;
    using Windows.UI.Xaml.Data;

    public class ExitLoginedClientConverter
        : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Convert.ToUInt32 turns null into 0, which shows the web name; a negative number
            // throws.
            uint client = System.Convert.ToUInt32(value);

            string clientContent = AppResources.Current["WebIMx"];
            if (client == 1)
                clientContent = AppResources.Current["PrilalixPCx"];
            else if (client == 2)
                clientContent = AppResources.Current["PrilalixLinuxx"];

            string exitFormat = AppResources.Current["ExitFormatter"];
            return string.Format(exitFormat, clientContent);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
