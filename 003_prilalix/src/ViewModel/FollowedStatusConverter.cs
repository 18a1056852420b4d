/*
 * Two one-way XAML value converters. The first turns a follow status, parsed from the bound
 * value's text, into Visible or Collapsed. Its "Followed" and "UnFollowed" parameters give
 * opposite results, so paired elements swap with the state. The second picks a list footer or
 * header template from application resources, using a has-more flag or a page index.
 */
using nbiz.provider;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    public class FollowedStatusConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            PublicFollowStatusTag status;
            // Parsing the value's text accepts either the enum itself or its name. An unparsable
            // value, or a parameter other than the two names, falls through to null.
            if (Enum.TryParse(value.ToString(), out status))
            {
                if (parameter.ToString() == "Followed")
                {
                    if (status == PublicFollowStatusTag.FOLLOWED)
                    {
                        return Visibility.Visible;
                    }
                    else
                    {
                        return Visibility.Collapsed;
                    }
                }
                else if (parameter.ToString() == "UnFollowed")
                {
                    // This is the inverse of the Followed branch: any status other than FOLLOWED
                    // shows the element.
                    if (status == PublicFollowStatusTag.FOLLOWED)
                    {
                        return Visibility.Collapsed;
                    }
                    else
                    {
                        return Visibility.Visible;
                    }
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
    public class ListFooterHeaderTempConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string param = parameter as string;
            // A missing or empty parameter counts as Footer, and the value must then be a bool for
            // the cast.
            if (string.IsNullOrEmpty(param) || param == "Footer")
            {
                var hasMore = (bool)value;
                if (!hasMore)
                    return null;
                return Application.Current.Resources["SearchingPaloadingFooterTemplate"];
            }
            else if (param == "Header")
            {
                var pageIndex = (int)value;
                // Only the first page, index 0, gets the header; page 2, for example, gets null.
                if (pageIndex != 0) return null;
                return Application.Current.Resources["CustomPASearchResultHeaderTemplate"];
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

}
