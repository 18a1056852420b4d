/*
 * Backs a page for composing a moment from text, picked or captured images, one recorded audio
 * clip, one sticker and an optional location. Images holds the picked pictures, and the shared
 * plus_image_ placeholder sits last whenever there is room. Each add path copies the list, strips
 * the placeholder, appends, re-adds the placeholder and assigns the copy back. Tapping the
 * placeholder runs SelectMode, then the photo picker or camera, whose completion handlers rebuild
 * Images on the UI dispatcher; tapping a real image fills ViewImages for a full-screen viewer.
 * AppBarStates selects the bar or keyboard shown and is saved and compared across navigation.
 * PublishCommand navigates back and hands an SnsFeedContent to SnsHelper.AddFeed, while
 * OnBackKeyPress closes inner modes before asking to discard a non-empty draft.
 */
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using nbiz.provider;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.ApplicationModel.Core;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace prilalix.ViewModel
{
    public class MomentPublishVM : BaseViewModel
    {
        /// <summary>
        /// Starts with no bar, an old state equal to the current one, and kMomentNone. A first
        /// navigation whose type is also kMomentNone therefore takes the early-return path in
        /// OnNavigatedTo and changes nothing, because both bar states are still kPublishNone.
        /// </summary>
        public MomentPublishVM()
            : base(true)
        {
            IsFetching = false;
            AppBarStates = PublishAppBarState.kPublishNone;
            AppBarOldStates = AppBarStates;
            MomentType = MomentType.kMomentNone;
        }

        /// <summary>
        /// Set from the navigation "type" parameter. Any value other than kMomentNone makes
        /// OnEmojiKBOutput ignore stickers and switches the emoji keyboard to EmojiOnly.
        /// </summary>
        private MomentType MomentType { get; set; }

        /// <summary>
        /// 拍照选图时不能再触发，点图时也不能截断
        /// </summary>
        private bool IsFetching { get; set; }

        #region datasource

        private bool is_show_location_;
        /// <summary>
        /// Bound to the location switch, and also overwritten with the result of
        /// GetCurrentCoordinate, so it drops back to false whenever no town could be resolved.
        /// </summary>
        public bool IsShowLocation
        {
            get
            {
                return is_show_location_;
            }
            set
            {
                if (is_show_location_ != value)
                {
                    is_show_location_ = value;
                    RaisePropertyChanged(() => IsShowLocation);
                }
            }
        }

        private bool ispaste;
        /// <summary>
        /// Set to true by the Text setter and never cleared in this class; PublishCommand reports
        /// it only for texts longer than 200 characters.
        /// </summary>
        public bool IsPaste
        {
            get
            {
                return ispaste;
            }
            set
            {
                if (ispaste != value)
                {
                    ispaste = value;
                    RaisePropertyChanged(() => IsPaste);
                }
            }
        }

        private string text_ = string.Empty;
        public string Text
        {
            get
            {
                return text_;
            }
            set
            {
                if (text_ != value)
                {
                    // A single update that grows the text by more than 50 characters counts as a
                    // paste. Going from 10 to 70 characters gives 60 > 50 and sets IsPaste; typing
                    // one character at a time or deleting never does.
                    if (value.Length - text_.Length > 50)
                    {
                        IsPaste = true;
                    }
                    text_ = value;
                    RaisePropertyChanged(() => Text);
                }
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<SnsFeedMedia> images_;
        /// <summary>
        /// Every add path assigns a fresh collection, so the reference check in the setter lets the
        /// change notification through and the view rebinds.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<SnsFeedMedia> Images
        {
            get
            {
                return images_;
            }
            set
            {
                if (object.ReferenceEquals(images_, value))
                {
                    return;
                }
                images_ = value;
                RaisePropertyChanged(() => Images);
            }
        }

        private SnsFeedAudio audio_;
        public SnsFeedAudio Audio
        {
            get
            {
                return audio_;
            }
            set
            {
                if (object.ReferenceEquals(audio_, value))
                {
                    return;
                }
                audio_ = value;
                RaisePropertyChanged(() => Audio);
            }
        }

        private SnsFeedLocation location_;
        public SnsFeedLocation Location
        {
            get
            {
                return location_;
            }
            set
            {
                if (object.ReferenceEquals(location_, value))
                {
                    return;
                }
                location_ = value;
                RaisePropertyChanged(() => Location);
            }
        }

        private SnsFeedEmoticon emoticon_;
        public SnsFeedEmoticon Emoticon
        {
            get
            {
                return emoticon_;
            }
            set
            {
                if (object.ReferenceEquals(emoticon_, value))
                {
                    return;
                }
                emoticon_ = value;
                RaisePropertyChanged(() => Emoticon);
            }
        }

        private bool is_focused_;
        /// <summary>
        /// Raises a notification on every set, even when the value is unchanged, which the
        /// true-then-false pulse in SetTextBoxFocus depends on.
        /// </summary>
        public bool IsFocused
        {
            get
            {
                return is_focused_;
            }
            set
            {
                is_focused_ = value;
                RaisePropertyChanged(() => IsFocused);
            }
        }

        private bool is_focused_viewer_;
        /// <summary>
        /// Raises on every set, like IsFocused, so SetViewerFocus can pulse it.
        /// </summary>
        public bool IsFocusedViewer
        {
            get
            {
                return is_focused_viewer_;
            }
            set
            {
                is_focused_viewer_ = value;
                RaisePropertyChanged(() => IsFocusedViewer);
            }
        }

        /// <summary>
        /// Taken from the "needtoast" navigation parameter; when true, PublishCommand queues a
        /// completion toast after posting.
        /// </summary>
        private bool NeedToast { get; set; }
           
        #endregion

        #region command

        /// <summary>
        /// 图片不多于一张、文字为空或仅为空白字符、音频和表情均为空时不能发布
        /// </summary>
        private bool CanPublish()
        {
            // The placeholder is counted in Images, so with room left a count above one means at
            // least one real image. One photo plus the placeholder gives 2 and passes; the
            // placeholder alone gives 1 and fails unless the text, audio or sticker is set.
            return Images != null && Images.Count > 1
                || Emoticon != null
                || !string.IsNullOrWhiteSpace(Text)
                || Audio != null;
        }

        private bool CanAddImage()
        {
            // Adding is refused only when the list holds exactly kSnsImageLimit items and the last
            // one is a real image, that is, the list is full and has no placeholder.
            return Images == null
                || Images.Count != Constant.kSnsImageLimit
                || Images[Constant.kSnsImageLimit - 1] == plus_image_;
        }

        /// <summary>
        /// A single static instance compared by reference in Remove, IndexOf and ==, so only this
        /// object may act as the placeholder. LoadViewImages skips it and PublishCommand strips it.
        /// </summary>
        private static SnsFeedImage plus_image_ = new SnsFeedImage { Md5 = "0", Url = "/Assets/Moment/photo_add.png", LocalUploadFilePath = "/Assets/Moment/photo_add.png" };//加号图片
        /// <summary>
        /// 切换顶部状态栏
        /// </summary>
        private PublishAppBarState appbar_state;
        /// <summary>
        /// Each value picks which top bar or keyboard the view shows; OnNavigatedFrom resets it to
        /// kPublishNone.
        /// </summary>
        public PublishAppBarState AppBarStates
        {
            get
            {
                return appbar_state;
            }
            set
            {
                SetAndRaiseProperty(ref appbar_state, value, "AppBarStates");
            }
        }
        //上一次的状态
        private PublishAppBarState AppBarOldStates { get; set; }

        private EmojiKBType emot_type_ = EmojiKBType.EmojiSticker;
        public EmojiKBType EmoticonKBType
        {
            get
            {
                return emot_type_;
            }
            set
            {
                SetAndRaiseProperty(ref emot_type_, value, "EmoticonKBType");
            }
        }

        /// <summary>
        /// Builds viewer items in Images order, minus the placeholder. Because the placeholder is
        /// always last, position i here equals position i in Images, which ImageTapCommand and
        /// MediaViewerRemoveCommand rely on.
        /// </summary>
        private List<Object> LoadViewImages()
        {
            List<Object> viewImages = new List<Object>();
            foreach (var item in Images.ToList())
            {
                if (item != plus_image_)
                {
                    var thumb = new Common.Controls.LocalFolderThumbnailedImage(item.LocalUploadFilePath, item.LocalUploadFilePath);
                    viewImages.Add(thumb);
                }
            }
            return viewImages;
        }

        System.Collections.ObjectModel.ObservableCollection<Object> view_images;
        /// <summary>
        /// Non-null while the full-screen viewer is open; the tap, remove and back-key paths close
        /// the viewer by setting it to null.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Object> ViewImages
        {
            get
            {
                return view_images;
            }
            set
            {
                view_images = value;
                RaisePropertyChanged(() => ViewImages);
            }
        }

        public ICommand MediaViewerTapCommand
        {
            get
            {
                // A single tap waits 200 ms and then, on the UI thread, closes the viewer only if
                // no double tap arrived in that window. A new command is created on each read.
                return new DelegateCommand(async () =>
                    {
                        this.IsDoubleTap = false;
                        await Task.Delay(200);
                        await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                            {
                                if (IsDoubleTap == false)
                                {
                                    ViewImages = null;
                                    CurrentImageIndex = 0;
                                    IsDoubleTap = false;
                                    //闭关顶部状态栏
                                    AppBarStates = PublishAppBarState.kPublish;
                                }
                            });
                    });
            }
        }

        /// <summary>
        /// Shared between the two viewer commands: a double tap sets it so that the pending
        /// single-tap close is skipped.
        /// </summary>
        bool IsDoubleTap { get; set; }
        public ICommand MediaViewerDoubleTapCommand
        {
            get
            {
                return new DelegateCommand(() =>
                    {
                        IsDoubleTap = true;
                    }); ;
            }
        }

        /// <summary>
        /// Captured by TextBox_Loaded and used as the insertion target for emoji; it stays null
        /// until the text box has loaded.
        /// </summary>
        public TextBox TextBox
        {
            get;
            set;
        }

        Visibility header_visibility_ = Visibility.Visible;
        /// <summary>
        /// Collapsed while a viewer item is zoomed and visible again when it is unzoomed.
        /// </summary>
        public Visibility HeaderVisibility
        {
            get
            {
                return header_visibility_;
            }
            set
            {
                if (header_visibility_ != value)
                {
                    header_visibility_ = value;
                    RaisePropertyChanged(() => HeaderVisibility);
                }
            }
        }

        int current_image_Index_;
        /// <summary>
        /// Index into both ViewImages and Images. It is set to 0 when the viewer closes by tap and
        /// to -1 when it closes by the back key.
        /// </summary>
        public int CurrentImageIndex
        {
            get { return current_image_Index_; }
            set
            {
                if (this.CurrentImageIndex == value)
                    return;

                current_image_Index_ = value;
                this.RaisePropertyChanged("CurrentImageIndex");
            }
        }

        public ICommand MediaViewerRemoveCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // Captures the index before dispatching, so a later change of
                    // CurrentImageIndex does not change which item is removed.
                    var deleteImageIndex = current_image_Index_;
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                    {
                        if (deleteImageIndex >= 0 && deleteImageIndex < ViewImages.Count)
                        {
                            // Removing the only viewer item closes the viewer instead of leaving
                            // it empty.
                            if (deleteImageIndex == 0 && ViewImages.Count == 1)
                            {
                                ViewImages = null;
                                AppBarStates = PublishAppBarState.kPublish;

                            }
                            else
                            {
                                ViewImages.RemoveAt(deleteImageIndex);
                            }

                            // The same index is removed from Images; it lines up with ViewImages
                            // because the placeholder follows all real images.
                            Images.RemoveAt(deleteImageIndex);
                            // Deleting from a full list without a placeholder drops the count
                            // below the limit and leaves a real image last, so the placeholder is
                            // appended again. If the placeholder is already last, nothing is
                            // added.
                            bool isShow = Images.Count < Constant.kSnsImageLimit && Images[Images.Count - 1] != plus_image_;
                            if (isShow == true)
                            {
                                Images.Add(plus_image_);
                            }
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Pulses true then false so that each call produces a fresh true notification for the view
        /// to act on, leaving the flag false for the next pulse.
        /// </summary>
        private void SetTextBoxFocus()
        {
            IsFocused = true;
            IsFocused = false;
        }

        private void SetViewerFocus()
        {
            IsFocusedViewer = true;
            IsFocusedViewer = false;
        }


        /// <summary>
        /// Asks LocateService for a position, passing a one-hour span, a ten-second span, default
        /// accuracy and 500u, then builds Location from the first map result's town. It returns
        /// false and leaves Location untouched when the service is missing, the lookup fails or
        /// throws, no town is found, or IsShowLocation is false.
        /// </summary>
        private async Task<bool> GetCurrentCoordinate()
        {
            var service = DataCenter.GetService<LocateService>();
            if (service == null)
            {
                return false;
            }
            try
            {
                FetchGeoCoordinateResult result = await service.GetCurrentCoordinate(TimeSpan.FromHours(1), TimeSpan.FromSeconds(10), PositionAccuracy.Default, 500u);
                if (result.Success)
                {
                    // Checked after the await, so a switch turned off during the lookup discards
                    // the result.
                    if (!IsShowLocation)
                    {
                        return false;
                    }
                    string location_title = string.Empty;
                    if(result.MapLocations.Count > 0)
                    {
                        MapAddress address = result.MapLocations[0].Address;
                        location_title = address.Town;
                    }
                    if (string.IsNullOrWhiteSpace(location_title))
                    {
                        return false;
                    }
                    var location = new SnsFeedLocation();
                    location.Coordinate = result.GeoCoordinate;
                    location.IsSync = IsShowLocation;
                    location.Title = location_title;
                    Location = location;
                    return true;
                }
            }
            catch (Exception)
            { }

            return false;
        }

        /// <summary>
        /// Does nothing while IsFetching is set or the list is full; otherwise it shows the camera
        /// picker, whose result arrives in Camera_Completed.
        /// </summary>
        private void StartCamera()
        {
            if (IsFetching == true)
                return;

            if (CanAddImage() == false)
            {
                return;
            }

            var picker = new CameraCapturePicker();
            picker.CameraUse = CameraCaptureControl.CameraCaptureUse.SnsMoment;
            picker.ConfirmText = prilalix.Resources.AppResources.Current["Ok"];
            picker.CancelText = prilalix.Resources.AppResources.Current["CameraRecapture"];
            picker.Completed += Camera_Completed;

            picker.Show();
        }

        private void StartPhotoChooser()
        {
            if (IsFetching == true)
                return;

            if (CanAddImage() == false)
            {
                return;
            }

            var chooser = new PhotoHubPicker();
            chooser.ComfirmText = prilalix.Resources.AppResources.Current["Ok"];
            // The picker may select up to the whole limit, not just the free slots;
            // PhotoHubChooser_Completed trims the selection to the room that is left.
            chooser.SelectLimit = Constant.kSnsImageLimit;
            chooser.OriginalImageVisibility = Visibility.Collapsed;
            chooser.Completed += PhotoHubChooser_Completed;

            chooser.Show();
        }

        /// <summary>
        /// 已选图片点击到查看大图请求响应
        /// 未选图片点击选择图片响应
        /// </summary>
        public ICommand ImageTapCommand
        {
            get
            {
                return new DelegateCommand<Object>(async (p) =>
                {
                    // The placeholder opens the source dialog: LeftButton goes to the photo
                    // picker, RightButton to the camera, and None does nothing.
                    if (p == plus_image_)
                    {
                        CustomMessageBoxResult reuslt = await SelectMode();
                        switch (reuslt)
                        {
                            case CustomMessageBoxResult.LeftButton:
                                { StartPhotoChooser(); break; }
                            case CustomMessageBoxResult.RightButton:
                                { StartCamera(); break; }
                        }
                        return;
                    }
                    //switch to view image mode
                    var viewImages = LoadViewImages();

                    AppBarStates = PublishAppBarState.kPublishViewer;
                    // IndexOf on Images gives the matching viewer position because LoadViewImages
                    // drops only the trailing placeholder.
                    CurrentImageIndex = Images.IndexOf(p as SnsFeedMedia);
                    ViewImages = new System.Collections.ObjectModel.ObservableCollection<object>(viewImages);
                });
            }
        }

        /// <summary>
        /// Shows a two-button box and returns a task that completes on Dismissed with the button
        /// recorded by a Click handler, or None if the box was dismissed without a button.
        /// </summary>
        public static Task<CustomMessageBoxResult> SelectMode()
        {
            var tcs = new TaskCompletionSource<CustomMessageBoxResult>();

            var photoHubChooser = new Button()
            {
                Content = prilalix.Resources.AppResources.Current["SelectFromPhoneChooser"],
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Style = Application.Current.Resources["CustomNormalMessageBoxButtonStyle"] as Style,
            };

            var cameraCapture = new Button()
            {
                Content = prilalix.Resources.AppResources.Current["SelectFromCamera"],
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(0, 20, 0, 0),
                Style = Application.Current.Resources["CustomNormalMessageBoxButtonStyle"] as Style,
            };

            var center = new StackPanel() { Margin = new Thickness(0, 10, 0, -6), };
            center.Children.Add(photoHubChooser);
            center.Children.Add(cameraCapture);

            var messageBox = new CustomMessageBox(CustomMessageBoxButton.None)
            {
                Caption = prilalix.Resources.AppResources.Current["SelectMode"],
                Content = center,
            };

            var result = CustomMessageBoxResult.None;

            photoHubChooser.Click += (obj, args) =>
            {
                messageBox.Hide();
                result = CustomMessageBoxResult.LeftButton;
            };

            cameraCapture.Click += (obj, args) =>
            {
                messageBox.Hide();
                result = CustomMessageBoxResult.RightButton;
            };

            messageBox.Dismissed += (s, e) =>
            {
                // TrySetResult means a second Dismissed event does not throw on the already
                // completed task.
                tcs.TrySetResult(result);
            };

            messageBox.Show();
            return tcs.Task;
        }

        public ICommand SnsImageTapCommand
        {
            get
            {
                return null;
            }
        }

        public ICommand CoverTapCommand
        {
            get
            {
                // Tapping the cover only leaves kPublishKeyBoard for kPublish; other states are
                // left as they are.
                return new DelegateCommand(() =>
                {
                    if (this.AppBarStates == PublishAppBarState.kPublishKeyBoard)
                    {
                        this.AppBarStates = PublishAppBarState.kPublish;
                    }
                });
            }
        }

        public void Publish_GotFocus(Object sender, RoutedEventArgs e)
        {
            // Focus in the text box moves to kPublishEmot.
            if (this.AppBarStates != PublishAppBarState.kPublishEmot)
            {
                this.AppBarStates = PublishAppBarState.kPublishEmot;
            }
        }

        public void Publish_LostFocus(Object sender, RoutedEventArgs e)
        {
            // Focus loss returns to kPublish only from kPublishEmot, so a state set in between,
            // such as kPublishKeyBoard from EmotCommand, is kept.
            if (this.AppBarStates == PublishAppBarState.kPublishEmot)
            {
                this.AppBarStates = PublishAppBarState.kPublish;
            }
        }

        private async void Camera_Completed(Object sender, CameraCapturePickerCompletedEventArgs e)
        {
            // Runs on the UI dispatcher: clears IsFetching and restores kPublish even when e is
            // null, so a cancelled capture still leaves the page usable.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
            {
                IsFetching = false;
                AppBarStates = PublishAppBarState.kPublish;
                if (e != null)
                {
                    ObservableCollection<SnsFeedMedia> images = Images != null ? new ObservableCollection<SnsFeedMedia>(Images.ToList()) : new ObservableCollection<SnsFeedMedia>();
                    images.Remove(plus_image_);
                    // With three photos plus the placeholder, the copy has 4 items, 3 after
                    // removal, so count is the limit minus 3; a full list gives 0 and nothing is
                    // loaded.
                    var count = Constant.kSnsImageLimit - images.Count;
                    if (count > 0)
                    {
                        // The longer screen side bounds the resized file, so a 720x1280 screen
                        // gives 1280.
                        uint max = (uint)Math.Max(DeviceUtil.GetDeviceResolutionWidth(), DeviceUtil.GetDeviceResolutionHeight());
                        var result = await PhotoHubHelper.GetPhotoFile(
                            e.FilePath,
                            Windows.Storage.FileProperties.ThumbnailMode.SingleItem,
                            max,
                            Windows.Storage.FileProperties.ThumbnailOptions.ResizeThumbnail,
                            false
                            );
                        var image = new SnsFeedImage();
                        image.Dimensions = new Size(result.PixelWidth, result.PixelHeight);
                        image.Md5 = result.MD5;
                        image.LocalUploadFilePath = result.FilePath;
                        image.Url = result.FilePath;
                        image.FileSize = (int)result.FileSize;
                        image.FileName = Path.GetFileName(result.FilePath);
                        images.Add(image);
                    }
                    // The placeholder comes back only while there is room, which keeps CanAddImage
                    // false once the list is full.
                    if (images.Count < Constant.kSnsImageLimit)
                    {
                        images.Add(plus_image_);
                    }
                    // Assigning the new collection replaces the reference, so the Images setter
                    // raises its notification.
                    this.Images = images;
                }
            });
        }

        private void PhotoHubChooser_Completed(Object sender, PhotoHubPickerCompletedEventArgs e)
        {
            // The dispatcher call is not awaited, so the handler returns before the files are
            // loaded; the work inside still runs on the UI thread in order.
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
            {
                IsFetching = false;
                AppBarStates = PublishAppBarState.kPublish;
                var items = e.SelectedItems;
                if (e.SelectedItems != null && e.SelectedItems.Count != 0)
                {
                    ObservableCollection<SnsFeedMedia> images = Images != null ? new ObservableCollection<SnsFeedMedia>(Images.ToList()) : new ObservableCollection<SnsFeedMedia>();
                    images.Remove(plus_image_);
                    uint max = (uint)Math.Max(DeviceUtil.GetDeviceResolutionWidth(), DeviceUtil.GetDeviceResolutionHeight());
                    int maxCount = Constant.kSnsImageLimit - images.Count;

                    // The loop stops at the free slots: if 2 slots are left and 5 photos were
                    // picked, only the first 2 are loaded.
                    for (int i = 0; i < items.Count && i < maxCount; i++)
                    {
                        var item = items[i] as Common.Controls.Media;
                        var result = await PhotoHubHelper.GetPhotoFile(
                            item.Path,
                            Windows.Storage.FileProperties.ThumbnailMode.SingleItem,
                            max,
                            item.IsUseOrignal ? Windows.Storage.FileProperties.ThumbnailOptions.None : Windows.Storage.FileProperties.ThumbnailOptions.ResizeThumbnail,
                            item.IsUseOrignal
                            );
                        var image = new SnsFeedImage()
                        {
                            Dimensions = new Size(result.PixelWidth, result.PixelHeight),
                            Md5 = result.MD5,
                            LocalUploadFilePath = result.FilePath,
                            Url = result.FilePath,
                            FileSize = (int)result.FileSize,
                            FileName = Path.GetFileName(result.FilePath),
                        };
                        images.Add(image);
                    }
                    if (images.Count < Constant.kSnsImageLimit)
                    {
                        images.Add(plus_image_);
                    }
                    this.Images = images;
                }
            });
        }

        public void MediaViewer_ItemUnzoomed(Object sender, System.EventArgs e)
        {
            HeaderVisibility = Visibility.Visible;
        }

        public void MediaViewer_ItemZoomed(Object sender, System.EventArgs e)
        {
            HeaderVisibility = Visibility.Collapsed;
        }

        public ICommand LocationSwitchCommand
        {
            get
            {
                // Reads IsShowLocation as the new switch value: when it is on, a failed lookup
                // turns it off again and shows a toast; when it is off, Location is cleared.
                return new DelegateCommand(async () =>
                    {
                        
                        if (this.IsShowLocation)
                        {
                            var ret = await this.GetCurrentCoordinate();
                            this.IsShowLocation = ret;
                            if (ret == false)
                            {
                                SlidePrompt.Toast(prilalix.Resources.AppResources.Current["LocationFailed"]);
                            }
                        }
                        else
                        {
                            this.Location = null;
                        }
                        // The final switch value is stored under the ShowLocation enum name, and
                        // OnNavigatedTo reads it back through IsSettingOpened.
                        SettingHelper.SetValue(System.Enum.GetName(typeof(SnsSetTag), SnsSetTag.ShowLocation), this.IsShowLocation);
                    });
            }
        }

        private void task_AudioRecordCompleted(Object sender, AudioRecordCompletedArgs e)
        {
            // Only a confirmed recording becomes Audio; a cancelled one leaves any earlier clip in
            // place.
            if (e.Confirm)
            {
                Da.EventStatistics.ReportEvent(Da.InteractionEvent.SNS.SNSComposeAudioCreated, null);
                SnsFeedAudio audio = new SnsFeedAudio();
                // Seconds are converted to milliseconds, so a 12 s clip gives 12000.
                audio.Duration = e.Second * 1000;
                audio.FileName = e.FileName;
                audio.LocalUploadFilePath = e.FilePath;
                audio.Url = e.FilePath;
                audio.Md5 = ToolProvider.GetFileMD5(e.FilePath);
                audio.FileSize = (int)e.FileLength;
                Audio = audio;
            }
        }

        public ICommand AudioRecordCommand
        {
            get
            {
                // Each execution creates a new recorder task and subscribes
                // task_AudioRecordCompleted; a confirmed clip replaces any earlier Audio.
                return new DelegateCommand(() =>
                    {
                        var task = new AudioRecorderTask();
                        task.AudioRecordCompleted += task_AudioRecordCompleted;
                        task.Show();
                    });
            }
        }

        public ICommand AudioRemoveCommand
        {
            get
            {
                return new DelegateCommand(() =>
                    {
                        Audio = null;
                    });
            }
        }

        public ICommand PublishCommand
        {
            get
            {
                return new DelegateCommand(() =>
                    {
                        // An empty draft only shows the error box and posts nothing.
                        if (!CanPublish())
                        {
                            YxMessageBox.ShowConfirmBox(prilalix.Resources.AppResources.Current["SnsPublishError"], "", null);
                            return;
                        }
                        Da.EventStatistics.ReportEvent(Da.InteractionEvent.SNS.SNSComposePublish, null);
                        // Works on a copy so the placeholder can be removed without changing the
                        // bound Images collection.
                        List<SnsFeedMedia> images = this.Images == null ? null : this.Images.ToList();
                        if (images != null)
                        {
                            images.Remove(plus_image_);
                        }
                        var content = new SnsFeedContent();
                        content.Audio = this.Audio;
                        content.Images = images;
                        // The paste flag is sent only for long texts: a 250-character pasted text
                        // gives true, a 150-character one gives false.
                        content.IsPaste = IsPaste && Text.Length > 200;
                        content.Location = this.Location;
                        content.Text = this.Text;
                        content.Emoticon = this.Emoticon;
                        // Navigation back happens first, then AddFeed is started and not awaited.
                        // The toast is queued as a further dispatcher item, so it runs after the
                        // current one has finished.
                        CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                            {
                                Common.Utilities.NavigationUtil.GoBack();
                                prilalix.Service.Helpers.SnsHelper.AddFeed(content, 0, 0, 0, 0).ConfigureAwait(true);
                                if (NeedToast)
                                {
                                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                                        {
                                            Common.Controls.SlidePrompt.Toast(prilalix.Resources.AppResources.Current["ShareComplete"], 2000);
                                        });
                                }
                            });
                    });
            }
        }

        public ICommand EmotCommand
        {
            get
            {
                // Opens the kPublishKeyBoard state and pulses the viewer focus; CoverTapCommand,
                // EmotSendTap and the back key leave this state again.
                return new DelegateCommand(() =>
                    {
                        Da.EventStatistics.ReportEvent(Da.InteractionEvent.SNS.SNSComposeEmojiEntry, null);
                        this.AppBarStates = PublishAppBarState.kPublishKeyBoard;
                        SetViewerFocus();
                    });
            }
        }

        public ICommand KeyboardCommand
        {
            get
            {
                // Returns to kPublishEmot and pulses the text box focus, the reverse of
                // EmotCommand.
                return new DelegateCommand(() =>
                    {
                        this.AppBarStates = PublishAppBarState.kPublishEmot;
                        SetTextBoxFocus();
                    });
            }
        }

        public ICommand EmoticonDeleteCommand
        {
            get
            {
                return new DelegateCommand(() =>
                    {
                        Emoticon = null;
                    });
            }
        }

        public EventHandler<EventArgs> EmotSendTap
        {
            get
            {
                // Returns a new handler on each read that sets the bar back to kPublish.
                return new EventHandler<EventArgs>((sender, e) =>
                    {
                        this.AppBarStates = PublishAppBarState.kPublish;
                    });
            }
        }

        public void OnEmojiKBOutput(object sender, EmojiKBOutputArgs e)
        {
            // Emoji descriptions and the "Backspace" token are both passed to
            // MomentHelper.EmotTap, which acts on the captured TextBox.
            if (e.Item.Type == StickerDataType.Emoji)
            {
                MomentHelper.EmotTap(this.TextBox, e.Item.Desc);
            }
            else if (e.Item.Type == StickerDataType.Backspace)
            {
                MomentHelper.EmotTap(this.TextBox, "Backspace");
            }
            else if (e.Item.Type == StickerDataType.Sticker)
            {
                // Stickers are accepted only for kMomentNone; other moment types keep a
                // text-and-image post.
                if (MomentType != MomentType.kMomentNone)
                {
                    return;
                }
                //实际进入表情面板的是文件全名
                SessionService session = DataCenter.GetService<SessionService>();
                StickerService sticker = DataCenter.GetService<StickerService>();
                // Both services must be registered, and Emoticon is replaced only when a URL is
                // found for the sticker's full name.
                if (session != null && sticker != null)
                {
                    string emotpath = null;
                    if (sticker.QueryStickerUrl(e.Item.StickerFullName, out emotpath))
                    {
                        this.Emoticon = new SnsFeedEmoticon() { Name = e.StickerName, Url = emotpath };
                    }
                }
            }
        }

        public void OnEmojiKBFunction(object sender, EmojiKBFunctionArgs e)
        {
        }

        public void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Captures the text box so OnEmojiKBOutput can insert into it.
            this.TextBox = sender as TextBox;
        }

        #endregion

        #region Navigation

        public void Onload()
        {
        }

        public override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Saves the current bar state and hides the bar; OnNavigatedTo compares the saved
            // state with the current one.
            base.OnNavigatedFrom(e);
            AppBarOldStates = AppBarStates;
            AppBarStates = PublishAppBarState.kPublishNone;
        }

        /// <summary>
        /// Does nothing without a ParameterDictionary. When the parsed type equals the current
        /// MomentType, the page is being revisited: it only restores kPublish if the states differ,
        /// keeping the draft. Otherwise it reads needtoast, seeds Images for non-None types, starts
        /// the matching picker, and finally fetches a location if that setting is on.
        /// </summary>
        public override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            var parameter = e.Parameter as ParameterDictionary;
            if (parameter != null)
            {
                // The "type" value is parsed case-insensitively into a MomentType.
                MomentType type = (MomentType)Enum.Parse(typeof(MomentType), parameter["type"].ToString(), true);
                if (this.MomentType == type)
                {
                    if (this.AppBarOldStates != this.AppBarStates)
                    {
                        await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => AppBarStates = PublishAppBarState.kPublish);
                    }
                    return;
                }
                var needToast = new object();
                if (parameter.TryGetValue("needtoast", out needToast))
                {
                    NeedToast = Convert.ToBoolean(needToast);
                }

                this.MomentType = type;
                if (this.MomentType != MomentType.kMomentNone)
                {
                    EmoticonKBType = EmojiKBType.EmojiOnly;
                    // Non-None types start a new list, optionally with the image from the "img"
                    // parameter when that file exists, followed by the placeholder. For
                    // kMomentNone, Images keeps its current value.
                    ObservableCollection<SnsFeedMedia> images = new ObservableCollection<SnsFeedMedia>();
                    object val;
                    if (parameter.TryGetValue("img", out val))
                    {
                        var file = val.ToString();
                        if (FileUtil.IsFileExist(file, false))
                        {
                            var image = new SnsFeedImage();
                            image.Md5 = ToolProvider.GetFileMD5(file);
                            image.LocalUploadFilePath = file;
                            image.Url = file;
                            image.FileName = System.IO.Path.GetFileName(file);
                            images.Add(image);
                        }
                    }
                    images.Add(plus_image_);
                    this.Images = images;
                }
                // The camera and photo types open their picker straight away; for any other type
                // the bar is shown on the UI dispatcher instead.
                if (type == MomentType.kMomentCamera)
                {
                    StartCamera();
                }
                else if (type == MomentType.kMomentPhoto)
                {
                    StartPhotoChooser();
                }
                else
                {
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => AppBarStates = PublishAppBarState.kPublish);
                }
                if (SettingHelper.IsSettingOpened(SnsSetTag.ShowLocation))
                {
                    // The location result overwrites IsShowLocation, so a failed lookup turns the
                    // switch off for this page.
                    this.IsShowLocation = await this.GetCurrentCoordinate();
                }
            }
        }
        /// <summary>
        /// Checks run in this order: an already cancelled event, a pending fetch, the open emoji
        /// panel, the open viewer, and then an empty draft, which leaves freely. A non-empty draft
        /// cancels the navigation and navigates back only if the discard prompt is confirmed.
        /// </summary>
        public override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }
            if (IsFetching)
            {
                e.Cancel = true;
                return;
            }
            if (AppBarStates == PublishAppBarState.kPublishKeyBoard)
            {
                e.Cancel = true;
                AppBarStates = PublishAppBarState.kPublish;
                return;
            }
            else if (ViewImages != null)
            {
                e.Cancel = true;
                if (ViewImages != null)
                {
                    ViewImages = null;
                }
                CurrentImageIndex = -1;
                AppBarStates = PublishAppBarState.kPublish;
                return;
            }
            if (CanPublish() == false)
            {
                return;
            }
            e.Cancel = true;
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                Common.Controls.YxMessageBox.Show(prilalix.Resources.AppResources.Current["SnsCancelPublishTip"], string.Empty, (result) =>
                {
                    if (result)
                    {
                        Common.Utilities.NavigationUtil.GoBack();
                    }
                });
            });
        }
        #endregion
    }
}
