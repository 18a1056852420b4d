/*
 * Shows one element of a sequence made of an optional header, the items and an optional footer,
 * with its two neighbours ready beside it. Three slot hosts sit on the template's canvas at minus
 * one width, zero and plus one width. A swipe moves the canvas through a shared
 * TranslateTransform, and MoveBy animates it one width over. ShowPosition then refills all three
 * slots around the new position and puts the offset back to zero, so the shown element always
 * lives in the middle slot. DisplayedElement and DisplayedItemIndex mirror the current position.
 * Changes to Items, to the content properties or to DisplayedItemIndex lead back into Reset or
 * ShowPosition.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Flip-through viewer for pictures and videos: shows one element at a time (an optional
    /// header, the items, an optional footer), moves to the neighbour on a horizontal swipe, and
    /// lets the shown item be zoomed and panned through a VirtualizedItem built from ItemTemplate.
    /// The default template (Themes/Generic.xaml) provides the Canvas named "MediaStrip".
    /// </summary>
    public class MediaViewer : Control
    {
        /// <summary>
        /// If the template has no Canvas by this name, the slot hosts never reach the visual tree,
        /// but positions and events are still tracked.
        /// </summary>
        private const string MediaStripName = "MediaStrip";
        /// <summary>
        /// Compared with the release velocity's X. A flick faster than this moves to the neighbour
        /// even when the strip travelled less than a third of the width.
        /// </summary>
        private const double SwipeVelocityThreshold = 0.5;

        #region Dependency properties

        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(MediaViewer), new PropertyMetadata(null, OnContentPropertyChanged));

        public static readonly DependencyProperty ItemsProperty =
            DependencyProperty.Register("Items", typeof(ObservableCollection<object>), typeof(MediaViewer), new PropertyMetadata(null, OnItemsChanged));

        public static readonly DependencyProperty ItemConverterProperty =
            DependencyProperty.Register("ItemConverter", typeof(IValueConverter), typeof(MediaViewer), new PropertyMetadata(null, OnContentPropertyChanged));

        /// <summary>
        /// Written only by ShowPosition, through the private setter. It has no change callback.
        /// </summary>
        public static readonly DependencyProperty DisplayedElementProperty =
            DependencyProperty.Register("DisplayedElement", typeof(DisplayedElementType), typeof(MediaViewer), new PropertyMetadata(DisplayedElementType.None));

        /// <summary>
        /// Defaults to -1. A value set from outside jumps straight to that item when it is in
        /// range. Values written by ShowPosition are kept from looping back through _updatingIndex.
        /// </summary>
        public static readonly DependencyProperty DisplayedItemIndexProperty =
            DependencyProperty.Register("DisplayedItemIndex", typeof(int), typeof(MediaViewer), new PropertyMetadata(-1, OnDisplayedItemIndexChanged));

        /// <summary>
        /// Read only by Reset. Changing it alone does not move the viewer, because the property has
        /// no callback.
        /// </summary>
        public static readonly DependencyProperty InitiallyDisplayedElementProperty =
            DependencyProperty.Register("InitiallyDisplayedElement", typeof(InitiallyDisplayedElementType), typeof(MediaViewer), new PropertyMetadata(InitiallyDisplayedElementType.First));

        /// <summary>
        /// Collapsed by default, so the header takes no position until it is made Visible and given
        /// content or a template. The same holds for the footer.
        /// </summary>
        public static readonly DependencyProperty HeaderVisibilityProperty =
            DependencyProperty.Register("HeaderVisibility", typeof(Visibility), typeof(MediaViewer), new PropertyMetadata(Visibility.Collapsed, OnContentPropertyChanged));

        public static readonly DependencyProperty FooterVisibilityProperty =
            DependencyProperty.Register("FooterVisibility", typeof(Visibility), typeof(MediaViewer), new PropertyMetadata(Visibility.Collapsed, OnContentPropertyChanged));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(FrameworkElement), typeof(MediaViewer), new PropertyMetadata(null, OnContentPropertyChanged));

        public static readonly DependencyProperty FooterProperty =
            DependencyProperty.Register("Footer", typeof(FrameworkElement), typeof(MediaViewer), new PropertyMetadata(null, OnContentPropertyChanged));

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(MediaViewer), new PropertyMetadata(null, OnContentPropertyChanged));

        public static readonly DependencyProperty FooterTemplateProperty =
            DependencyProperty.Register("FooterTemplate", typeof(DataTemplate), typeof(MediaViewer), new PropertyMetadata(null, OnContentPropertyChanged));

        /// <summary>
        /// Turning this off also snaps a dragged strip back to rest.
        /// </summary>
        public static readonly DependencyProperty DragEnabledProperty =
            DependencyProperty.Register("DragEnabled", typeof(bool), typeof(MediaViewer), new PropertyMetadata(true, OnDragEnabledChanged));

        /// <summary>
        /// Milliseconds between automatic moves to the next element; 0 or less turns it off.
        /// </summary>
        public static readonly DependencyProperty AutoScrollProperty =
            DependencyProperty.Register("AutoScroll", typeof(int), typeof(MediaViewer), new PropertyMetadata(0, OnAutoScrollChanged));

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public ObservableCollection<object> Items
        {
            get { return (ObservableCollection<object>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public IValueConverter ItemConverter
        {
            get { return (IValueConverter)GetValue(ItemConverterProperty); }
            set { SetValue(ItemConverterProperty, value); }
        }

        public DisplayedElementType DisplayedElement
        {
            get { return (DisplayedElementType)GetValue(DisplayedElementProperty); }
            private set { SetValue(DisplayedElementProperty, value); }
        }

        public int DisplayedItemIndex
        {
            get { return (int)GetValue(DisplayedItemIndexProperty); }
            // Also keeps its last item value while the header or footer is shown, because
            // ShowPosition writes it only for items.
            set { SetValue(DisplayedItemIndexProperty, value); }
        }

        public InitiallyDisplayedElementType InitiallyDisplayedElement
        {
            get { return (InitiallyDisplayedElementType)GetValue(InitiallyDisplayedElementProperty); }
            set { SetValue(InitiallyDisplayedElementProperty, value); }
        }

        public Visibility HeaderVisibility
        {
            get { return (Visibility)GetValue(HeaderVisibilityProperty); }
            set { SetValue(HeaderVisibilityProperty, value); }
        }

        public Visibility FooterVisibility
        {
            get { return (Visibility)GetValue(FooterVisibilityProperty); }
            set { SetValue(FooterVisibilityProperty, value); }
        }

        public FrameworkElement Header
        {
            get { return (FrameworkElement)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public FrameworkElement Footer
        {
            get { return (FrameworkElement)GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public DataTemplate FooterTemplate
        {
            get { return (DataTemplate)GetValue(FooterTemplateProperty); }
            set { SetValue(FooterTemplateProperty, value); }
        }

        public bool DragEnabled
        {
            get { return (bool)GetValue(DragEnabledProperty); }
            set { SetValue(DragEnabledProperty, value); }
        }

        public int AutoScroll
        {
            get { return (int)GetValue(AutoScrollProperty); }
            set { SetValue(AutoScrollProperty, value); }
        }

        #endregion

        /// <summary>
        /// Raised with the item's index each time another item becomes the shown element.
        /// </summary>
        public event EventHandler<ItemDisplayedEventArgs> ItemDisplayed;

        /// <summary>
        /// Raised when any slot's VirtualizedItem reports a zoom. Dragging and auto-scroll are
        /// blocked from then until ItemUnzoomed.
        /// </summary>
        public event EventHandler ItemZoomed;

        public event EventHandler ItemUnzoomed;

        /// <summary>
        /// One slot each for the previous, the shown and the next element.
        /// </summary>
        private class Slot
        {
            /// <summary>
            /// Sits in the strip and holds either the Presenter, for the header or footer, or the
            /// VirtualizedItem's root element.
            /// </summary>
            public Grid Host = new Grid();
            /// <summary>
            /// Created the first time the slot shows an item, and created again whenever
            /// ItemTemplate no longer matches.
            /// </summary>
            public VirtualizedItem Item;
            /// <summary>
            /// Shows the header or footer, whether as an element or as its template.
            /// </summary>
            public ContentControl Presenter = new ContentControl
            {
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalContentAlignment = VerticalAlignment.Stretch,
            };
        }

        /// <summary>
        /// Index 0 holds the previous element, 1 the shown one and 2 the next one.
        /// </summary>
        private readonly Slot[] _slots = { new Slot(), new Slot(), new Slot() };
        /// <summary>
        /// X is the current drag or slide offset and is 0 at rest. ShowPosition sets it back to 0
        /// after refilling the slots.
        /// </summary>
        private readonly TranslateTransform _stripTransform = new TranslateTransform();
        private Canvas _mediaStrip;
        /// <summary>
        /// Stays zero until the first SizeChanged. Swipes are ignored while the width is zero or
        /// less.
        /// </summary>
        private Size _size = new Size(0, 0);
        /// <summary>
        /// The collection whose CollectionChanged is subscribed, kept so the handler can be removed
        /// when Items is replaced.
        /// </summary>
        private ObservableCollection<object> _observedItems;
        private DispatcherTimer _autoScrollTimer;
        /// <summary>
        /// The slide now running, or null. Its Completed handler compares itself with this field so
        /// that a slide ShowPosition already stopped does nothing.
        /// </summary>
        private Storyboard _moveStoryboard;
        private bool _isZoomed;
        /// <summary>
        /// True only while ShowPosition writes DisplayedItemIndex, so OnDisplayedItemIndexChanged
        /// does not call ShowPosition again.
        /// </summary>
        private bool _updatingIndex;
        /// <summary>
        /// False until the first Reset. Before that, content and index callbacks are ignored.
        /// OnItemsChanged calls Reset anyway, which sets this.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Position of the shown element in the sequence header, items, footer.
        /// </summary>
        private int _position = -1;

        public MediaViewer()
        {
            this.DefaultStyleKey = typeof(MediaViewer);
            // Only horizontal translation and its inertia are requested for the swipe handling
            // below.
            this.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateInertia;
            this.SizeChanged += MediaViewer_SizeChanged;
            this.Unloaded += MediaViewer_Unloaded;
            this.Loaded += MediaViewer_Loaded;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Slot hosts are moved from an older template's strip to the new one, and a XAML
            // element can have only one parent, so they are detached first.
            if (_mediaStrip != null)
            {
                _mediaStrip.Children.Clear();
            }
            _mediaStrip = GetTemplateChild(MediaStripName) as Canvas;
            if (_mediaStrip != null)
            {
                _mediaStrip.RenderTransform = _stripTransform;
                foreach (var slot in _slots)
                {
                    _mediaStrip.Children.Add(slot.Host);
                }
            }
            // Places the hosts using whatever size is known, then picks the shown element again.
            LayoutSlots();
            Reset();
        }

        #region Element sequence

        private bool HasHeader
        {
            // Visible is not enough: there must also be an element or a template to show.
            get { return HeaderVisibility == Visibility.Visible && (Header != null || HeaderTemplate != null); }
        }

        private bool HasFooter
        {
            get { return FooterVisibility == Visibility.Visible && (Footer != null || FooterTemplate != null); }
        }

        private int ItemCount
        {
            get { return Items == null ? 0 : Items.Count; }
        }

        private int ElementCount
        {
            // Example: a visible header, three items and no footer give 4. Position 0 is the
            // header and positions 1 to 3 are items 0 to 2.
            get { return (HasHeader ? 1 : 0) + ItemCount + (HasFooter ? 1 : 0); }
        }

        private DisplayedElementType ElementTypeAt(int position)
        {
            // The neighbour slots ask for position -1 or ElementCount. These come back as None and
            // leave the slot empty.
            if (position < 0 || position >= ElementCount)
            {
                return DisplayedElementType.None;
            }
            if (HasHeader && position == 0)
            {
                return DisplayedElementType.Header;
            }
            if (HasFooter && position == ElementCount - 1)
            {
                return DisplayedElementType.Footer;
            }
            return DisplayedElementType.Item;
        }

        private int ItemIndexAt(int position)
        {
            // Only meaningful for an item position. With a header, position 2 is item 1.
            return position - (HasHeader ? 1 : 0);
        }

        private int PositionOfItem(int itemIndex)
        {
            return itemIndex + (HasHeader ? 1 : 0);
        }

        #endregion

        #region Showing

        /// <summary>
        /// Picks the shown element again from InitiallyDisplayedElement, as after a new item list.
        /// </summary>
        private void Reset()
        {
            // Set first, so that later content and index changes are handled.
            _initialized = true;
            int count = ElementCount;
            if (count == 0)
            {
                // All three slots ask for positions -1 to 1, which are all None here.
                // DisplayedElement becomes None, while DisplayedItemIndex keeps its old value.
                ShowPosition(-1);
                return;
            }
            switch (InitiallyDisplayedElement)
            {
                case InitiallyDisplayedElementType.Last:
                    // This shows the footer when there is one, not the last item.
                    ShowPosition(count - 1);
                    break;
                case InitiallyDisplayedElementType.Custom:
                    int index = DisplayedItemIndex;
                    // Uses the DisplayedItemIndex already set. With a header and three items,
                    // index 2 gives position 3. An index out of range falls back to position 0,
                    // which may be the header.
                    ShowPosition(index >= 0 && index < ItemCount ? PositionOfItem(index) : 0);
                    break;
                default:
                    ShowPosition(0);
                    break;
            }
        }

        private void ShowPosition(int position)
        {
            if (_moveStoryboard != null)
            {
                // Stopped so that its Completed handler cannot move the viewer a second time after
                // this jump.
                _moveStoryboard.Stop();
                _moveStoryboard = null;
            }
            _stripTransform.X = 0;
            // Read before DisplayedItemIndex is overwritten, so that ItemDisplayed fires only when
            // a different item becomes shown.
            int previousItemIndex = DisplayedElement == DisplayedElementType.Item ? DisplayedItemIndex : -1;
            _position = position;
            for (int i = 0; i < _slots.Length; i++)
            {
                // Slot i gets position - 1 + i: the previous, the shown and the next element.
                FillSlot(_slots[i], position + i - 1);
            }

            var type = ElementTypeAt(position);
            DisplayedElement = type;
            if (type == DisplayedElementType.Item)
            {
                int itemIndex = ItemIndexAt(position);
                _updatingIndex = true;
                DisplayedItemIndex = itemIndex;
                _updatingIndex = false;
                if (itemIndex != previousItemIndex)
                {
                    OnItemDisplayed(itemIndex);
                }
            }
        }

        private void FillSlot(Slot slot, int position)
        {
            // Clears the element left from the slot's previous fill before adding the new one.
            slot.Host.Children.Clear();
            var type = ElementTypeAt(position);
            switch (type)
            {
                case DisplayedElementType.Header:
                    slot.Presenter.ContentTemplate = HeaderTemplate;
                    slot.Presenter.Content = Header;
                    slot.Host.Children.Add(slot.Presenter);
                    break;
                case DisplayedElementType.Footer:
                    slot.Presenter.ContentTemplate = FooterTemplate;
                    slot.Presenter.Content = Footer;
                    slot.Host.Children.Add(slot.Presenter);
                    break;
                case DisplayedElementType.Item:
                    // Releases any header or footer element this slot's presenter held before it
                    // shows an item.
                    slot.Presenter.Content = null;
                    var item = EnsureVirtualizedItem(slot);
                    // With no ItemTemplate the slot stays empty for this item.
                    if (item != null)
                    {
                        int itemIndex = ItemIndexAt(position);
                        // In range, because ElementTypeAt returned Item only for positions inside
                        // the item block.
                        object data = Items[itemIndex];
                        if (ItemConverter != null)
                        {
                            // Called with target type object and a null parameter and language.
                            // Its result, not the raw item, becomes the DataContext.
                            data = ItemConverter.Convert(data, typeof(object), null, null);
                        }
                        item.RepresentingItemIndex = itemIndex;
                        item.DataContext = data;
                        slot.Host.Children.Add(item.RootFrameworkElement);
                    }
                    break;
                default:
                    slot.Presenter.Content = null;
                    break;
            }
        }

        private VirtualizedItem EnsureVirtualizedItem(Slot slot)
        {
            if (ItemTemplate == null)
            {
                return null;
            }
            // Reused while the template is unchanged. A new item takes the current _size, and
            // LayoutSlots updates the size later.
            if (slot.Item == null || slot.Item.DataTemplate != ItemTemplate)
            {
                var item = new VirtualizedItem(_size);
                item.ItemZoomed += OnVirtualizedItemZoomed;
                item.ItemUnzoomed += OnVirtualizedItemUnzoomed;
                item.DataTemplate = ItemTemplate;
                item.ManipulationEnable = true;
                slot.Item = item;
            }
            return slot.Item;
        }

        private void LayoutSlots()
        {
            for (int i = 0; i < _slots.Length; i++)
            {
                var host = _slots[i].Host;
                host.Width = _size.Width;
                host.Height = _size.Height;
                // Example: at width 400 the hosts sit at -400, 0 and 400. Only the middle one is
                // visible inside the clip.
                Canvas.SetLeft(host, (i - 1) * _size.Width);
                if (_slots[i].Item != null)
                {
                    _slots[i].Item.Size = _size;
                }
            }
        }

        private Slot CurrentSlot
        {
            get { return _slots[1]; }
        }

        #endregion

        #region Moving

        private bool CanMove
        {
            // No dragging while drag is disabled, while an item is zoomed, or when there is
            // nothing to move to.
            get { return DragEnabled && !_isZoomed && ElementCount > 1; }
        }

        protected override void OnManipulationDelta(ManipulationDeltaRoutedEventArgs e)
        {
            base.OnManipulationDelta(e);
            if (e.Handled || !CanMove || _size.Width <= 0)
            {
                return;
            }
            // Offsets add up over the gesture, starting from wherever the strip already is.
            double x = _stripTransform.X + e.Delta.Translation.X;
            // No neighbour on one side: the strip follows at a third of the finger's travel.
            if ((x > 0 && _position <= 0) || (x < 0 && _position >= ElementCount - 1))
            {
                x = _stripTransform.X + e.Delta.Translation.X / 3;
            }
            // Never more than one width either way. At width 300, X 280 plus a delta of 50 gives
            // 300.
            x = Math.Max(-_size.Width, Math.Min(_size.Width, x));
            _stripTransform.X = x;
            // Marked handled so the gesture is not processed further.
            e.Handled = true;
        }

        protected override void OnManipulationCompleted(ManipulationCompletedRoutedEventArgs e)
        {
            base.OnManipulationCompleted(e);
            // With no offset there is nothing to settle.
            if (_stripTransform.X == 0 || _size.Width <= 0)
            {
                return;
            }
            double x = _stripTransform.X;
            double velocity = e.Velocities.Linear.X;
            int step = 0;
            // At width 300, X of -120 passes -100 and moves to the next element. So does X of -60
            // with velocity -0.8. At the last element step stays 0 and the strip springs back.
            if ((x < -_size.Width / 3 || velocity < -SwipeVelocityThreshold) && _position < ElementCount - 1)
            {
                step = 1;
            }
            else if ((x > _size.Width / 3 || velocity > SwipeVelocityThreshold) && _position > 0)
            {
                step = -1;
            }
            MoveBy(step);
        }

        protected override void OnDoubleTapped(DoubleTappedRoutedEventArgs e)
        {
            base.OnDoubleTapped(e);
            if (ElementTypeAt(_position) == DisplayedElementType.Item && CurrentSlot.Item != null)
            {
                CurrentSlot.Item.DoubleTapped();
            }
        }

        /// <summary>
        /// Slides the strip one element left (step 1), right (step -1) or back into place (0),
        /// then shows the element it stopped on.
        /// </summary>
        private void MoveBy(int step)
        {
            // The slide is ready before the target is checked. Callers pass only a step that stays
            // inside the sequence.
            int target = _position + step;
            var animation = new DoubleAnimation
            {
                To = -step * _size.Width,
                Duration = new Duration(TimeSpan.FromMilliseconds(250)),
                EasingFunction = new ExponentialEase { EasingMode = EasingMode.EaseOut },
            };
            Storyboard.SetTarget(animation, _stripTransform);
            Storyboard.SetTargetProperty(animation, "X");
            var storyboard = new Storyboard();
            storyboard.Children.Add(animation);
            storyboard.Completed += (s, args) =>
            {
                // A newer slide or a ShowPosition call has taken over, so this one does nothing.
                if (_moveStoryboard != storyboard)
                {
                    return;
                }
                _moveStoryboard = null;
                // Stopping releases the animation's hold on X, so the assignments that follow take
                // effect.
                storyboard.Stop();
                if (step != 0)
                {
                    ShowPosition(target);
                }
                else
                {
                    _stripTransform.X = 0;
                }
            };
            // Recorded before Begin so that the Completed check can see it.
            _moveStoryboard = storyboard;
            storyboard.Begin();
        }

        private void OnAutoScrollTick(object sender, object e)
        {
            // Skips a tick during a slide, and whenever a drag would not be allowed.
            if (!CanMove || _moveStoryboard != null)
            {
                return;
            }
            if (_position < ElementCount - 1)
            {
                MoveBy(1);
            }
            else
            {
                // At the end it wraps to the first element at once, without a slide.
                ShowPosition(0);
            }
        }

        #endregion

        #region Events and callbacks

        private void OnItemDisplayed(int itemIndex)
        {
            var handler = ItemDisplayed;
            if (handler != null)
            {
                handler(this, new ItemDisplayedEventArgs(itemIndex));
            }
        }

        private void OnVirtualizedItemZoomed(int? itemIndex)
        {
            // The index reported by the item is not used. Any slot's zoom sets the flag.
            _isZoomed = true;
            var handler = ItemZoomed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnVirtualizedItemUnzoomed(int? itemIndex)
        {
            _isZoomed = false;
            var handler = ItemUnzoomed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = (MediaViewer)d;
            if (viewer._observedItems != null)
            {
                // The old collection must stop driving this viewer once Items is replaced.
                viewer._observedItems.CollectionChanged -= viewer.Items_CollectionChanged;
            }
            viewer._observedItems = e.NewValue as ObservableCollection<object>;
            if (viewer._observedItems != null)
            {
                viewer._observedItems.CollectionChanged += viewer.Items_CollectionChanged;
            }
            // Runs even before the template is applied. This also sets _initialized.
            viewer.Reset();
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Reset action, or nothing shown, starts again from InitiallyDisplayedElement.
            if (e.Action == NotifyCollectionChangedAction.Reset || _position < 0)
            {
                Reset();
                return;
            }
            // Keep the shown item when the list changes around it; past the end, show the last.
            int itemIndex = DisplayedElement == DisplayedElementType.Item ? DisplayedItemIndex : -1;
            // Example: item 4 is shown. Removing at 2 shows item 3, and adding at 4 shows item 5.
            // Only the starting index is compared. Removing the shown item itself keeps the index,
            // so the item that slid into that place is shown.
            if (itemIndex >= 0 && e.Action == NotifyCollectionChangedAction.Remove && e.OldStartingIndex < itemIndex)
            {
                itemIndex--;
            }
            else if (itemIndex >= 0 && e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex <= itemIndex)
            {
                itemIndex++;
            }
            if (itemIndex >= 0)
            {
                // Min keeps the index in range. When the list became empty, -1 maps to the
                // header's position if there is one, and otherwise to -1, where nothing is shown.
                ShowPosition(PositionOfItem(Math.Min(itemIndex, ItemCount - 1)));
            }
            else
            {
                // A shown header or footer keeps its position number, clamped to the new element
                // count.
                ShowPosition(Math.Min(_position, ElementCount - 1));
            }
        }

        private static void OnContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = (MediaViewer)d;
            if (viewer._initialized)
            {
                // Any template, converter, header or footer change picks the shown element again
                // from InitiallyDisplayedElement, so the view may jump.
                viewer.Reset();
            }
        }

        private static void OnDisplayedItemIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = (MediaViewer)d;
            if (viewer._updatingIndex || !viewer._initialized)
            {
                return;
            }
            int index = (int)e.NewValue;
            // Out-of-range values are ignored. The property keeps the value, but nothing moves.
            if (index >= 0 && index < viewer.ItemCount)
            {
                viewer.ShowPosition(viewer.PositionOfItem(index));
            }
        }

        private static void OnDragEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = (MediaViewer)d;
            // Only the offset is reset. A slide already running is left to finish.
            if (!(bool)e.NewValue && viewer._stripTransform.X != 0)
            {
                viewer._stripTransform.X = 0;
            }
        }

        private static void OnAutoScrollChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MediaViewer)d).UpdateAutoScrollTimer();
        }

        private void UpdateAutoScrollTimer()
        {
            // The old timer is stopped and unhooked so that only one timer ever ticks.
            if (_autoScrollTimer != null)
            {
                _autoScrollTimer.Stop();
                _autoScrollTimer.Tick -= OnAutoScrollTick;
                _autoScrollTimer = null;
            }
            // Zero or negative leaves auto-scroll off.
            if (AutoScroll > 0)
            {
                _autoScrollTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(AutoScroll) };
                _autoScrollTimer.Tick += OnAutoScrollTick;
                _autoScrollTimer.Start();
            }
        }

        private void MediaViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            _size = e.NewSize;
            // Clipping hides the neighbour slots, which lie outside the control's bounds.
            this.Clip = new RectangleGeometry { Rect = new Rect(0, 0, _size.Width, _size.Height) };
            LayoutSlots();
        }

        private void MediaViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts the timer again after an Unloaded stopped it.
            UpdateAutoScrollTimer();
        }

        private void MediaViewer_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_autoScrollTimer != null)
            {
                // The timer is kept, so Loaded or a new AutoScroll value replaces it.
                _autoScrollTimer.Stop();
            }
        }

        #endregion
    }
}
