/*
 * Action that shows the flyout attached to the sender element, placed at that same element.
 */
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace prilalix.Common
{
	public class PopupMenuAction : DependencyObject, IAction
	{
		public object Execute(object sender, object parameter)
		{
			var el = sender as FrameworkElement;
			var flyout = FlyoutBase.GetAttachedFlyout(el);

			flyout.ShowAt(el);

			return null;
		}
	}
}
