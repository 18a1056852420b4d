/*
 * A templated content control for the waiting splash that moves between Opened and Closed visual
 * states defined on its template's rootLayout grid. It enters Opened when rootLayout loads. It
 * reports the end of closing through the public SplashClosedHandler delegate, either when the
 * Closed storyboard completes or at once through Close. Text, TextBlockVisibility and
 * ProgressbarVisibility are dependency properties for the template to use, and IsWaiting switches
 * the visual state directly.
 */
namespace prilalix.Common.Controls
{
	using System;
	using System.Collections.Generic;
	using Windows.UI.Core;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media.Animation;

	public class WaitingSplashControl : ContentControl
	{
		/// <summary>
		/// WaitingSplash compares this value: a new splash replaces the current one only when its
		/// value is not lower.
		/// </summary>
		public int Priority;
		public static DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(WaitingSplashControl), null);
		public static DependencyProperty TextBlockVisibilityProperty =
			DependencyProperty.Register("TextBlockVisibility", typeof(Visibility), typeof(WaitingSplashControl), new PropertyMetadata(Visibility.Visible));
		public static DependencyProperty IsWaitingProperty =
			DependencyProperty.Register("IsWaiting", typeof(bool), typeof(WaitingSplashControl), new PropertyMetadata(false, OnIswaitingPropertyChanged));
		public static DependencyProperty ProgressbarVisibilityProperty =
			DependencyProperty.Register("ProgressbarVisibility", typeof(Visibility), typeof(WaitingSplashControl), new PropertyMetadata(Visibility.Visible));


		#region 私有变量

		Grid _rootLayout;


		#endregion
		#region 事件声明
		/// <summary>
		/// closed后触发
		/// </summary>
		public EventHandler SplashClosedHandler;
		public WaitingSplashControl()
		{
			// Makes the control take its template from the default style keyed by this type.
			this.DefaultStyleKey = typeof(WaitingSplashControl);
		}

		protected override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// 获取模版标准
			_rootLayout = this.GetTemplateChild("rootLayout") as Grid;

			// Requires the template to contain a Grid named rootLayout; without one, this line
			// throws.
			_rootLayout.Loaded += this._rootLayout_Loaded;
			IList<VisualStateGroup> visualStateGroups =
				VisualStateManager.GetVisualStateGroups(_rootLayout);
			foreach (VisualStateGroup groups in visualStateGroups)
			{
				foreach (VisualState state in groups.States)
				{
					// Without a "Closed" state in an applied template, CloseAsync raises
					// SplashClosedHandler at once.
					if (state.Name == "Closed")
					{
						Storyboard storyboard = state.Storyboard;
						// Completion of this storyboard raises SplashClosedHandler even when
						// Closed was entered by setting IsWaiting to false.
						storyboard.Completed += this.ClosedStoryboardCompleted;
					}
				}
			}
		}

		void _rootLayout_Loaded(object sender, RoutedEventArgs e)
		{
			VisualStateManager.GoToState(this, "Opened", true);
		}

		void ClosedStoryboardCompleted(object sender, object e)
		{
			if (null != SplashClosedHandler)
				SplashClosedHandler(this, null);
		}


		/// <summary>
		/// Returns at once despite its name; callers learn that closing has finished only through
		/// SplashClosedHandler.
		/// </summary>
		public void CloseAsync()
		{
			// Before the template is applied there is no "Closed" state to animate, so the
			// closed logic runs at once.
			if (!VisualStateManager.GoToState(this, "Closed", true))
				Close();
		}
		/// <summary>
		/// Raises SplashClosedHandler immediately, with no animation.
		/// </summary>
		public void Close()
		{
			ClosedStoryboardCompleted(this, null);
		}


		public string Text
		{
			get
			{
				return GetValue(TextProperty) as string;
			}

			set
			{
				SetValue(TextProperty, value);
			}
		}
		public Visibility TextBlockVisibility
		{
			get
			{
				return (Visibility)GetValue(TextBlockVisibilityProperty);
			}

			set
			{
				SetValue(TextBlockVisibilityProperty, value);
			}
		}

		public Visibility ProgressbarVisibility
		{
			get
			{
				return (Visibility)GetValue(ProgressbarVisibilityProperty);
			}

			set
			{
				SetValue(ProgressbarVisibilityProperty, value);
			}
		}

		private static void OnIswaitingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue != e.OldValue)
			{
				// Parses the boxed bool from its text form, "True" or "False".
				bool newValue = bool.Parse(e.NewValue.ToString());
				var wsc = d as WaitingSplashControl;
				if (newValue)
				{
					VisualStateManager.GoToState(wsc, "Opened", true);
				}
				else
				{
					VisualStateManager.GoToState(wsc, "Closed", true);
				}


			}
		}
		public bool IsWaiting
		{
			get { return (bool)GetValue(IsWaitingProperty); }
			set { SetValue(IsWaitingProperty, value); }
		}
		#endregion
	}
}
