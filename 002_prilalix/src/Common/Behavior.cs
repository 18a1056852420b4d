/*
 * Typed behavior base that passes T to the base constructor and casts the attached object back to
 * T.
 */
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;

namespace prilalix.Common
{
	public abstract class Behavior<T> : Behavior where T : DependencyObject
	{
		protected T AssociatedObject
		{
			get { return (T)base.AssociatedObject; }
		}

		protected Behavior()
			: base(typeof(T))
		{
		}
	}
}
