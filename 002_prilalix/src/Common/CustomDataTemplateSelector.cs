/*
 * Template selector that keeps its templates in its own Resources dictionary, which is the XAML
 * content property, so templates can be declared inside the selector element. A template is looked
 * up by the item's short type name, then by the Default key, and only after both fail does it fall
 * back to the base DataTemplateSelector.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Common
{
	/// <summary>
	/// 自定义数据模板
	/// </summary>
	[ContentProperty(Name = "Resources")]
	public class CustomDataTemplateSelector : DataTemplateSelector
	{
		public CustomDataTemplateSelector()
		{
			Resources = new ResourceDictionary();
		}

		/// <summary>
		/// 默认选择，名称、样式、Key、类型
		/// </summary>
		public string Default { get; set; }

		/// <summary>
		/// 自定义模板
		/// </summary>
		public ResourceDictionary Resources { get; private set; }

		/// <summary>
		/// Returns null for a blank key, a key that is not present, or a value that is not a
		/// DataTemplate, so callers can chain fallbacks.
		/// </summary>
		protected DataTemplate TryGetResources(string key)
		{
			if (string.IsNullOrWhiteSpace(key) || !Resources.ContainsKey(key))
			{
				return null;
			}
			var value = Resources[key];

			return value as DataTemplate;
		}

		protected override DataTemplate SelectTemplateCore(object item)
		{
			DataTemplate resource = null;

			if (item != null)
			{
				// Name omits the namespace, for example StickerData gives "StickerData", so types
				// with the same short name share one template.
				string key = item.GetType().Name;
				resource = TryGetResources(key);
			}

			if (resource == null)
			{
				resource = TryGetResources(Default);
			}

			if (resource != null)
			{
				return resource;
			}
			return base.SelectTemplateCore(item);
		}

		/// <summary>
		/// Uses the same lookup order as the single-argument overload, but passes the container
		/// through to the base selector.
		/// </summary>
		protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
		{
			DataTemplate resource = null;

			if (item != null)
			{
				string key = item.GetType().Name;
				resource = TryGetResources(key);
			}

			if (resource == null)
			{
				resource = TryGetResources(Default);
			}

			if (resource != null)
			{
				return resource;
			}
			return base.SelectTemplateCore(item, container);
		}
	}
}
