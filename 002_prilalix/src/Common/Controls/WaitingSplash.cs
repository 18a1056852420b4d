/*
 * Tracks one current waiting splash, shown as a window-sized Popup over the current page and
 * chosen by priority. The public Show overloads build a WaitingSplashControl from text or an
 * element. The private Show refuses it when the current splash has a higher priority; otherwise it
 * closes the current splash without animation, hides the page's bottom app bar and opens the
 * popup. Close starts the closing animation and moves the splash to _closingSplash. Each splash's
 * SplashClosedHandler closes its popup, clears whichever static field still points at it, and
 * restores the page and the bar.
 */
namespace prilalix.Common.Controls
{
	using System;
	using System.Threading.Tasks;
	using Windows.ApplicationModel.Core;
	using Windows.Foundation;
	using Windows.UI.Core;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Controls.Primitives;
	using Windows.UI.Xaml.Media;

	public static class WaitingSplash
	{
		/// <summary>
		/// The splash now showing; null when none is showing or after Close.
		/// </summary>
		static WaitingSplashControl _splashControl;
		/// <summary>
		/// A splash whose closing animation is still running; a new Show closes it at once.
		/// </summary>
		static WaitingSplashControl _closingSplash;

		public static async Task ShowAsync(string text, int priority = 0)
		{
			// Marshals onto the main view's dispatcher, because Show touches Window.Current and
			// creates XAML objects.
			await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => Show(text, priority));
		}

		public static void Show(string text, int priority = 0)
		{
			WaitingSplashControl splashControl = CreateSplashControl(text, priority);
			if (Show(splashControl))
				_splashControl = splashControl;
		}
		static void SetSize(FrameworkElement fe)
		{
			Rect rect = PopupUIBase.GetTransformedRect();
			if (null != fe)
			{
				fe.Width = rect.Width;
				fe.Height = rect.Height;
			}
		}

		static WaitingSplashControl CreateSplashControl(string text, int priority)
		{
			return new WaitingSplashControl() { Text = text, Priority = priority };
		}
		static WaitingSplashControl CreateSplashControl(UIElement contentElement, int priority)
		{
			WaitingSplashControl splash = new WaitingSplashControl();
			splash.Content = contentElement;
			splash.Priority = priority;
			// Hides the built-in text and progress bar so only the supplied element shows.
			splash.ProgressbarVisibility = splash.TextBlockVisibility = Visibility.Collapsed;
			return splash;
		}
		public static void Show(UIElement contentElement, int priority = 0)
		{
			WaitingSplashControl splashControl = CreateSplashControl(contentElement, priority);
			if (Show(splashControl))
				_splashControl = splashControl;
		}

		static bool Show(WaitingSplashControl splashControl)
		{
			if (_splashControl != null)
			{
				// Equal priority replaces: a new splash with priority 0 replaces a current one
				// with priority 0, but is refused while one with priority 1 is showing.
				if (splashControl.Priority < _splashControl.Priority)
					return false;
				else
				{
					// Close skips the animation, so the old popup is gone before the new one
					// opens.
					_splashControl.Close();
					_splashControl = null;
				}

			}



			// Requires the window content to be a Frame holding a Page; otherwise reading
			// BottomAppBar in SaveAppbarState throws.
			Frame frame = Window.Current.Content as Frame;
			Page page = frame.Content as Page;

			if (_closingSplash != null)
			{
				_closingSplash.Close();
				_closingSplash = null;
			}

			AppBar restoredBottomBar = null;
			Visibility visible = Visibility.Collapsed;
			// restoredBottomBar stays null when the page has no bottom bar, so the close handler
			// then restores no bar.
			SaveAppbarState(page, ref restoredBottomBar, ref visible);
			// 创建或添加 popup
			// AwareControl:为了让初始化控件的时候传递的一些DataContext 可以被更新
			Popup popupPanel = new Popup();

			AwareControl item = new AwareControl();  
			item.Content = splashControl;
			popupPanel.Child = item;
			popupPanel.Tag = splashControl;
			splashControl.SplashClosedHandler += (s, e) =>
			{
				// A splash closed at once by a newer one still ends its closing animation later;
				// that second call finds the popup already gone and leaves the new splash alone.
				if (popupPanel == null)
					return;
				popupPanel.IsOpen = false;
				popupPanel.Child = null;
				popupPanel = null;
				// Only clears fields that still point at this splash, so a newer splash stored in
				// the meantime stays tracked.
				if (_splashControl == splashControl)
					_splashControl = null;
				if (_closingSplash == splashControl)
					_closingSplash = null;

				//让出鼠标键盘
				page.IsEnabled = true;
				if (null != restoredBottomBar)
					restoredBottomBar.Visibility = visible;
			};
			// Sizes the splash to the rectangle from PopupUIBase.GetTransformedRect so it covers
			// that area.
			SetSize(splashControl);
			item.Content = splashControl;
			popupPanel.IsOpen = true;
			return true;
		}

		/// <summary>
		/// Only a page with a bottom bar is disabled and has its bar hidden; the bar's earlier
		/// Visibility is returned by ref for the close handler to restore.
		/// </summary>
		private static void SaveAppbarState(Page page, ref AppBar bottombar, ref Visibility visible)
		{
			if (page.BottomAppBar != null)
			{
				page.IsEnabled = false;
				bottombar = page.BottomAppBar;
				visible = bottombar.Visibility;
				page.BottomAppBar.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Does nothing when no splash is current.
		/// </summary>
		public static void Close()
		{
			if (_splashControl != null)
			{
				// Starts the closing animation; the popup is removed when the Closed
				// storyboard completes, or at once when a new splash is shown or the splash's
				// template is not applied yet.
				_closingSplash = _splashControl;
				_splashControl.CloseAsync();
				_splashControl = null;
			}
		}
	}
}
