/*
 * Runs the scan page's live QR code scanning and scanning from a picked photo. On navigation,
 * StartPreviewAsync opens the back or default camera and attaches an analyzer effect that feeds
 * each preview frame to AnalyzeBitmap. A decode hit goes to ProcessDecodeResult on the UI thread,
 * which sends the text to DimenProvider and sets IsQuerying. DimenService later raises
 * OnQueryDimenCallback, which routes the answer to a DimenHandler method and re-arms scanning if
 * nothing handled it. ScanMode and BarcodeFound together decide whether frames are decoded, while
 * visibility, suspend and navigation events stop and restart the camera.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.Devices.Enumeration;
using Windows.Graphics.Display;
using Windows.Graphics.Imaging;
using Windows.Media.Capture;
using Windows.Media.Devices;
using Windows.Media.MediaProperties;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.Media.Effects;
using VideoEffects;
using Windows.System.Display;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.View;
using nbiz.provider;

namespace prilalix.ViewModel 
{
    public class ScanVM : BaseViewModel
    {
		// 对焦
		private ContinuousAutoFocus		auto_focus_;

		/// <summary>
		/// Guards writes to barcode_found_, which is set both from AnalyzeBitmap and from handlers
		/// run on the UI dispatcher.
		/// </summary>
		private object lock_obj = new object();
		public ScanVM() :
			base(true)
        {
			// Starting in kNone lets OnNavigatedTo open the camera and switch to kCamera, and
			// kInit makes CanDo true before the camera has opened.
			IsQuerying		= false;
			ScanMode		= ScanMode.kNone;
			CameraState		= CameraState.kInit;
			VideoDevicePanel = Windows.Devices.Enumeration.Panel.Unknown;
		}

		/// <summary>
		/// Frames are decoded only in kCamera. kPhoto is set while a library photo is being chosen
		/// and decoded, and kNone is set after a query result has been handled.
		/// </summary>
		private ScanMode ScanMode
		{
			get;
			set;
		}

		private bool barcode_found_;
		/// <summary>
		/// Once true, AnalyzeBitmap drops every frame until some path resets it to false, so one
		/// code on screen produces one query. The setter returns on an unchanged value before
		/// taking the lock.
		/// </summary>
		private bool BarcodeFound
		{
			get
			{
				return this.barcode_found_;
			}
			set
			{
				if (this.barcode_found_ == value)
				{
					return;
				}

				lock (lock_obj)
				{
					this.barcode_found_ = value;
				}

			}
		}

		/// <summary>
		/// Taken from the enclosure of the chosen camera and left Unknown if none was found.
		/// OnOrientationChanged uses it to work out the preview rotation.
		/// </summary>
		private Windows.Devices.Enumeration.Panel VideoDevicePanel
		{
			get;
			set;
		}

		private MediaCapture media_capture_;
		/// <summary>
		/// Assigning a capture also binds it to Preview when a preview element is attached, so the
		/// view shows the stream once StartPreviewAsync sets it. DisposeCaptureAsync clears the
		/// backing field directly and does not go through this setter.
		/// </summary>
		public MediaCapture MediaCapture
		{
			get
			{
				return media_capture_;
			}
			set
			{
				if (media_capture_ == value)
				{
					return;
				}

				this.media_capture_ = value;
				if (this.Preview != null)
				{
					this.Preview.Source = this.media_capture_;
				}
			}
		}

		private LowLagPhotoCapture LowLagPhotoCapture { get; set; }
		public CaptureElement Preview { get; set; }

		private bool is_querying_;
		/// <summary>
		/// True from the moment decoded text is sent to DimenProvider until OnQueryDimenCallback
		/// runs. Raising PropertyChanged lets bound UI follow the pending query.
		/// </summary>
		public bool IsQuerying
		{
			get
			{
				return is_querying_;
			}
			set
			{
				if (is_querying_ == value)
				{
					return;
				}

				is_querying_ = value;
				RaisePropertyChanged("IsQuerying");
			}
		}

		private CameraState CameraState { get; set; }
		/// <summary>
		/// True while the camera is idle (kInit) or ready (kInitialized), and false while it is
		/// initializing or has failed. NavigateToMyDimen checks it before leaving the page.
		/// </summary>
		public bool CanDo
		{
			get
			{
				return CameraState == CameraState.kInitialized || CameraState == CameraState.kInit;
			}
		}

		private bool is_torch_supported;
		public bool IsTorchSupported
		{
			get
			{
				return this.is_torch_supported;
			}
			set
			{
				if (this.is_torch_supported == value)
				{
					return;
				}

				this.is_torch_supported = value;
				RaisePropertyChanged("IsTorchSupported");
			}
		}

		private DisplayRequest display_request_ = new DisplayRequest();

		#region actions
		
		/// <summary>
		/// Each read builds a new command that flips the torch's current state. Nothing happens
		/// when TorchControl is null.
		/// </summary>
		public ICommand TorchEnableCommand
		{
			get
			{
				return new DelegateCommand(() =>
				{
					var torch = MediaCapture.VideoDeviceController.TorchControl;
					if (torch != null)
					{
						torch.Enabled = !torch.Enabled;
					}

					return;
				});
			}
		}

        /// <summary>
        /// 从图库中进行条形码或二维码识别
        /// </summary>
        public ICommand ScanFromLibraryCommand
		{
			get
			{
				return new DelegateCommand(() =>
				{
					ScanFromLibrary();
					return;
				});
			}
		}

		private FileOpenPicker CreateImgeFilePicker()
		{
			var pick_file = new FileOpenPicker();
			pick_file.FileTypeFilter.Add(".bmp");
			pick_file.FileTypeFilter.Add(".png");
			pick_file.FileTypeFilter.Add(".jpg");
			pick_file.FileTypeFilter.Add(".jpeg");
			pick_file.ViewMode = PickerViewMode.Thumbnail;
			pick_file.SuggestedStartLocation = PickerLocationId.PicturesLibrary;
			return pick_file;
		}

        /// <summary>
        /// 扫描函数
        /// </summary>
        private async void ScanFromLibrary()
        {
            // Setting kPhoto first stops live frames from being decoded while the picker is open,
            // and both found flags are cleared. If the user picks anything other than exactly one
            // item, or any step throws, the code returns to kCamera with the flags cleared so live
            // scanning resumes.
            try
            {
                ScanMode = ScanMode.kPhoto; //扫描模式
                BarcodeFound = false; // 扫描结果
                if (auto_focus_ != null)
                {
                    auto_focus_.BarcodeFound = false;
                }

                PhotoHubPicker picker = new PhotoHubPicker();
                picker.SelectionMode = Windows.UI.Xaml.Controls.SelectionMode.Single;
                picker.Show();
                var result = await picker.WaitForCompletedAsync();

                //将选择的内容赋值
                if (result.SelectedItems != null && result.SelectedItems.Count == 1)
                {
                    prilalix.Common.Controls.Media selectdPhoto = result.SelectedItems[0] as prilalix.Common.Controls.Media;
                    // The larger of the screen width and height is passed as the requested size,
                    // so for example 1080 and 1920 give 1920.
                    uint resolutionWidth = (uint)Math.Max(DeviceUtil.GetDeviceResolutionWidth(), DeviceUtil.GetDeviceResolutionHeight());
                    var photoFile = await PhotoHubHelper.GetPhotoFile(selectdPhoto.Path, ThumbnailMode.SingleItem, resolutionWidth, ThumbnailOptions.ResizeThumbnail, false);
                    StorageFile selectedFile = await StorageFile.GetFileFromPathAsync(photoFile.FilePath);
                    var str = await DecodeImageFile(selectedFile);
                    // Passing true shows a message box when no code is found in the photo.
                    ProcessDecodeResult(str, true);
                }
                else
                {
                    ScanMode = ScanMode.kCamera; //扫描模式
                    BarcodeFound = false; // 扫描结果
                    if (auto_focus_ != null)
                    {
                        auto_focus_.BarcodeFound = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ScanMode = ScanMode.kCamera; //扫描模式
                BarcodeFound = false; // 扫描结果
                if (auto_focus_ != null)
                {
                    auto_focus_.BarcodeFound = false;
                }

                LogHelper.LogApp("ScanFromLibrary:{0}", ex.Message);
                return;
            }
        }
		#endregion

		private async Task<string> DecodeImageFile(StorageFile file)
		{
			// The stream is disposed once decoding finishes, whether or not a code was found.
			using (var stream = await file.OpenReadAsync())
			{
				return await DecodeImage(stream);
			}
		}
		
		/// <summary>
		/// Returns the decoded text, or null when QrCodeUtil finds no code in the image.
		/// </summary>
		private async Task<string> DecodeImage(IRandomAccessStream stream)
		{
			var decoder = await BitmapDecoder.CreateAsync(stream);
			if (decoder != null)
			{
				uint width = decoder.PixelWidth;
				uint height = decoder.PixelHeight;
				double TARGET_WIDTH = 800;
				double TARGET_HEIGHT = 800;
				double TARGER_PIX = TARGET_WIDTH * TARGET_HEIGHT;
				if ((double)decoder.PixelWidth * decoder.PixelHeight > TARGER_PIX)
				{
					width = Convert.ToUInt32(Math.Sqrt(TARGER_PIX * decoder.PixelWidth / decoder.PixelHeight));
					height = Convert.ToUInt32(Math.Sqrt(TARGER_PIX * decoder.PixelHeight / decoder.PixelWidth));
				}

				BitmapTransform transform = new BitmapTransform();
				transform.ScaledWidth = width;
				transform.ScaledHeight = height;

				// The pixel buffer and the width, height and pixel format handed to
				// QrCodeUtil.Decode all come from the decoder's own frame.
				var provider = await decoder.GetPixelDataAsync();
				var data = provider.DetachPixelData();

				var rul = QrCodeUtil.Decode(data, (int)decoder.PixelWidth, (int)decoder.PixelHeight, decoder.BitmapPixelFormat);
				if (rul != null)
				{
					return rul;
				}
			}
			return null;
		}

		/// <summary>
		/// Non-empty text starts an asynchronous query whose answer arrives through
		/// OnQueryDimenCallback. ScanMode and BarcodeFound are left unchanged, so no new frame is
		/// decoded meanwhile. Null or empty text re-arms camera scanning, after an optional message
		/// box.
		/// </summary>
		private async void ProcessDecodeResult(string rul, bool need_tip = true)
		{
			if (!string.IsNullOrEmpty(rul))
			{
				DimenProvider.InvokeQueryDimen(rul);
				IsQuerying = true;
			}
			else
			{
				if (need_tip)
				{
					await YxMessageBox.ShowConfirmBoxAsync(AppResources.Current["DonotIdentifyDimen"], String.Empty);
				}
				ScanMode = ScanMode.kCamera;
				BarcodeFound = false;
				if (auto_focus_ != null)
				{
					auto_focus_.BarcodeFound = false;
				}
			}
		}

		public ICommand NavigateToMyDimensionCommand
		{
			get
			{
				return new DelegateCommand(() =>
				{
					NavigateToMyDimen();
				});
			}
		}
		public void NavigateToMyDimen()
		{
			// Leaving the page is blocked while the camera is initializing or has failed.
			if (!CanDo)
			{
				return;
			}
			NavigationUtil.Navigate(typeof(MyQRCode), null, null);

		}

        /// <summary>
        /// 扫描二维码
        /// </summary>
        /// <returns></returns>
        private async Task StartPreviewAsync()
		{
			// The early returns mean repeated calls from navigation, visibility and resume never
			// open a second capture while one is being opened or already exists.
			if (CameraState == CameraState.kInitializing)
			{
				return;
			}

			if (MediaCapture != null)
			{
				return;
			}

			try
			{
				var capture = new MediaCapture();
				CameraState = CameraState.kInitializing;
				
				// When no camera is found the device id stays empty, which leaves the choice of
				// video device to MediaCapture.
				var preferred_camera = await MediaCaptureHelper.GetBackOrDefaulCameraIdAsync();
				if (preferred_camera != null)
				{
					VideoDevicePanel = preferred_camera.EnclosureLocation.Panel;
				}

				var settings = new MediaCaptureInitializationSettings
				{
					VideoDeviceId = preferred_camera != null ? preferred_camera.Id : string.Empty,
					StreamingCaptureMode = StreamingCaptureMode.Video
				};

				await capture.InitializeAsync(settings);

				// An empty device id after initialization means no video device was opened, so the
				// capture is disposed and the state is marked failed.
				if (!string.IsNullOrWhiteSpace(capture.MediaCaptureSettings.VideoDeviceId))
				{
					MediaCapture = capture;
					var media_stream_properties = MediaCaptureHelper.GetPreferedVideoEncodingProperties(capture, MediaStreamType.VideoPreview);
					await capture.VideoDeviceController.SetMediaStreamPropertiesAsync(MediaStreamType.VideoPreview, media_stream_properties);
					
					// Removes any effects already on the preview stream, so that only the analyzer
					// added next sees the frames.
					await capture.ClearEffectsAsync(MediaStreamType.VideoPreview);

					// Frames arrive as YUV 4:2:0 semi-planar bitmaps. AnalyzeBitmap reads their
					// first plane, which holds the luminance, as an 8-bit gray image.
					var defination = new LumiaAnalyzerDefinition(LumiaColorMode.Yuv420Sp, 640, new BitmapVideoAnalyzer(AnalyzeBitmap));
					await capture.AddEffectAsync(MediaStreamType.VideoPreview, defination.ActivatableClassId, defination.Properties);
					await capture.StartPreviewAsync();

					capture.Failed += capture_Failed;

					var flash_control = capture.VideoDeviceController.FlashControl;
					if (flash_control.Supported)
					{
						flash_control.Enabled = false;
					}

					auto_focus_ = await ContinuousAutoFocus.StartAsync(capture.VideoDeviceController.FocusControl);
					if (capture.VideoDeviceController.TorchControl != null)
					{
						IsTorchSupported = capture.VideoDeviceController.TorchControl.Supported;
					}
						
					// The state is set to ready before the rotation is applied, and a rotation
					// failure inside OnOrientationChanged then turns it back to kFailed.
					CameraState = CameraState.kInitialized;
					OnOrientationChanged();
				}
				else
				{
					capture.Dispose();
					CameraState = CameraState.kFailed;
				}
			}
			catch (Exception)
			{
				// Any exception leaves the state at kFailed, which makes CanDo false. A later call
				// still tries again, because only kInitializing or an existing capture stops it.
				CameraState = CameraState.kFailed;
			}

		}
		private void capture_Failed(MediaCapture sender, MediaCaptureFailedEventArgs errorEventArgs)
		{
			LogHelper.LogErr("Code: {0},Message:{1}", errorEventArgs.Code, errorEventArgs.Message);
		}

		/// <summary>
		/// 二维码识别工作
		/// </summary>
		/// <param name="bitmap"></param>
		/// <param name="time"></param>
		private async void AnalyzeBitmap(LumiaBitmap bitmap, TimeSpan time)
		{
			if (ScanMode != ScanMode.kCamera || BarcodeFound)
			{
				return;
			}

			// The row pitch is passed as the width, so any padding bytes at the end of each row
			// are treated as image columns.
			string result = QrCodeUtil.Decode(bitmap.Buffers(0).ToArray(), bitmap.Pitch(0), (int)bitmap.Dimensions.Height , ZXing.BitmapFormat.Gray8);

			bool found = result != null;
			if (auto_focus_ != null)
			{
				auto_focus_.BarcodeFound = found;
			}

			BarcodeFound = found;
            
			if (found)
			{
                // ProcessDecodeResult updates bound properties and may show a dialog, so a hit is
                // marshalled to the main view's dispatcher.
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new DispatchedHandler(() =>
                {
                    ProcessDecodeResult(result, false);
                }));
			}
		}

		private async Task DisposeCaptureAsync()
		{
			// Teardown detaches the preview and stops focusing first. The capture field is then
			// swapped to null under a lock before the slow stop, so a second call finds nothing to
			// dispose.
			Preview.Source = null;
			if (auto_focus_ != null)
			{
				auto_focus_.Dispose();
				auto_focus_ = null;
			}

			IsTorchSupported = false;

			MediaCapture capture = null;

			lock (this)
			{
				capture = this.media_capture_;
				this.media_capture_ = null;
			}

			if (capture != null)
			{
				capture.Failed -= capture_Failed;
				await capture.StopPreviewAsync();
				capture.Dispose();
			}
		}

		/// <summary>
		/// Errors during teardown are swallowed and the state always returns to kInit, so a later
		/// StartPreviewAsync is not blocked.
		/// </summary>
		private async Task StopPreviewAsync()
		{
			try
			{
				await DisposeCaptureAsync();
			}
			catch (Exception)
			{
			}
			finally
			{
				CameraState = CameraState.kInit;
			}
		}

		/// <summary>
		/// 扫描二维码结果
		/// 扫描的结果，分为系统回调和扫描结果
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnQueryDimenCallback(object sender, QueryDimenEventArgs e)
		{
			// DimenService raises this event, and the work runs on the UI dispatcher because
			// handlers may navigate or show UI. An error code of 200 selects a handler by result
			// type, and any other code falls back to treating the URL as a plain page.
			CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () => 
			{
				IsQuerying = false;

				bool handled = false;
				if (e.Error == 200) //请求成功
				{
					switch (e.Type)
					{
						//域名维度
						case QueryDimenType.UrlWithoutMatch:
							{
								// This case leaves handled false, so scanning re-arms after
								// HandleURSLogin returns.
								DimenHandler.HandleURSLogin(e.Url);

								break;
							}
						//返回结果为好友信息
						case QueryDimenType.User:
							{
								handled = DimenHandler.HandleUser(e.Id);
							}
							break;
						//返回结果为群组信息
						case QueryDimenType.Team:
							{
								handled = DimenHandler.HandleTeam(e.Id, e.Url);
							}
							break;
						case QueryDimenType.PublicAccount:
							{
								handled = DimenHandler.HandlePublicAccount(e.Id, e.Channel);
							}
							break;
						//易信扫码网页登录
						case QueryDimenType.YxWebUrl:
							{
								handled = await DimenHandler.HandlePrilalixLogin(e.Url, e.State, e.ClientType);
							}
							break;
						default:
							{
								handled = await DimenHandler.HandleDefault(e.Url);
							}
							break;
					}
				}
				else //扫描结果请求失败，则按普通网页进行处理
				{
					handled = await DimenHandler.HandleDefault(e.Url);
				}

				// An unhandled result re-arms camera scanning. A handled result sets kNone, which
				// stops frame decoding until navigation or visibility switches back to kCamera.
				if (!handled)
				{
					ScanMode = ScanMode.kCamera;
					BarcodeFound = false;
					if (auto_focus_ != null)
					{
						auto_focus_.BarcodeFound = false;
					}
				}
				else
				{
					ScanMode = ScanMode.kNone;
				}
			});
		}

        /// <summary>
        /// 相机页面视角转换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Current_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
		{			
			// Becoming visible reopens the camera and moves kNone to kCamera, while kPhoto is
			// kept. BarcodeFound is cleared only if no query is pending, so a code already sent is
			// not decoded again. Becoming hidden releases the camera.
			if (e.Visible)
			{
				await StartPreviewAsync();
				if (ScanMode == ScanMode.kNone)
				{
					ScanMode = ScanMode.kCamera;
				}
				if (!IsQuerying)
				{
					BarcodeFound = false;
				}
			}
			else
			{
				await StopPreviewAsync();
			}
		}

        /// <summary>
        /// app 暂停事件注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void App_Suspending(object sender, SuspendingEventArgs e)
        {
         	// The stop is queued on the UI dispatcher and is not awaited by the suspending
         	// handler.
         	CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
			{
				await StopPreviewAsync();
			});
		}

        /// <summary>
        /// app 恢复事件注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void App_Resuming(object sender, object e)
		{
			CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
			{
				await StartPreviewAsync();
			});
		}


        /// <summary>
        /// 页面控件加载
        /// </summary>
        /// <param name="e"></param>
        public async override void OnNavigatedTo(NavigationEventArgs e)
		{
            base.OnNavigatedTo(e);
			try
			{
				// The display request keeps the screen on while the scanner is shown, and any
				// error from it is ignored.
				display_request_.RequestActive();
			}
			catch { }

			CameraState = CameraState.kInit;
			// The camera starts only in kNone or kCamera, so a page reached while in kPhoto does
			// not open the preview here.
			if (ScanMode == ScanMode.kNone || ScanMode == ScanMode.kCamera)
			{
				await StartPreviewAsync();
				ScanMode = ScanMode.kCamera;
			}

			Window.Current.VisibilityChanged += Current_VisibilityChanged;
			Application.Current.Suspending += App_Suspending;

			//绑定返回异步消息事件
			var service = DataCenter.GetService<DimenService>();
			service.QureyDimenHandler += OnQueryDimenCallback;
		}
		public async override void OnNavigatingFrom(NavigatingCancelEventArgs e)
		{
			// Event handlers are removed before the camera stops, so a late visibility or query
			// event cannot restart scanning on a page being left.
			Window.Current.VisibilityChanged -= Current_VisibilityChanged;
			Application.Current.Suspending -= App_Suspending;
            base.OnNavigatingFrom(e);
			try
			{
				display_request_.RequestRelease();
			}
			catch
			{
			}

			// 解除事件绑定
			var service = DataCenter.GetService<DimenService>();
			service.QureyDimenHandler -= OnQueryDimenCallback;

			await StopPreviewAsync();
		}

		public override void OnBackKeyPress(CancelEventArgs e)
		{
		}

        #region screen orientation

        /// <summary>
        /// 屏幕方向改变处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public override void OnOrientationChanged(DisplayInformation sender, object args)
		{
			// Forwards to the private overload, which reapplies the preview rotation to the
			// running capture.
			base.OnOrientationChanged(sender, args);
			OnOrientationChanged();
		}

        /// <summary>
        /// 屏幕方向改变处理
        /// </summary>
        private async void OnOrientationChanged()
		{
			// Reads the current preview properties, works out the rotation from the preview
			// mirroring, the camera panel and the display orientation, and stores it under
			// RotationGUID before reapplying. Failures are logged and mark the camera as failed.
			var display_information = DisplayInformation.GetForCurrentView();

			if (MediaCapture != null) 
			{
				try
				{
					var media_stream_properties = MediaCapture.VideoDeviceController.GetMediaStreamProperties(MediaStreamType.VideoPreview);
					var mirror_preview = MediaCapture.GetPreviewMirroring();
					var CCWRotation = MediaCaptureHelper.VideoPreviewCounterClockWiseRotation(mirror_preview, VideoDevicePanel);
					var rotation = MediaCaptureHelper.VideoPreviewRotationLookup(display_information.CurrentOrientation, CCWRotation);
					media_stream_properties.Properties.Add(MediaCaptureHelper.RotationGUID, rotation);
                    await MediaCapture.SetEncodingPropertiesAsync(MediaStreamType.VideoPreview, media_stream_properties, null);
				}
				catch (Exception ex)
				{
					LogHelper.LogApp(ex.Message);
					CameraState = CameraState.kFailed;
				}
			}
		}

		#endregion 
    }
}
