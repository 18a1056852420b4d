/*
 * Turns a Gender value into the localized word for female or male for display bindings. Any other
 * gender value yields an empty string.
 */
using nbiz.provider;
using System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using prilalix.Common.Controls;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    public class GenderStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The unboxing cast throws if the bound value is null or not a Gender.
            Gender gender = (Gender)value;
            string genderString = "";

            switch (gender)
            {
                case Gender.GENDER_FEMALE:
                    genderString = AppResources.Current["Female"];
                    break;
                case Gender.GENDER_MALE:
                    genderString = AppResources.Current["Male"];
                    break;
            }
            return genderString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Converting text back is unsupported, so this converter only suits one-way bindings.
            throw new NotImplementedException();
        }
    }
}
