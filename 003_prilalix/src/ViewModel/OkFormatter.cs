/*
 * Binding converter that shows the plain Ok label for a count of zero and otherwise fills the
 * OkFormatter resource with the count; converting back throws NotSupportedException.
 */
using System;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
	public class OkFormatter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, string language)
		{
			int count = System.Convert.ToInt32(value);
			if(count == 0) return Resources.AppResources.Current["Ok"];
			return string.Format(Resources.AppResources.Current["OkFormatter"], value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, string language)
		{
			throw new NotSupportedException();
		}
	}
}
