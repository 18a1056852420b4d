/*
 * Maps a bound value to a Visibility by testing its runtime type in a fixed order: follow-status
 * enum, team collection, detailed info, string, then public account. For follow status, the
 * parameter "Subscribe" marks an element shown only while not subscribed, and no parameter marks
 * one shown only while subscribed. A value matching none of these types yields null. The
 * conversion is one-way.
 */
using nbiz.provider;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using prilalix.Data;

namespace prilalix.ViewModel
{
    public class ElementVisibilityConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string param = parameter as string;
            PublicFollowStatusTag tag;

            if (value is PublicFollowStatusTag)
            {
                // Parsing the enum's name gives back the same value as a plain cast.
                tag = (PublicFollowStatusTag)Enum.Parse(typeof(PublicFollowStatusTag), value.ToString());

                // When the status is Subscribed and the parameter is neither null nor "Subscribe",
                // control falls through to the type checks below. None of them match an enum, so
                // the result is null.
                if (tag == PublicFollowStatusTag.Subscribed)
                {
                    if (param == null)
                    {
                        return Visibility.Visible;
                    }
                    if (param == "Subscribe")
                    {
                        return Visibility.Collapsed;
                    }
                }
                else
                {
                    // For any non-subscribed status, "Subscribe" gives Visible; every other
                    // parameter, including none, gives Collapsed.
                    if (param == "Subscribe")
                    {
                        return Visibility.Visible;
                    }
                    else
                    {
                        return Visibility.Collapsed;
                    }
                }
            }

            var list = value as PublicAccountTeamsCollection;
            if (list != null)
            {
                // A non-empty collection is shown and an empty one is collapsed.
                if (list != null && list.Count > 0)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }

            var detailInfo = value as IPaDetailedInfo;
            if (detailInfo != null)
            {
                // Visible only when the YID is non-empty.
                if (string.IsNullOrEmpty(detailInfo.YID))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }

            if (value is string)
            {
                // A string that is only whitespace counts as empty.
                if (string.IsNullOrWhiteSpace(value.ToString()))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }

            var pa = value as PublicAccountBase;

            if (pa == null)
            {
                return null;
            }

            // Applies the same subscribe rule as the enum branch, but reads the status from
            // BaseInfo, which must be non-null.
            if (pa.BaseInfo.FollowStatus == PublicFollowStatusTag.Subscribed)
            {
                if (param == null)
                {
                    return Visibility.Visible;
                }
                if (param == "Subscribe")
                {
                    return Visibility.Collapsed;
                }
            }
            else
            {
                if (param == "Subscribe")
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }

            // Reached only for a subscribed account with a parameter other than "Subscribe".
            // Unlike the enum branch, this case returns Visible.
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Converting back is not supported, so bindings must be one-way.
            throw new NotSupportedException();
        }

        #endregion
    }
}
