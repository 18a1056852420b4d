/*
 * Shows a new VideoPlayerControl inside a PopupUIBase, with an optional command bar built from
 * BottomBarTemplate, and forwards button clicks to Click subscribers. Show builds a fresh player
 * on each call but reuses the same popup once it exists. Each AppBarButton and AppBarToggleButton
 * in the bar's primary and secondary commands gets the same click handler. That handler raises
 * Click and then closes the popup, unless a subscriber set Handled.
 */
namespace prilalix.Common.Controls
{
	using System;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Controls.Primitives;

	public class VideoPlayerPicker
	{
		public event EventHandler<AppBarClickEventArgs> Click;


		private PopupUIBase popup_;
		private CommandBar bottombar_;

		public VideoPlayerPicker()
		{
			AutoPlay = false;
			// The "as" cast yields null when the resource is not a DataTemplate, and Show then
			// adds no bar; callers may replace it before Show.
			BottomBarTemplate = Application.Current.Resources["DefaultVideoAppBarDataTemplate"] as DataTemplate;
		}

		public object MessageContent
		{
			get;
			set;
		}

		public Uri Source
		{
			get; set;
		}

		public bool AutoPlay
		{
			get;
			set;
		}

		//有些特殊的的场合，可以使用自定义的样式
		public DataTemplate BottomBarTemplate
		{
			get; set;
		}

		public void Show()
		{
			VideoPlayerControl ctrl_ = new VideoPlayerControl();
			ctrl_.Source = this.Source;
			ctrl_.AutoPlay = this.AutoPlay;

			if (popup_ == null)
				popup_ = new PopupUIBase();


			if (null != BottomBarTemplate)
			{
				bottombar_ = BottomBarTemplate.LoadContent() as CommandBar;
				if (null != bottombar_)
				{
					foreach (var obj in bottombar_.PrimaryCommands)
					{
						RegisterCallback(obj, button_Click);
					}
					foreach (var obj in bottombar_.SecondaryCommands)
					{
						RegisterCallback(obj, button_Click);
					}
				}

			}
			// When BottomBarTemplate is null, bottombar_ keeps whatever an earlier Show assigned,
			// and that bar is passed to the popup again.
			popup_.BottomBar = bottombar_;
			popup_.ChildElement = ctrl_;
			popup_.Show();
		}

		/// <summary>
		/// Other ICommandBarElement kinds, such as separators, get no handler.
		/// </summary>
		void RegisterCallback(ICommandBarElement ce, RoutedEventHandler reh)
		{
			if (ce is AppBarButton)
			{

				AppBarButton ab = ce as AppBarButton;
				ab.Click += reh;
			}
			else if (ce is AppBarToggleButton)
			{
				var ab = ce as AppBarToggleButton;
				ab.Click += reh;
			}
		}

		/// <summary>
		/// Senders of any other type produce no args, so nothing is raised and the popup stays
		/// open.
		/// </summary>
		private async void button_Click(object sender, RoutedEventArgs e)
		{
			AppBarClickEventArgs args = null;

			if (sender is AppBarButton)
			{
				AppBarButton ab = sender as AppBarButton;
				args = new AppBarClickEventArgs(ab.Tag, ab.CommandParameter);
			}
			else if (sender is AppBarToggleButton)
			{
				var ab = sender as AppBarToggleButton;
				args = new AppBarClickEventArgs(ab.Tag, ab.CommandParameter);
			}

			if (null == args)
				return;

			OnAppBarClickHandler(args);
			//处理完了
			if (args.Handled)
				return;
			//没有处理，则关闭窗口
			await popup_.CloseAsync();


		}
		private void OnAppBarClickHandler(AppBarClickEventArgs args)
		{
			if (null != Click)
				Click(this, args);
		}



	}
}
