/*
 * Wraps a templated SemanticZoom so its look is defined in the control template, and re-raises the
 * inner control's view-change events. OnApplyTemplate finds the template part and subscribes to
 * its ViewChangeStarted and ViewChangeCompleted events. After each completed change, the code
 * first looks for the open popup of the current window whose child is named "PopupBorder" and
 * keeps it. It then stretches that popup's border to the window size scaled by a zoom factor, and
 * each time the popup loads it offsets the border's margin by that factor. Both events then reach
 * this control's subscribers through the overridable OnViewChange methods.
 */
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// A control that uses a SemanticZoom template part to allow the consumer to
    /// define the SemanticZoom's look and feel in XAML.
    /// </summary>
    [TemplatePart(Name = SemanticZoomName)]
    [ContentProperty(Name = ZoomedInViewName)]
    public class CustomSemanticZoom : Control
    {
        /// <summary>
        /// Like the two boolean properties below, this defaults to true; all three are plain
        /// dependency properties that consumers set or bind in XAML.
        /// </summary>
        public static readonly DependencyProperty CanChangeViewsProperty =
            DependencyProperty.Register(
                "CanChangeViews", typeof(bool),
                typeof(CustomSemanticZoom), new PropertyMetadata(true));

        public static DependencyProperty IsZoomedInViewActiveProperty =
            DependencyProperty.Register(
                "IsZoomedInViewActive", typeof(bool),
                typeof(CustomSemanticZoom), new PropertyMetadata(true));
        public static DependencyProperty IsZoomOutButtonEnabledProperty =
            DependencyProperty.Register(
                "IsZoomOutButtonEnabled", typeof(bool),
                typeof(CustomSemanticZoom), new PropertyMetadata(true));

        /// <summary>
        /// Because of the ContentProperty attribute on the class, content written directly inside
        /// the element in XAML is assigned here; it defaults to null.
        /// </summary>
        public static DependencyProperty ZoomedInViewProperty =
            DependencyProperty.Register(
                "ZoomedInView", typeof(ISemanticZoomInformation),
                typeof(CustomSemanticZoom), new PropertyMetadata(null));

        public static DependencyProperty ZoomedOutViewProperty =
            DependencyProperty.Register(
                "ZoomedOutView", typeof(ISemanticZoomInformation),
                typeof(CustomSemanticZoom), new PropertyMetadata(null));
        public bool CanChangeViews
        {
            get { return (bool)GetValue(CanChangeViewsProperty); }
            set { SetValue(CanChangeViewsProperty, value); }
        }

        public bool IsZoomedInViewActive
        {
            get { return (bool)GetValue(IsZoomedInViewActiveProperty); }
            set { SetValue(IsZoomedInViewActiveProperty, value); }
        }
       
        public bool IsZoomOutButtonEnabled
        {
            get { return (bool)GetValue(IsZoomOutButtonEnabledProperty); }
            set { SetValue(IsZoomOutButtonEnabledProperty, value); }
        }

        public ISemanticZoomInformation ZoomedInView
        {
            get { return (ISemanticZoomInformation)GetValue(ZoomedInViewProperty); }
            set { SetValue(ZoomedInViewProperty, value); }
        }

        public ISemanticZoomInformation ZoomedOutView
        {
            get { return (ISemanticZoomInformation)GetValue(ZoomedOutViewProperty); }
            set { SetValue(ZoomedOutViewProperty, value); }
        }

        /// <summary>
        /// Raised after the inner SemanticZoom's own ViewChangeCompleted, once the popup border
        /// sizing has run; the sender is the inner SemanticZoom, not this control.
        /// </summary>
        public event SemanticZoomViewChangedEventHandler ViewChangeCompleted;

        public event SemanticZoomViewChangedEventHandler ViewChangeStarted;

        private const string SemanticZoomName = "SemanticZoom";
        private const string ZoomedInViewName = "ZoomedInView";
        /// <summary>
        /// Set in OnApplyTemplate; it stays null until a template is applied, which is why
        /// ToggleActiveView checks it.
        /// </summary>
        private SemanticZoom _semanticZoom;
        /// <summary>
        /// Found lazily on the first completed view change and then reused, so the popup search and
        /// the Loaded subscription happen only once it has been found.
        /// </summary>
        private Popup _popup;

        public void ToggleActiveView()
        {
            // Calls made before the template is applied are ignored.
            if (_semanticZoom != null)
            {
                _semanticZoom.ToggleActiveView();
            }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain a SemanticZoom named SemanticZoomName; the subscriptions
            // below use the result without a null check.
            _semanticZoom = GetTemplateChild(SemanticZoomName) as SemanticZoom;          
            _semanticZoom.ViewChangeCompleted += _semanticZoom_ViewChangeCompleted;
            _semanticZoom.ViewChangeStarted += _semanticZoom_ViewChangeStarted;
        }

        void OnUnloaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 对位置进行微调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _popup_Loaded(object sender, RoutedEventArgs e)
        {
            Border popupBorder = _popup.Child as Border;
            var margin = popupBorder.GetBoundingRect(null);
            var k = SizeHelpers.CalcZoomFactor();
            // Negating the border's left and top, scaled by the zoom factor, pulls it back toward
            // the origin: with Left 40, Top 20 and a factor of 1.5 the margin becomes (-60, -30,
            // 0, 0).
            popupBorder.Margin = new Thickness(-margin.Left * k, -margin.Top * k, 0, 0);
        }

        /// <summary>
        /// 视图转换发生确定过程完成后响应处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _semanticZoom_ViewChangeStarted(object sender, SemanticZoomViewChangedEventArgs e)
        {
            OnViewChangeStarted(sender, e);
        }

        protected virtual void OnViewChangeStarted(object sender, SemanticZoomViewChangedEventArgs e)
        {
            // Copying the delegate to a local before the null check keeps a handler removed
            // between the check and the call from causing a null invocation.
            var handler = ViewChangeStarted;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

       

        /// <summary>
        /// 视图变化
        /// </summary>
        private void _semanticZoom_ViewChangeCompleted(object sender, SemanticZoomViewChangedEventArgs e)
        {
            // The search runs only until a popup is found; matching is by the child's Name, so any
            // open popup whose root element is named PopupBorder qualifies, and the first one in
            // enumeration order wins.
            if (_popup == null)
            {
                var popups = VisualTreeHelper.GetOpenPopups(Window.Current);            
                foreach (var tmp in popups)
                {
                    var popupBorder = tmp.Child as FrameworkElement;
                    if (popupBorder != null)
                    {
                        if (popupBorder.Name == "PopupBorder")
                        {
                            _popup = tmp;
                            _popup.Loaded += _popup_Loaded;                          
                            break;
                        }
                    }
                }
            }         
            if (_popup != null)
            {
                Windows.Foundation.Size tmpSize =
                    new Windows.Foundation.Size(Window.Current.Bounds.Width, Window.Current.Bounds.Height);
                Windows.Foundation.Size tmpSize2 = SizeHelpers.Scale(tmpSize, SizeHelpers.CalcZoomFactor());
                // The search accepted any FrameworkElement, but the sizing only happens when that
                // child is a Border.
                var popupBorder = _popup.Child as Border;
                if (popupBorder != null)
                {
                    // MinWidth and MinHeight are set rather than Width and Height, so the border
                    // may grow beyond the scaled window size but not shrink below it.
                    popupBorder.MinWidth = tmpSize2.Width;
                    popupBorder.MinHeight = tmpSize2.Height;
                }
              
            }
            // Subscribers are notified only after the sizing above has been applied.
            OnViewChangeCompleted(sender, e);
        }

        protected virtual void OnViewChangeCompleted(object sender, SemanticZoomViewChangedEventArgs e)
        {
            var handler = ViewChangeCompleted;
            if (handler != null) handler(sender, e);
        }
    }
}
