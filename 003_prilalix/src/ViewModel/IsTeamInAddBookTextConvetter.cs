using System;
using Windows.UI.Xaml.Data;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Menu text of a team's address-book entry: take the team out of the address book when it is
    /// in it, else save it there (from the resources).
    /// </summary>
    public class IsTeamInAddBookTextConvetter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool in_book = value is bool && (bool)value;
            return AppResources.Current[in_book ? "RemoveTeamFromAddressBook" : "SaveTeamToAddressBook"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
