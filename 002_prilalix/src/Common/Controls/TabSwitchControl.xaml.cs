/*
 * An ItemsControl whose template holds a header ListBox and a content area, showing one item at a
 * time like a tab control. OnApplyTemplate shows the first item, selects the first header and then
 * listens for header selection changes. When a header is picked, the content area receives the
 * selected header item, rendered with ItemTemplate, and SelectedIndex is updated to match.
 * ArrangeOverride shares the available width equally among the header items, and that width also
 * gives the offset passed to ShowAnimation.
 */
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;


namespace prilalix.Common.Controls
{
    /// <summary>
    /// 外观类似TabControl,只是数据模板中含有标题
    /// </summary>
    public class TabSwitchControl : ItemsControl
    {
        /// <summary>
        /// Defaults to 0; changes are forwarded to SetSelectedIndex through
        /// SelectedIndexPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("SelectedIndex", typeof(int), typeof(TabSwitchControl),
                                        new PropertyMetadata(0, SelectedIndexPropertyChanged));

        /// <summary>
        /// The default brush is created once in the metadata, so every instance that does not set
        /// its own shares the same red brush object.
        /// </summary>
        public static readonly DependencyProperty SelectedBackgroundProperty = DependencyProperty.Register("SelectedBackground", typeof(Brush), typeof(TabSwitchControl),
                                        new PropertyMetadata(new SolidColorBrush(Colors.Red)));

        /// <summary>
        /// HeadersProperty元数据
        /// </summary>
        public static DependencyProperty HeadersProperty =
            DependencyProperty.Register("Headers", typeof(object), typeof(TabSwitchControl),
                                        new PropertyMetadata(null));
        /// <summary>
        /// HeaderTemplateProperty元数据
        /// </summary>
        public static DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(TabSwitchControl),
                                        new PropertyMetadata(null));

        /// <summary>
        /// Width given to each header item by the last arrange pass; it is 0 until the first
        /// arrange.
        /// </summary>
        private double _itemHeaderWidth;
        private ListBox _headerContainer;
        private ContentControl _contentPresenter;
        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public Brush SelectedBackground
        {
            get { return (Brush)GetValue(SelectedBackgroundProperty); }
            set { SetValue(SelectedBackgroundProperty, value); }
        }

        private static void SelectedIndexPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            TabSwitchControl t = o as TabSwitchControl;
            // Stops when the sender is not a TabSwitchControl or when the old and new values
            // compare as equal.
            if (t == null || e.NewValue == e.OldValue)
            {
                return;
            }
            t.SetSelectedIndex((int)e.NewValue);
        }

        /// <summary>
        /// 头部数据
        /// </summary>
        public object Headers
        {
            get { return GetValue(HeadersProperty); }
            set { SetValue(HeadersProperty, value); }
        }
        /// <summary>
        /// 头部数据模板
        /// </summary>
        public DataTemplate HeaderTemplate
        {
            get { return GetValue(HeaderTemplateProperty) as DataTemplate; }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        /// <summary>
        /// 获取被选中的内容区域
        /// </summary>
        public object SelectedContent
        {
            get
            {
                if (_contentPresenter != null)
                {
                    return _contentPresenter.Content;
                }
                return null;
            }
        }

        /// <summary>
        /// Maps an item index to its built content element, so each index's element is created at
        /// most once.
        /// </summary>
        private Dictionary<int, FrameworkElement> _contentCache = new Dictionary<int, FrameworkElement>();

        public TabSwitchControl()
        {
            // Makes the platform look up the default style, and so the template with the named
            // parts, keyed by this type.
            this.DefaultStyleKey = typeof(TabSwitchControl);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Both parts are required, because the lines below use them without a null check.
            _headerContainer = GetTemplateChild("headContainer") as ListBox;
            _contentPresenter = GetTemplateChild("contentPresenter") as ContentControl;
            _contentPresenter.Content = Items.Count > 0 ? Items[0] : null;
            _contentPresenter.ContentTemplate = this.ItemTemplate;
            // Selecting the first header before subscribing keeps this initial selection from
            // running the selection handler.
            this._headerContainer.SelectedIndex = 0;
            _headerContainer.SelectionChanged += _headerContainer_SelectionChanged;
            // Applies any SelectedIndex that was set before the template existed.
            SetSelectedIndex(SelectedIndex);
        }

        private FrameworkElement GetContentElementAt(int index)
        {
            FrameworkElement result = null;
            // An entry is stored even when the result is null, so a failed lookup is not retried.
            if (!_contentCache.ContainsKey(index))
            {
                if (ItemTemplate != null)
                {
                    // Each template load creates a new element tree, tied to its item through
                    // DataContext; without a template the item itself must already be a
                    // FrameworkElement, otherwise null is cached.
                    object template = ItemTemplate.LoadContent();
                    result = template as FrameworkElement;
                    result.DataContext = Items[index];
                }
                else
                {
                    result = Items[index] as FrameworkElement;
                }
                _contentCache[index] = result;
            }
            return _contentCache[index];
        }

        private void _headerContainer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The content is the newly selected header item, not an entry from Items, so the
            // header list's items decide what is shown; the ContentTemplate set in OnApplyTemplate
            // renders it.
            _contentPresenter.Content = e.AddedItems[0];
            SelectedIndex = _headerContainer.SelectedIndex;
            // The offset is the index times the header width: with 3 items in 300 pixels,
            // selecting index 2 gives 2 × 100 = 200.
            ShowAnimation(_headerContainer.SelectedIndex * _itemHeaderWidth);
        }

        protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
        {
            // Every header item gets the same width, and the divisor is Items.Count rather than
            // the number of header items: a final width of 300 with 3 items gives 100 each.
            _itemHeaderWidth = finalSize.Width / Items.Count;
            if (_headerContainer != null)
            {
                var panel = _headerContainer.ItemsPanelRoot;
                if (panel != null)
                {
                    foreach (UIElement tmp in panel.Children)
                    {
                        // Every child of the header panel is expected to be a ListBoxItem, since
                        // the result is used without a null check.
                        var item = tmp as ListBoxItem;
                        item.Width = _itemHeaderWidth;                    
                    }
                }
            }
            return base.ArrangeOverride(finalSize);
        }

        private void SetSelectedBackground(Brush brush)
        {
           
        }

        /// <summary>
        /// 选择指定的索引
        /// </summary>
        private void SetSelectedIndex(int index)
        {
        }

        private void ShowAnimation(double x)
        {
         
        }
    }
}
