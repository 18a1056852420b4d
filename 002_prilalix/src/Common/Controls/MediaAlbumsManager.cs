/*
 * Models media items grouped into albums, and a picker that hosts a photo hub in a popup and
 * reports what the user chose. MediaAlbum keeps a selected count with change notification, and
 * Media fetches its file size on first read. PhotoHubPicker copies its settings into a new
 * PhotoHub on each Show and places it in a popup that is created once and reused. Confirming or
 * pressing back closes the popup, then raises Completed with the last stored selection. A
 * selection over the limit raises OutOfRangeHanlder, and a toast is shown unless a subscriber sets
 * Handled.
 */
using Windows.Storage;
using Windows.Storage.BulkAccess;
using Windows.Storage.FileProperties;
using Windows.Storage.Search;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace prilalix.Common.Controls
{
	public class MediaAlbum : AlphaKeyGroup<Media>, INotifyPropertyChanged
	{
		public MediaAlbum(string key) : base(key) { }

		private int selected_count;
		public int SelectedCount
		{
			get { return selected_count; }
			set
			{
				// A negative value throws. An unchanged value returns early, so listeners are
				// notified only on real changes.
				if (value < 0) { throw new ArgumentOutOfRangeException("SelectedCount must be not lower than zero"); }
				if (selected_count == value) { return; }
				selected_count = value;
				RaisePropertyChanged("SelectedCount");
			}
		}


		public string FolderRelativeId { get; set; }


		public string Thumbnail { get; set; }

		#region INotifyPropertyChanged成员

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		/// <summary>
		/// CallerMemberName fills in the calling property's name when no argument is given. The
		/// handler is copied to a local first, so a subscriber removed between the check and the
		/// call cannot cause a null invocation.
		/// </summary>
		protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			var temp = PropertyChanged;
			if (temp != null)
			{
				temp(this, new PropertyChangedEventArgs(propertyName));
			}
		}

	}

	public class Media : NotificationObject
	{

		public StorageFile File { get; set; }

		public String Name { get; set; }

		public string ContentType { get; set; }

		public string FolderRelativeId { get; set; }

		public string ParentFolderRelativeId { get; set; }

		public DateTime Date { get; set; }

		private ulong _fileSize;
		public ulong FileSize
		{
			get
			{
				// Zero means "not loaded yet". This read starts an asynchronous fetch and returns
				// 0; when the fetch finishes, the setter raises a change notification so bindings
				// show the real size. A file whose size reads as 0 starts a new fetch on every
				// read.
				if (_fileSize == 0)
				{
					GetFileSize();
				}
				return _fileSize;
			}
			set
			{
				this.SetAndRaiseProperty(ref _fileSize, value);
			}
		}


		public string Path { get; set; }

		public string Thumbnail { get; set; }

		public string AlbumName { get; set; }

		public bool IsVideo
		{
			get
			{
				// For example, "video/mp4" and "Video/MP4" give true because of ToLower, while
				// "image/jpeg", null and blank give false.
				return !string.IsNullOrWhiteSpace(ContentType) && ContentType.ToLower().StartsWith("video");
			}
		}

		/// <summary>
		/// Any error from reading properties is swallowed. A zero or failed read returns without
		/// touching _fileSize, so no notification is raised.
		/// </summary>
		private async void GetFileSize()
		{
			if (File == null) { return; }
			ulong size = 0;
			try
			{
				var basicProp = await File.GetBasicPropertiesAsync();
				size = basicProp.Size;
			}
			catch
			{
			}


			if (size == 0)
			{
				return;
			}


			FileSize = size;
		}

		private bool is_selected;
		public bool IsSelected
		{
			get { return is_selected; }
			set
			{
				this.SetAndRaiseProperty(ref is_selected, value);
			}
		}

		private bool is_use_orignal;
		public bool IsUseOrignal
		{
			get { return is_use_orignal; }
			set { this.SetAndRaiseProperty(ref is_use_orignal, value); }
		}

	}





	public class PhotoHubPickerCompletedEventArgs
	{
		public PhotoHubPickerCompletedEventArgs(System.Collections.Generic.IList<object> selected_items)
		{
			SelectedItems = selected_items;
		}

		public System.Collections.Generic.IList<object> SelectedItems { get; private set; }
	}

	/// <summary>
	/// Subscribers set Handled to suppress the picker's default toast.
	/// </summary>
	public class PhotoHubPickerOutOfRangeEventArgs
	{
		public PhotoHubPickerOutOfRangeEventArgs(int limit)
		{
			Limit = limit;
		}

		public bool Handled { get; set; }

		public int Limit { get; set; }
	}

	public class PhotoHubPicker
	{

		/// <summary>
		/// 当用户选择了照片或视频后触发此事件
		/// </summary>
		public event Windows.Foundation.TypedEventHandler<System.Object, PhotoHubPickerCompletedEventArgs> Completed;

		/// <summary>
		/// 当用户选择的媒体个数超过上限后触发此事件
		/// </summary>
		public event Windows.Foundation.TypedEventHandler<System.Object, PhotoHubPickerOutOfRangeEventArgs> OutOfRangeHanlder;




		/// <summary>
		/// Defaults are multiple selection of up to 9 items, video filtering on, the original-image
		/// option visible, and the confirm text taken from the "Send" resource.
		/// </summary>
		public PhotoHubPicker()
		{
			FilterVideo = true;
			SelectionMode = Windows.UI.Xaml.Controls.SelectionMode.Multiple;
			SelectLimit = 9;
			OriginalImageVisibility = Windows.UI.Xaml.Visibility.Visible;
			ComfirmText = prilalix.Resources.AppResources.Current["Send"];
		}


		/// <summary>
		/// 用于准备确认选择的按钮显示文字
		/// </summary>
		public string ComfirmText
		{
			get;
			set;
		}

		/// <summary>
		/// 是否是单选模式
		/// </summary>
		public Windows.UI.Xaml.Controls.SelectionMode SelectionMode
		{
			get;
			set;
		}

		/// <summary>
		/// 最大可选个数
		/// </summary>
		public int SelectLimit
		{
			get;
			set;
		}

		public Windows.UI.Xaml.Visibility OriginalImageVisibility
		{
			get;
			set;
		}

		private PopupUIBase popup_;

		/// <summary>
		/// 显示照片中心界面
		/// </summary>
		public void Show()
		{
			PhotoHub hub = new PhotoHub();

			hub.FilterVideo = this.FilterVideo;

			hub.SelectionMode = this.SelectionMode;
			hub.SelectionLimit = this.SelectLimit;
			hub.ComfirmText = this.ComfirmText;
			hub.OriginalImageVisibility = this.OriginalImageVisibility;

			// The getter builds a new command on each read. Invoking it stores the parameter as
			// the selection and closes the picker.
			hub.ComfirmButtonCommand = ComfirmButtonCommand;

			// Each call to Show builds a new hub; BackPressed is removed from the reused popup
			// before it is added, so it stays attached once across repeated calls.
			hub.PhotoHubSelectOutOfRange += hub_PhotoHubSelectOutOfRange;
			hub.PhotoHubSelect += hub_PhotoHubSelect;

			if (popup_ == null)
			{
				popup_ = new PopupUIBase();
			}
			popup_.ChildElement = hub;
			popup_.BackPressed -= popup_BackPressed;
			popup_.BackPressed += popup_BackPressed;
			popup_.Show();

		}

		private void hub_PhotoHubSelect(object sender, PhotoHubSelectEventArgs e)
		{

		}

		void popup_BackPressed(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Setting Cancel stops the popup's own back handling. The picker then closes itself,
			// which raises Completed with SelectedItems as it stands: null if no confirm has
			// happened yet.
			e.Cancel = true;
			Close();
		}

		/// <summary>
		/// 当这个按钮被点击的瞬间，页面会关闭，并触发Completed事件
		/// 确认选择的按钮是被绑定到这里
		/// </summary>
		private System.Windows.Input.ICommand ComfirmButtonCommand
		{
			get
			{
				return new DelegateCommand<object>(
					(object p) =>
					{
						// If the parameter is not an IList<object>, `as` gives null and Completed
						// reports null.
						SelectedItems = p as System.Collections.Generic.IList<object>;
						Close();
					});
			}
		}

		void hub_PhotoHubSelectOutOfRange(object sender, PhotoHubSelectOutOfRangeEventArgs e)
		{
			PhotoHubPickerOutOfRangeEventArgs OORargs = new PhotoHubPickerOutOfRangeEventArgs(e.Limit);
			OnPhotoHubPickerOutOfRange(OORargs);

			// When a subscriber handled the event, the built-in limit toast is skipped.
			if (OORargs.Handled)
			{
				return;
			}

			string outOfRangeText = prilalix.Resources.AppResources.Current["PhotoHubSelectLimitFormatter"];

			// The resource string is formatted with the limit, e.g. a limit of 9 fills its first
			// placeholder, and shown for 2000.
			SlidePrompt.Toast(string.Format(outOfRangeText, e.Limit), 2000);
		}

		/// <summary>
		/// 关闭照片中心
		/// </summary>
		public async void Close()
		{
			// popup_ is null only if Show was never called; Completed is still raised. Because the
			// method is async void, Completed fires after the popup finishes closing, and callers
			// do not wait for it.
			if (popup_ != null)
			{
				await popup_.CloseAsync();
			}
			OnCompleted();
		}

        /// <summary>
        /// 筛选视频
        /// </summary>
        public bool FilterVideo
        {
            get;set;
        }

		private System.Collections.Generic.IList<object> SelectedItems
		{
			get;
			set;
		}

		private void OnPhotoHubPickerOutOfRange(PhotoHubPickerOutOfRangeEventArgs e)
		{
			// Copying the event to a local before the null check avoids a race with unsubscribing.
			Windows.Foundation.TypedEventHandler<System.Object, PhotoHubPickerOutOfRangeEventArgs> handler = null;
			handler = OutOfRangeHanlder;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		private void OnCompleted()
		{
			Windows.Foundation.TypedEventHandler<System.Object, PhotoHubPickerCompletedEventArgs> handler = null;
			handler = this.Completed;
			if (handler != null)
			{
				handler(this, new PhotoHubPickerCompletedEventArgs(SelectedItems));
			}
		}




	}
}
