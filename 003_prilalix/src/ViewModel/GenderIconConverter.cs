/*
 * Maps a bound Gender value to the path of the female or male icon image on the user card, for
 * one-way bindings.
 */
using System;
using Windows.UI.Xaml.Data;
using prilalix.Data;
using nbiz.provider;

namespace prilalix.ViewModel
{
    public class GenderIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The direct cast does not convert other types, so the bound value must already be a
            // Gender.
            Gender gender = (Gender)value;

            String iconPath = null;

            switch (gender)
            {
                case Gender.kFemale:
                    iconPath = "/Assets/UserCard/female.png";
            break;
                case Gender.kMale:
                    iconPath = "/Assets/UserCard/male.png";
                    break;
            }

            // Any gender other than female or male gives null, so no icon path is supplied.
            return iconPath;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
