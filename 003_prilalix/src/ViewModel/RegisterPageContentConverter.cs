/*
 * Maps the registration step bound from the view model to a newly created page for that step. Each
 * step change therefore shows a new instance of the fetch-code, verify-code or account-setup view.
 */
using System;
using Windows.UI.Xaml.Data;
using prilalix.View;

namespace prilalix.ViewModel
{
    public class RegisterPageContentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }

            LoginPageOperationStep step;
            // A string that does not parse leaves step at the enum's default value, and any step
            // without a case returns null, so nothing is shown.
            Enum.TryParse<LoginPageOperationStep>(value.ToString(), out step);
            Type dataType = null;
            switch (step)
            {
                case LoginPageOperationStep.FetchCode:
                    dataType = typeof(FetchCodeForRegister);
                    break;
                case LoginPageOperationStep.Verify:
                    dataType = typeof(VerifyCodeForRegister);
                    break;
                case LoginPageOperationStep.SetAccount:
                    dataType = typeof(SetUserAccountInfo);
                    break;
                default:
                    break;
            }
            if (dataType != null)
            {
                object v = Activator.CreateInstance(dataType);
                return v;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
