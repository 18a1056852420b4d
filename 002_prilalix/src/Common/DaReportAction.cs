/*
 * XAML action that reports a named event with string parameters to EventStatistics when its
 * trigger fires. EventName and Parameters are dependency properties. Parameters is the markup
 * content property, so child entries fill its dictionary.
 */
using System.Collections.Generic;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;
using prilalix.Da;

namespace prilalix.Common
{
	[ContentProperty(Name = "Parameters")]
	public class DaReportAction : DependencyObject, IAction
	{
		/// <summary>
		/// Identifies the EventName dependency property.
		/// </summary>
		/// <returns>The identifier for the <see cref="EventName" /> dependency property.</returns>
		public static readonly DependencyProperty EventNameProperty =
			DependencyProperty.Register(
				"EventName", typeof(string), typeof(DaReportAction), new PropertyMetadata(default(string)));

		public string EventName
		{
			get { return (string)GetValue(EventNameProperty); }
			set { SetValue(EventNameProperty, value); }
		}

		/// <summary>
		/// Identifies the Parameters dependency property.
		/// </summary>
		/// <returns>The identifier for the <see cref="Parameters" /> dependency property.</returns>
		public static readonly DependencyProperty ParametersProperty =
			DependencyProperty.Register(
				"Parameters", typeof(Dictionary<string, string>), typeof(DaReportAction), new PropertyMetadata(default(Dictionary<string, string>)));

		public Dictionary<string, string> Parameters
		{
			get
			{
				var d = (Dictionary<string, string>)GetValue(ParametersProperty);
				// The property starts null. The first read creates a dictionary and stores it
				// back, so markup entries and later reads share one instance.
				if (d == null)
				{
					d = new Dictionary<string, string>();
					SetValue(ParametersProperty, d);
				}
				return d;
			}
		}

		public object Execute(object sender, object parameter)
		{
			// With a null, empty or whitespace event name nothing is reported. The action returns
			// null either way.
			if (string.IsNullOrWhiteSpace(EventName))
				return null;

			EventStatistics.ReportEvent(EventName, Parameters);
			return null;
		}
	}
}
