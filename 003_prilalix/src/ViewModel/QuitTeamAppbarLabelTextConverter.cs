using System;
using Windows.UI.Xaml.Data;
using nbiz.provider;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Label of the team page's leave button: the creator dismisses the team, anyone else quits
    /// it. The value is the user's role in the team, or true for the creator.
    /// </summary>
    public class QuitTeamAppbarLabelTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool isCreator = (value is TeamUserType && (TeamUserType)value == TeamUserType.Creator)
                || (value is bool && (bool)value);
            return isCreator ? AppResources.Current["DismissTeam"] : AppResources.Current["QuitTeam"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
