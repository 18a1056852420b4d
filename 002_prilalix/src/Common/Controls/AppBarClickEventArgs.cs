/*
 * Carries a clicked app bar button's Tag and CommandParameter to handlers; a handler sets Handled
 * to keep the popup open.
 */
namespace prilalix.Common.Controls
{
	using System;

	public class AppBarClickEventArgs : EventArgs
	{
		public AppBarClickEventArgs(object tag, object parameter)
		{
			Tag = tag;
			Parameter = parameter;
		}
		public object Tag
		{
			get; set;
		}
		public object Parameter
		{
			get; set;
		}
		public bool Handled
		{
			get;
			set;
		}
	}
}
