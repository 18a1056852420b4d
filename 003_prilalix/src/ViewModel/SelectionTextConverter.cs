using System;
using Windows.UI.Xaml.Data;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Label of the chat list's select-all button: "select all" while not every chat is selected,
    /// "unselect all" once they are (the value is HomePivotVM.IsSessionListAllSelected).
    /// </summary>
    public class SelectionTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool allSelected = value is bool && (bool)value;
            return allSelected ? AppResources.Current["UnselectAll"] : AppResources.Current["SelectAll"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
