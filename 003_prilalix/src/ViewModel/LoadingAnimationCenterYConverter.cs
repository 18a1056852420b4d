/*
 * Offsets a bound number by the converter parameter. For example, value 40 with parameter "10"
 * yields 50.0.
 */
using System;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    public class LoadingAnimationCenterYConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <param name = "value" >要转的值</param >
        /// <param name = "targetType" >预期类型</param >
        /// <param name = "parameter" >要传递的参数</param >
        /// <param name = "language" >语言环境</param >
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // With no parameter the value passes through unchanged, not converted to double.
            if (parameter != null)
            {
                return  System.Convert.ToDouble(value) + System.Convert.ToDouble(parameter);
            }
            else
            {
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
