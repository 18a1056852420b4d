/*
 * A photo picker control. When it loads, it reads albums from the picture library through
 * PicturesLibraryHelper, stores them in Photos, and builds GroupedPhotos by grouping every media
 * item under a date key. Item clicks on the template's lists go to SelectItem, which keeps
 * SelectedItems, each album's SelectedCount, the visual state and the confirm button text in step,
 * and raises PhotoHubSelect or PhotoHubSelectOutOfRange. A preview popup lets the user uncheck
 * items, and CheckSelectedItems removes them when it closes. Confirm buttons and single-mode
 * clicks go through NotifyCompleted, which closes the popups and then runs ComfirmButtonCommand on
 * SelectedItems.
 */
namespace prilalix.Common.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using prilalix.Service.Helpers;

    /// <summary>
    /// These template parts and visual states are looked up by name, so the control's default style
    /// must declare them. The MultipleSelectStates group reports whether anything is selected.
    /// </summary>
    [TemplateVisualState(Name = MultipleSelectedStateName, GroupName = MultipleSelectStatesName)]
    [TemplateVisualState(Name = MultipleNoneStateName, GroupName = MultipleSelectStatesName)]
    [TemplatePart(Name = SubAlbumListViewName)]
    [TemplateVisualState(Name = MultipleUnselectedStateName, GroupName = MultipleSelectStatesName)]
    [TemplatePart(Name = PopupViewName)]
    [TemplatePart(Name = GroupedListViewName)]
    [TemplatePart(Name = AlbumListViewName)]
    public class PhotoHub : Control
    {
        /// <summary>
        /// Clicking an item in the date-grouped list selects it through SelectItem.
        /// </summary>
        private Windows.UI.Xaml.Controls.ListViewBase grouped_listview;

        /// <summary>
        /// Clicking an album opens popup_ with that album as its DataContext. It does not select
        /// anything.
        /// </summary>
        private Windows.UI.Xaml.Controls.ListViewBase album_listview;

        /// <summary>
        /// The list inside the album popup. Clicking an item selects it through SelectItem.
        /// </summary>
        private Windows.UI.Xaml.Controls.ListViewBase subalbum_listview;

        /// <summary>
        /// A light-dismiss popup that shows one album. NotifyCompleted and PhotoHub_Unloaded close
        /// it.
        /// </summary>
        private Popup popup_;

        private Windows.UI.Xaml.Controls.Button preview;

        private Windows.UI.Xaml.Controls.Button confirm;

        private Windows.UI.Xaml.Controls.Button subalbumPreview;

        private Windows.UI.Xaml.Controls.Button subalbumConfirm;

        /// <summary>
        /// Closing this popup runs CheckSelectedItems, which removes items the user unchecked while
        /// previewing.
        /// </summary>
        private Popup previewPopup;

        private Windows.UI.Xaml.Controls.CheckBox previewSelected;

        private Windows.UI.Xaml.Controls.CheckBox originalImage;

        private Windows.UI.Xaml.Controls.Button previewConfirm;

        private MediaViewer mediaViewer;

        /// <summary>
        /// The default for SelectionLimit. A limit of zero or less removes the cap in SelectItem
        /// and drops the "/limit" part from the button text.
        /// </summary>
        private const int default_selected_limit = 9;

        /// <summary>
        /// Visual states in the MultipleSelectStates group. MultipleNone is the state after
        /// template load or a mode change; the other two follow whether SelectedItems is empty.
        /// </summary>
        private const string MultipleSelectedStateName = "MultipleSelected";

        private const string MultipleUnselectedStateName = "MultipleUnselected";

        private const string MultipleNoneStateName = "MultipleNone";

        private const string MultipleSelectStatesName = "MultipleSelectStates";

        /// <summary>
        /// Names of template children looked up in OnApplyTemplate. If a part is absent, its field
        /// stays null and its handler is never attached.
        /// </summary>
        private const string GroupedListViewName = "grouped_gridview";

        private const string AlbumListViewName = "album_gridview";

        private const string SubAlbumListViewName = "subalbum_gridview";

        private const string PopupViewName = "popup";

        private const string PreviewName = "preview";

        private const string ConfirmName = "confirm";

        private const string SubalbumPreviewName = "subalbum_preview";

        private const string SubalbumConfirmName = "subalbum_confirm";

        private const string PreviewPopupName = "previewPopup";

        private const string PreviewSelectedName = "previewSelected";

        private const string OriginalImageName = "originalImage";

        private const string PreviewConfirmName = "previewConfirm";

        private const string MediaViewerName = "mediaViewer";

        /// <summary>
        /// The dependency properties below are registered, with their defaults, in the static
        /// constructor at the end of the class.
        /// </summary>
        public static readonly DependencyProperty GroupedPhotosProperty;

        public static readonly DependencyProperty PhotosProperty;

        public static readonly DependencyProperty SelectionModeProperty;

        public static readonly DependencyProperty SelectionLimitProperty;

        public static readonly DependencyProperty PictureTemplateProperty;

        public static readonly DependencyProperty PictureAlbumTemplateProperty;

        public static readonly DependencyProperty ComfirmTextProperty;

        public static readonly DependencyProperty ComfirmButtonContentProperty;

        public static readonly DependencyProperty ComfirmButtonCommandProperty;

        public static readonly DependencyProperty CurrentPreviewImageProperty;

        public static readonly DependencyProperty CurrentPreviewImageIndexProperty;

        public static readonly DependencyProperty OriginalImageVisibilityProperty;

        public static readonly DependencyProperty IsLoadingProperty;

        /// <summary>
        /// Set only while PhotoHub_Loaded is loading, so PhotoHub_Unloaded can cancel that load. It
        /// is null at all other times.
        /// </summary>
        private CancellationTokenSource cancellationToken;

        /// <summary>
        /// The backing list for SelectedItems. It is created on first access and reset to null when
        /// SelectionMode changes.
        /// </summary>
        private IList<object> selected_items;

        /// <summary>
        /// Raised once for each item added or removed, with the current SelectionMode.
        /// </summary>
        public event EventHandler<PhotoHubSelectEventArgs> PhotoHubSelect;

        /// <summary>
        /// Raised in place of an add when multiple selection has already reached SelectionLimit.
        /// </summary>
        public event EventHandler<PhotoHubSelectOutOfRangeEventArgs> PhotoHubSelectOutOfRange;

        public PhotoHub()
        {
            // Tells the framework to apply the theme's default style for PhotoHub, which supplies
            // the template parts.
            this.DefaultStyleKey = typeof(PhotoHub);
            // Loading runs on every Loaded. Unloaded cancels a load that is still running.
            this.Loaded += PhotoHub_Loaded;
            this.Unloaded += PhotoHub_Unloaded;
        }

        /// <summary>
        /// Filled by LoadPhotos after Photos has been set. It stays null until loading succeeds.
        /// </summary>
        public List<AlphaKeyGroup<Media>> GroupedPhotos
        {
            get
            {
                return (List<AlphaKeyGroup<Media>>)this.GetValue(GroupedPhotosProperty);
            }
            set
            {
                this.SetValue(GroupedPhotosProperty, value);
            }
        }

        /// <summary>
        /// Besides being shown, this list is searched by UpdateAlbumSelectedCount to find an album
        /// by FolderRelativeId.
        /// </summary>
        public List<MediaAlbum> Photos
        {
            get
            {
                return (List<MediaAlbum>)this.GetValue(PhotosProperty);
            }
            set
            {
                this.SetValue(PhotosProperty, value);
            }
        }

        public Windows.UI.Xaml.Controls.SelectionMode SelectionMode
        {
            get
            {
                return (Windows.UI.Xaml.Controls.SelectionMode)this.GetValue(SelectionModeProperty);
            }
            set
            {
                this.SetValue(SelectionModeProperty, value);
            }
        }

        /// <summary>
        /// Ends the current selection: clears IsSelected on each Media in the list, returns to
        /// MultipleNone, and drops the list so that the next SelectedItems access starts an empty
        /// one.
        /// </summary>
        private void OnSelectionModePropertyChanged()
        {
            this.UpdateVisualState(MultipleNoneStateName);
            if (this.selected_items != null)
            {
                Media media;
                foreach (object current in this.selected_items)
                {
                    media = (current as Media);
                    if (media != null)
                    {
                        media.IsSelected = false;
                    }
                }
            }
            this.selected_items = null;
        }

        /// <summary>
        /// Defaults to default_selected_limit. Zero or a negative value means there is no cap.
        /// </summary>
        public int SelectionLimit
        {
            get
            {
                return (int)this.GetValue(SelectionLimitProperty);
            }
            set
            {
                this.SetValue(SelectionLimitProperty, value);
            }
        }

        public DataTemplate PictureTemplate
        {
            get
            {
                return (DataTemplate)this.GetValue(PictureTemplateProperty);
            }
            set
            {
                this.SetValue(PictureTemplateProperty, value);
            }
        }

        public DataTemplate PictureAlbumTemplate
        {
            get
            {
                return (DataTemplate)this.GetValue(PictureAlbumTemplateProperty);
            }
            set
            {
                this.SetValue(PictureAlbumTemplateProperty, value);
            }
        }

        /// <summary>
        /// The base text of the confirm button. CalcComfirmButtonContent appends the count to it.
        /// </summary>
        public string ComfirmText
        {
            get
            {
                return (string)this.GetValue(ComfirmTextProperty);
            }
            set
            {
                this.SetValue(ComfirmTextProperty, value);
            }
        }

        /// <summary>
        /// Recomputed on each multiple-mode toggle and each preview checkbox click. It is an empty
        /// string until then.
        /// </summary>
        public string ComfirmButtonContent
        {
            get
            {
                return (string)this.GetValue(ComfirmButtonContentProperty);
            }
            set
            {
                this.SetValue(ComfirmButtonContentProperty, value);
            }
        }

        /// <summary>
        /// Run by NotifyCompleted with SelectedItems as its parameter, and only when CanExecute
        /// returns true for that same list.
        /// </summary>
        public System.Windows.Input.ICommand ComfirmButtonCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)this.GetValue(ComfirmButtonCommandProperty);
            }
            set
            {
                this.SetValue(ComfirmButtonCommandProperty, value);
            }
        }

        public object CurrentPreviewImage
        {
            get
            {
                return this.GetValue(CurrentPreviewImageProperty);
            }
            set
            {
                this.SetValue(CurrentPreviewImageProperty, value);
            }
        }

        /// <summary>
        /// An index into SelectedItems for the preview. -1 means there is nothing to preview. Its
        /// change callback sets CurrentPreviewImage to match.
        /// </summary>
        public int CurrentPreviewImageIndex
        {
            get
            {
                return (int)this.GetValue(CurrentPreviewImageIndexProperty);
            }
            set
            {
                this.SetValue(CurrentPreviewImageIndexProperty, value);
            }
        }

        /// <summary>
        /// Maps the new index to an item: a negative index clears CurrentPreviewImage, and an index
        /// of 2 shows the third selected item. The index must be below SelectedItems.Count, which
        /// CheckSelectedItems enforces after removals.
        /// </summary>
        private static void OnCurrentPreviewImageIndexPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            PhotoHub photoHub = dp as PhotoHub;
            if (photoHub != null && e.NewValue != e.OldValue)
            {
                int num = (int)e.NewValue;
                if (num < 0)
                {
                    photoHub.CurrentPreviewImage = null;
                    return;
                }
                photoHub.CurrentPreviewImage = photoHub.SelectedItems[num];
            }
        }

        /// <summary>
        /// Always returns a collection: on first use it creates an ObservableCollection, so callers
        /// and bindings never see null here.
        /// </summary>
        public IList<object> SelectedItems
        {
            get
            {
                if (this.selected_items == null)
                {
                    this.selected_items = new System.Collections.ObjectModel.ObservableCollection<object>();
                }
                return this.selected_items;
            }
            private set
            {
                this.selected_items = value;
            }
        }

        /// <summary>
        /// Passed to the library helper when the control loads, so it must be set before Loaded to
        /// take effect.
        /// </summary>
        public bool FilterVideo { get; set; }

        public Visibility OriginalImageVisibility
        {
            get
            {
                return (Visibility)this.GetValue(OriginalImageVisibilityProperty);
            }
            set
            {
                this.SetValue(OriginalImageVisibilityProperty, value);
            }
        }

        /// <summary>
        /// True while PhotoHub_Loaded is awaiting LoadPhotos. It is reset whether the load
        /// succeeds, is cancelled or fails.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return (bool)this.GetValue(IsLoadingProperty);
            }
            set
            {
                this.SetValue(IsLoadingProperty, value);
            }
        }

        /// <summary>
        /// Fetches albums, then builds date groups from them. A null result leaves both Photos and
        /// GroupedPhotos unchanged.
        /// </summary>
        private async Task LoadPhotos(CancellationToken token)
        {
            List<MediaAlbum> albums = await PicturesLibraryHelper.LoadPhotosFromPictureLibrary(this.FilterVideo, token);
            if (albums != null)
            {
                // If the control unloaded during the fetch, this throws before any property is
                // set, and PhotoHub_Loaded swallows the exception.
                token.ThrowIfCancellationRequested();
                this.Photos = albums;
                // Flattens the media of every album and keys each item by its local date string.
                // Items inside a group stay newest first because grouping keeps the prior order.
                // The groups themselves are ordered by comparing the key strings in descending
                // order.
                IEnumerable<AlphaKeyGroup<Media>> groups =
                    from p in albums
                    from f in p
                    let key = PhotoHub.GetKey(f.Date)
                    orderby f.Date descending
                    group f by key into g
                    orderby g.Key descending
                    select new AlphaKeyGroup<Media>(g);
                if (groups != null)
                {
                    this.GroupedPhotos = groups.ToList<AlphaKeyGroup<Media>>();
                }
            }
        }

        /// <summary>
        /// Converts to local time and formats with the PhotoHubDateTimeFormatter resource string.
        /// Items whose dates format to the same text share one group.
        /// </summary>
        private static string GetKey(DateTime time)
        {
            return time.ToLocalTime().ToString(
                prilalix.Resources.AppResources.Current["PhotoHubDateTimeFormatter"]);
        }

        /// <summary>
        /// Objects that are not Media are ignored. In Single mode, the click replaces the whole
        /// selection and finishes at once through NotifyCompleted; album counts and IsSelected are
        /// left alone. In Multiple mode, the click toggles the item.
        /// </summary>
        private void SelectItem(object o)
        {
            IList<object> items = this.SelectedItems;
            Media media = o as Media;
            if (media == null)
            {
              return;
            }
            // A one-item list, reported either as added or as removed depending on the branch
            // taken.
            List<object> add_items = new List<object>();
            add_items.Add(o);
            if (this.SelectionMode == Windows.UI.Xaml.Controls.SelectionMode.Single)
            {
                this.SelectedItems.Clear();
                this.SelectedItems.Add(o);
                this.OnPhotoHubSelectChanged(add_items, null);
                NotifyCompleted();
                return;
            }
            // The item is already selected, so this click deselects it and lowers its album's
            // count.
            if (items.Contains(o))
            {
                media.IsSelected = false;
                items.Remove(media);
                this.UpdateAlbumSelectedCount(media.ParentFolderRelativeId, false);
                this.OnPhotoHubSelectChanged(null, add_items);
            }
            else
            {
                // For example, with a limit of 9 and 9 items selected, a tenth click raises
                // PhotoHubSelectOutOfRange and returns. Nothing else changes, including the visual
                // state and the button text.
                if (this.SelectionLimit > 0 && items.Count >= this.SelectionLimit)
                {
                    this.OnPhotoHubSelectOutOfRange(this.SelectionLimit);
                    return;
                }
                media.IsSelected = true;
                items.Add(media);
                this.UpdateAlbumSelectedCount(media.ParentFolderRelativeId, true);
                this.OnPhotoHubSelectChanged(add_items, null);
            }
            // Runs after both a toggle on and a toggle off, so the state and the button text
            // follow the new count.
            this.UpdateVisualState((items.Count > 0) ? MultipleSelectedStateName : MultipleUnselectedStateName);
            this.ComfirmButtonContent = this.CalcComfirmButtonContent(items.Count, this.SelectionLimit);
        }

        /// <summary>
        /// With count 3 and limit 9, this appends "（3/9）". With limit 0, the format has a single
        /// placeholder, giving "（3）". With count 0, the plain ComfirmText is returned.
        /// </summary>
        private string CalcComfirmButtonContent(int count, int limit)
        {
            string text = this.ComfirmText;
            if (count > 0)
            {
                string format = (limit > 0) ? "（{0}/{1}）" : "（{0}）";
                text += string.Format(format, count, limit);
            }
            return text;
        }

        /// <summary>
        /// Adds or removes one from the first album whose FolderRelativeId matches. An unknown id
        /// changes nothing. It expects Photos to be loaded, which holds for items clicked in lists
        /// fed by it.
        /// </summary>
        private void UpdateAlbumSelectedCount(string FolderRelativeId, bool add)
        {
            MediaAlbum mediaAlbum = this.Photos.FirstOrDefault((MediaAlbum c) => c.FolderRelativeId == FolderRelativeId);
            if (mediaAlbum == null)
            {
                return;
            }
            mediaAlbum.SelectedCount += (add ? 1 : -1);
        }

        /// <summary>
        /// Runs when the preview closes. It removes every Media whose IsSelected was cleared during
        /// preview, keeps any items that are not Media, then brings the preview index and the
        /// visual state back in line.
        /// </summary>
        private void CheckSelectedItems()
        {
            IList<object> items = this.SelectedItems;
            if (items.Count > 0)
            {
                IEnumerable<object> enumerable = items.Select((object c) => new
                {
             c = c,
             media = (c as Media)
                }).Where(a => a.media != null && !a.media.IsSelected).Select(a => a.c);
                if (enumerable != null)
                {
                    // Copying the matches into a list first is needed, because removing from items
                    // while the lazy query still reads them would break the enumeration.
                    List<object> list = enumerable.ToList<object>();
                    foreach (object current in list)
                    {
                        items.Remove(current);
                    }
                }
            }
            // Clamps the index. For example, with 5 items and index 4, removing two leaves 3
            // items, so the index becomes 2. With no items left, it becomes -1.
            if (items.Count == 0)
            {
                this.CurrentPreviewImageIndex = -1;
            }
            else if (this.CurrentPreviewImageIndex >= items.Count)
            {
                this.CurrentPreviewImageIndex = items.Count - 1;
            }
            // Set directly here because, when the index value did not change, the change callback
            // does not fire, and the item at that index may now be a different one.
            if (this.CurrentPreviewImageIndex >= 0)
            {
                this.CurrentPreviewImage = items[this.CurrentPreviewImageIndex];
            }
            this.UpdateVisualState((this.SelectedItems.Count > 0) ? MultipleSelectedStateName : MultipleUnselectedStateName);
        }

        /// <summary>
        /// Finishes a selection. It closes the album popup, then closes the preview and awaits its
        /// open-state change, and only then hands SelectedItems to ComfirmButtonCommand.
        /// </summary>
        private async Task NotifyCompleted()
        {
            if (this.popup_ != null)
            {
                this.popup_.IsOpen = false;
            }
            if (this.previewPopup != null && this.previewPopup.IsOpen)
            {
                this.previewPopup.IsOpen = false;
                await this.previewPopup.WaitForOpenChangedAsync();
            }
            if (this.ComfirmButtonCommand != null && this.ComfirmButtonCommand.CanExecute(this.SelectedItems))
            {
                this.ComfirmButtonCommand.Execute(this.SelectedItems);
            }
        }

        /// <summary>
        /// Moves to the named state with transitions. If the template lacks that state, nothing
        /// visible happens.
        /// </summary>
        private void UpdateVisualState(string state)
        {
            VisualStateManager.GoToState(this, state, true);
        }

        protected virtual void OnPhotoHubSelectOutOfRange(int limit)
        {
            // The handler is copied to a local so that a subscriber leaving between the check and
            // the call cannot leave it null.
            EventHandler<PhotoHubSelectOutOfRangeEventArgs> eventHandler = this.PhotoHubSelectOutOfRange;
            if (eventHandler != null)
            {
                eventHandler(this, new PhotoHubSelectOutOfRangeEventArgs(limit));
            }
        }

        public virtual void OnPhotoHubSelectChanged(IList<object> add_items, IList<object> remove_items)
        {
            EventHandler<PhotoHubSelectEventArgs> eventHandler = this.PhotoHubSelect;
            if (eventHandler != null)
            {
                eventHandler(this, new PhotoHubSelectEventArgs(add_items, remove_items, this.SelectionMode));
            }
        }

        /// <summary>
        /// Closes both popups so they do not stay open over other content, and cancels a library
        /// load that is still running.
        /// </summary>
        private void PhotoHub_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.popup_ != null)
            {
                this.popup_.IsOpen = false;
            }
            if (this.previewPopup != null)
            {
                this.previewPopup.IsOpen = false;
            }
            if (this.cancellationToken != null)
            {
                this.cancellationToken.Cancel();
            }
        }

        /// <summary>
        /// Stores the source in a field so PhotoHub_Unloaded can cancel it. Cancellation exceptions
        /// are swallowed and other exceptions are logged, so IsLoading is always reset afterward.
        /// The field is cleared once the source is disposed.
        /// </summary>
        private async void PhotoHub_Loaded(object sender, RoutedEventArgs e)
        {
            using (CancellationTokenSource source = new CancellationTokenSource())
            {
                this.cancellationToken = source;
                try
                {
                    this.IsLoading = true;
                    await this.LoadPhotos(this.cancellationToken.Token);
                }
                catch (TaskCanceledException)
                {
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception exception)
                {
                    LogHelper.LogApp("LoadPhoto :{0}", new object[]
                    {
                        exception.Message
                    });
                }
                this.IsLoading = false;
            }
            this.cancellationToken = null;
        }

        /// <summary>
        /// Finds each template part by name and attaches handlers, skipping any part that is
        /// absent. Both preview buttons share preview_Click. All three confirm buttons share
        /// confirm_Click. The control starts in MultipleNone.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.grouped_listview = (base.GetTemplateChild(GroupedListViewName) as Windows.UI.Xaml.Controls.ListViewBase);
            if (this.grouped_listview != null)
            {
                this.grouped_listview.ItemClick += grouped_listview_ItemClick;
            }
            this.album_listview = (base.GetTemplateChild(AlbumListViewName) as Windows.UI.Xaml.Controls.ListViewBase);
            if (this.album_listview != null)
            {
                this.album_listview.ItemClick += album_listview_ItemClick;
            }
            this.subalbum_listview = (base.GetTemplateChild(SubAlbumListViewName) as Windows.UI.Xaml.Controls.ListViewBase);
            if (this.subalbum_listview != null)
            {
                this.subalbum_listview.ItemClick += subalbum_listview_ItemClick;
            }
            this.popup_ = (base.GetTemplateChild(PopupViewName) as Popup);
            if (this.popup_ != null)
            {
                // Tapping outside the album popup closes it without confirming.
                this.popup_.IsLightDismissEnabled = true;
            }
            this.preview = (base.GetTemplateChild(PreviewName) as Windows.UI.Xaml.Controls.Button);
            if (this.preview != null)
            {
                this.preview.Click += preview_Click;
            }
            this.confirm = (base.GetTemplateChild(ConfirmName) as Windows.UI.Xaml.Controls.Button);
            if (this.confirm != null)
            {
                this.confirm.Click += confirm_Click;
            }
            this.subalbumPreview = (base.GetTemplateChild(SubalbumPreviewName) as Windows.UI.Xaml.Controls.Button);
            if (this.subalbumPreview != null)
            {
                this.subalbumPreview.Click += preview_Click;
            }
            this.subalbumConfirm = (base.GetTemplateChild(SubalbumConfirmName) as Windows.UI.Xaml.Controls.Button);
            if (this.subalbumConfirm != null)
            {
                this.subalbumConfirm.Click += confirm_Click;
            }
            this.previewPopup = (base.GetTemplateChild(PreviewPopupName) as Popup);
            if (this.previewPopup != null)
            {
                this.previewPopup.IsLightDismissEnabled = true;
                // Pruning of unchecked items is tied to this Closed event, so it runs however the
                // preview is dismissed.
                this.previewPopup.Closed += previewPopup_Closed;
            }
            this.previewSelected = (base.GetTemplateChild(PreviewSelectedName) as Windows.UI.Xaml.Controls.CheckBox);
            if (this.previewSelected != null)
            {
                this.previewSelected.Click += previewSelected_Click;
            }
            this.originalImage = (base.GetTemplateChild(OriginalImageName) as Windows.UI.Xaml.Controls.CheckBox);
            if (this.originalImage != null)
            {
                this.originalImage.Click += originalImage_Click;
            }
            this.previewConfirm = (base.GetTemplateChild(PreviewConfirmName) as Windows.UI.Xaml.Controls.Button);
            if (this.previewConfirm != null)
            {
                this.previewConfirm.Click += confirm_Click;
            }
            this.mediaViewer = (base.GetTemplateChild(MediaViewerName) as MediaViewer);
            this.UpdateVisualState(MultipleNoneStateName);
        }

        private void previewPopup_Closed(object sender, object e)
        {
            this.CheckSelectedItems();
        }

        private void originalImage_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Uses the item's current IsSelected as the direction of the album count change. The count
        /// shown on the button counts only items still flagged, because unchecked items stay in
        /// SelectedItems until the preview closes. For example, with 4 in the list and one
        /// unchecked, the button shows "（3/9）".
        /// </summary>
        private void previewSelected_Click(object sender, RoutedEventArgs e)
        {
            Media media = this.CurrentPreviewImage as Media;
            if (media == null)
            {
                return;
            }
            this.UpdateAlbumSelectedCount(media.ParentFolderRelativeId, media.IsSelected);
            int count = this.SelectedItems.Count((object c) => (c as Media).IsSelected);
            this.ComfirmButtonContent = this.CalcComfirmButtonContent(count, this.SelectionLimit);
        }

        /// <summary>
        /// Awaited so that NotifyCompleted's popup closing finishes before the command runs.
        /// </summary>
        private async void confirm_Click(object sender, RoutedEventArgs e)
        {
            await this.NotifyCompleted();
        }

        /// <summary>
        /// Only opens the preview. Selection changes made there are applied when it closes.
        /// </summary>
        private void preview_Click(object sender, RoutedEventArgs e)
        {
            if (this.previewPopup != null)
            {
                this.previewPopup.IsOpen = true;
            }
        }

        private void subalbum_listview_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SelectItem(e.ClickedItem);
        }

        private void grouped_listview_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SelectItem(e.ClickedItem);
        }

        /// <summary>
        /// Opens the album popup and gives its root the clicked album as its DataContext, so that
        /// the content inside shows that album. The popup_ template part must be present.
        /// </summary>
        private void album_listview_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.popup_.IsOpen = true;
            FrameworkElement frameworkElement = this.popup_.Child as FrameworkElement;
            if (frameworkElement != null)
            {
                frameworkElement.DataContext = e.ClickedItem;
            }
        }

        /// <summary>
        /// Passes the control's arranged size to both popups through ArrangeSize after the normal
        /// arrange. Both popup parts must exist.
        /// </summary>
        protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
        {
            Windows.Foundation.Size result = base.ArrangeOverride(finalSize);
            this.popup_.ArrangeSize(result);
            this.previewPopup.ArrangeSize(result);
            return result;
        }

        /// <summary>
        /// Registers every dependency property. Defaults: Multiple selection, a limit of
        /// default_selected_limit, a preset confirm text, an empty button content, a preview index
        /// of -1, and a visible original-image option.
        /// </summary>
        static PhotoHub()
        {
            GroupedPhotosProperty = DependencyProperty.Register("GroupedPhotos", typeof(List<AlphaKeyGroup<Media>>), typeof(PhotoHub), new PropertyMetadata(null));
            PhotosProperty = DependencyProperty.Register("Photos", typeof(List<MediaAlbum>), typeof(PhotoHub), new PropertyMetadata(null));
            // The callback resets the selection only when the mode actually changes.
            SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(Windows.UI.Xaml.Controls.SelectionMode), typeof(PhotoHub), new PropertyMetadata(Windows.UI.Xaml.Controls.SelectionMode.Multiple, delegate(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                PhotoHub photoHub = d as PhotoHub;
                if (photoHub != null && e.NewValue != e.OldValue)
                {
                    photoHub.OnSelectionModePropertyChanged();
                }
            }));
            SelectionLimitProperty = DependencyProperty.Register("SelectionLimit", typeof(int), typeof(PhotoHub), new PropertyMetadata(default_selected_limit));
            PictureTemplateProperty = DependencyProperty.Register("PictureTemplate", typeof(DataTemplate), typeof(PhotoHub), new PropertyMetadata(null));
            PictureAlbumTemplateProperty = DependencyProperty.Register("PictureAlbumTemplate", typeof(DataTemplate), typeof(PhotoHub), new PropertyMetadata(null));
            ComfirmTextProperty = DependencyProperty.Register("ComfirmText", typeof(string), typeof(PhotoHub), new PropertyMetadata("发送"));
            ComfirmButtonContentProperty = DependencyProperty.Register("ComfirmButtonContent", typeof(string), typeof(PhotoHub), new PropertyMetadata(""));
            ComfirmButtonCommandProperty = DependencyProperty.Register("ComfirmButtonCommand", typeof(System.Windows.Input.ICommand), typeof(PhotoHub), new PropertyMetadata(null));
            CurrentPreviewImageProperty = DependencyProperty.Register("CurrentPreviewImage", typeof(object), typeof(PhotoHub), new PropertyMetadata(null));
            // Starting at -1 means nothing is previewed. The callback maps later values to an item
            // in SelectedItems.
            CurrentPreviewImageIndexProperty = DependencyProperty.Register("CurrentPreviewImageIndex", typeof(object), typeof(PhotoHub), new PropertyMetadata(-1, new PropertyChangedCallback(PhotoHub.OnCurrentPreviewImageIndexPropertyChanged)));
            OriginalImageVisibilityProperty = DependencyProperty.Register("OriginalImageVisibility", typeof(Visibility), typeof(PhotoHub), new PropertyMetadata(Visibility.Visible));
            IsLoadingProperty = DependencyProperty.Register("IsLoading", typeof(bool), typeof(PhotoHub), new PropertyMetadata(false));
        }
    }
}
