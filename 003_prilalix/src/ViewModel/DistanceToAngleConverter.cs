using System;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    /// <summary >
    /// 转换动画偏移量和旋转角度的转换器
    /// </summary >
    public class DistanceToAngleConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary >
        /// 转换的实现
        /// </summary >
        /// <param name = "value" >要转的值</param >
        /// <param name = "targetType" >预期类型</param >
        /// <param name = "parameter" >要传递的参数,未使用</param >
        /// <param name = "language" >语言环境</param >
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Maps a distance onto a turn where 20 units equal 360 degrees: 5 gives 90.0, 20 gives
            // 360.0.
            return System.Convert.ToDouble(value) * 360 / 20;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
