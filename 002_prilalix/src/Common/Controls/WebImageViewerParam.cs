/*
 * Plain data holder pairing a list of image URLs with an Index kept as a string; it has no
 * behaviour.
 */
namespace prilalix.Common.Controls
{
	using System;
	using System.Collections.Generic;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media.Imaging;
	using prilalix.Common;

	public class WebImageViewerParam
	{
		public string Index
		{
			get;
			set;
		}
		public List<string> ImageUrlList
		{
			get;
			set;
		}

	}
}
