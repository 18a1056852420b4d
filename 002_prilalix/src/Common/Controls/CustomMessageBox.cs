/*
 * Shows a templated message box inside a Popup and reports which button closed it. Show wraps the
 * box in an AwareControl and opens the popup. The popup's Opened handler resizes the box on
 * rotation and hides the current page's bottom app bar. OnApplyTemplate wires the template parts
 * and plays OpenedState. A click calls Hide, which plays CloseState, and that storyboard's
 * completion closes the popup. The Closed handler restores the app bar and hands the result to
 * PraseMessageBoxResult and Dismissed. Two static dictionaries, shared by every instance, track
 * per page how many boxes are open and which box hid the app bar.
 */
using System;
using System.Collections.Generic;
using Windows.Graphics.Display;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.Foundation;
using Windows.ApplicationModel.Core;
using prilalix.Resources;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    public class CustomMessageBox : ContentControl
    {
        /// <summary>
        /// Title, Caption and Message default to null, and InitText collapses the text block of any
        /// that is null or empty.
        /// </summary>
        public static DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(CustomMessageBox), null);
        public static DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(CustomMessageBox), null);
        public static DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(CustomMessageBox), null);
        /// <summary>
        /// The default button labels are read from AppResources once, when the static fields are
        /// initialized, so later changes to the resources do not alter the defaults.
        /// </summary>
        public static DependencyProperty LeftButtonContentProperty =
            DependencyProperty.Register("LeftButtonContent", typeof(object), typeof(CustomMessageBox), new PropertyMetadata(AppResources.Current["Ok"]));
        public static DependencyProperty RightButtonContentProperty =
            DependencyProperty.Register("RightButtonContent", typeof(object), typeof(CustomMessageBox), new PropertyMetadata(AppResources.Current["Cancel"]));

        /// <summary>
        /// Number of boxes currently open per page. SavePageState adds one and RestorePageState
        /// subtracts one. With two boxes on a page the count goes 1, 2, then 1 after the first
        /// closes, leaving the app bar hidden; only the close that brings it to 0 restores the app
        /// bar and removes the entry.
        /// </summary>
        private static Dictionary<Page, int> _msgBoxInPageReocrd = new Dictionary<Page, int>();

        /// <summary>
        /// The box that hid each page's bottom bar, so whichever box closes last can restore it.
        /// </summary>
        private static Dictionary<Page, CustomMessageBox> _appbarHiderInPage = new Dictionary<Page, CustomMessageBox>();

        /// <summary>
        /// Stays None unless a button click sets it before the popup closes.
        /// </summary>
        private CustomMessageBoxResult _result;
        /// <summary>
        /// Read only in OnApplyTemplate: Ok collapses the secondary button, OkCancel shows both,
        /// and any other value leaves the template's visibility as is.
        /// </summary>
        private CustomMessageBoxButton _buttonType;
        /// <summary>
        /// Page that was in the root frame when the popup opened; null if the frame's content was
        /// not a Page, in which case RestorePageState does nothing.
        /// </summary>
        private Page _currentPage = null;
        /// <summary>
        /// The app bar's Visibility binding as it was before this box collapsed it;
        /// RestorePageState re-applies its ParentBinding if the app bar no longer has a binding
        /// after being made visible.
        /// </summary>
        private BindingExpression _bindingExpression;
        private Popup _flyoutContainer;
        /// <summary>
        /// True only when this box itself collapsed a visible app bar.
        /// </summary>
        private bool _needRestoreBottomAppbar = false;


        #region Elements

        private TextBlock _titleBlock;
        private TextBlock _captionBlock;
        private TextBlock _messageBlock;
        private Button _primaryButton;
        private Button _secondaryButton;
        private Panel _rootLayout;
        private Grid _contentLayout;

        #endregion

        #region Properties

        public string Title
        {
            get { return (string) this.GetValue(TitleProperty); }
            set { this.SetValue(TitleProperty, value); }
        }

        public string Caption
        {
            get { return (string) this.GetValue(CaptionProperty); }
            set { this.SetValue(CaptionProperty, value); }
        }

        public string Message
        {
            get { return (string) this.GetValue(MessageProperty); }
            set { this.SetValue(MessageProperty, value); }
        }

        public object LeftButtonContent
        {
            get { return this.GetValue(LeftButtonContentProperty); }
            set { this.SetValue(LeftButtonContentProperty, value); }
        }

        public object RightButtonContent
        {
            get { return this.GetValue(RightButtonContentProperty); }
            set { this.SetValue(RightButtonContentProperty, value); }
        }

        /// <summary>
        /// Called with the result when the popup closes, before Dismissed is raised; only the
        /// setter is public.
        /// </summary>
        public MessageBoxButtonClick PraseMessageBoxResult { private get; set; }

        #endregion

        /// <summary>
        /// Dismissed and Opened are delegate properties, not events, so assigning with = replaces
        /// any handler set earlier.
        /// </summary>
        public EventHandler<DismissedEventArgs> Dismissed { get; set; }

        public EventHandler<EventArgs> Opened { get; set; }

        /// <summary>
        /// The template is not applied here; OnApplyTemplate runs only after Show puts the box into
        /// the popup's visual tree.
        /// </summary>
        public CustomMessageBox()
        {
            _result = CustomMessageBoxResult.None;
            _buttonType = CustomMessageBoxButton.OkCancel;
            _flyoutContainer = new Popup();

            // The default style's template must contain LayoutRoot, ContentLayout, title, message,
            // caption, primary and secondary, because OnApplyTemplate uses them without null
            // checks.
            this.DefaultStyleKey = typeof(CustomMessageBox);

            _flyoutContainer.Opened += MessageBox_Opened;
            _flyoutContainer.Closed += MessageBox_Closed;
        }

        public CustomMessageBox(CustomMessageBoxButton type)
            : this()
        {
            _buttonType = type;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _rootLayout = this.GetTemplateChild("LayoutRoot") as Panel;
            _contentLayout = this.GetTemplateChild("ContentLayout") as Grid;

            // Content starts transparent so the OpenedState animation can bring it in. If that
            // state cannot be entered, the end of this method sets the opacity to 1 instead.
            _contentLayout.Opacity = 0;

            _titleBlock = this.GetTemplateChild("title") as TextBlock;
            _messageBlock = this.GetTemplateChild("message") as TextBlock;
            _captionBlock = this.GetTemplateChild("caption") as TextBlock;

            _primaryButton = this.GetTemplateChild("primary") as Button;
            _secondaryButton = this.GetTemplateChild("secondary") as Button;

            if (_buttonType == CustomMessageBoxButton.Ok)
            {
                _secondaryButton.Visibility = Visibility.Collapsed;
            }

            if (_buttonType == CustomMessageBoxButton.OkCancel)
            {
                _primaryButton.Visibility = Visibility.Visible;
                _secondaryButton.Visibility = Visibility.Visible;
            }

            InitText();

            _primaryButton.Click += OnButtonClick;
            _secondaryButton.Click += OnButtonClick;

            _primaryButton.Focus(FocusState.Programmatic);

            SetSize();

            // The CloseState storyboard's completion is what closes the popup, so Hide can let the
            // closing animation finish before the box disappears.
            var groups = VisualStateManager.GetVisualStateGroups(_rootLayout);
            foreach (VisualStateGroup group in groups)
            {
                foreach (VisualState state in group.States)
                {
                    if (state.Name == "CloseState")
                    {
                        state.Storyboard.Completed += OnClosedStoryboardCompleted;
                    }
                }
            }

            // GoToState returns false when the template has no OpenedState.
            bool isGoOpenStateSucceed = VisualStateManager.GoToState(this, "OpenedState", true);
            if (!isGoOpenStateSucceed)
            {
                _contentLayout.Opacity = 1;
            }
        }

        private void OnClosedStoryboardCompleted(object sender, object e)
        {
            _flyoutContainer.IsOpen = false;
        }

        /// <summary>
        /// The orientation subscription lasts only while the popup is open; the Closed handler
        /// removes it.
        /// </summary>
        private void MessageBox_Opened(object sender, object e)
        {
            var displayInfo = DisplayInformation.GetForCurrentView();
            displayInfo.OrientationChanged += displayInfo_OrientationChanged;

            SavePageState();

            if (Opened != null)
            {
                Opened(this, new EventArgs());
            }
        }

        /// <summary>
        /// Unhooks in the opposite order to setup, restores the page, then reports _result, which
        /// is None if no button was clicked.
        /// </summary>
        private void MessageBox_Closed(object sender, object e)
        {
            var displayInfo = DisplayInformation.GetForCurrentView();
            displayInfo.OrientationChanged -= displayInfo_OrientationChanged;
            _primaryButton.Click -= OnButtonClick;
            _secondaryButton.Click -= OnButtonClick;

            RestorePageState();

            if (this.PraseMessageBoxResult != null)
            {
                PraseMessageBoxResult(_result);
            }

            if (Dismissed != null)
            {
                Dismissed(this, new DismissedEventArgs(_result));
            }
        }


        /// <summary>
        /// Reads the root Frame from the window without a null check; Show only opens the popup
        /// when that Frame exists.
        /// </summary>
        private void SavePageState()
        {
            Frame rootFrame = Window.Current.Content as Frame;
            _currentPage = rootFrame.Content as Page;
            if (null != _currentPage)
            {
                if (_msgBoxInPageReocrd.ContainsKey(_currentPage))
                {
                    _msgBoxInPageReocrd[_currentPage] = _msgBoxInPageReocrd[_currentPage] + 1;
                }
                else
                {
                    _msgBoxInPageReocrd.Add(_currentPage, 1);
                }

                // Only a visible app bar is collapsed. A second box opened on the same page finds
                // it already collapsed, keeps _needRestoreBottomAppbar false, and leaves the first
                // box recorded as the hider.
                if (null != _currentPage.BottomAppBar
                    && _currentPage.BottomAppBar.Visibility == Visibility.Visible)
                {
                    _needRestoreBottomAppbar = true;
                    _bindingExpression = _currentPage.BottomAppBar.GetBindingExpression(UIElement.VisibilityProperty);
                    _currentPage.BottomAppBar.Visibility = Visibility.Collapsed;
                    _currentPage.BottomAppBar.Tag = "setted"; //add a flag
                    // Recorded so that whichever box closes last can restore the app bar using
                    // this box's saved flag and binding.
                    _appbarHiderInPage[_currentPage] = this;

                }
            }
            
        }

        /// <summary>
        /// Acts only if the frame still shows the page captured at open; after navigation to
        /// another page, the captured page's count is left unchanged.
        /// </summary>
        private void RestorePageState()
        {
            Frame rootFrame = Window.Current.Content as Frame;
            Page page = rootFrame.Content as Page;
            if (_currentPage != null)
            {
                if (page == _currentPage && _msgBoxInPageReocrd.ContainsKey(page))
                {
                    _msgBoxInPageReocrd[page] = _msgBoxInPageReocrd[page] - 1;

                    if (_msgBoxInPageReocrd[page] == 0)
                    {
                        _msgBoxInPageReocrd.Remove(page);
                        // Falls back to this box when no hider is recorded; the app bar is then
                        // restored only if this box's own flag is set.
                        CustomMessageBox hider = _appbarHiderInPage.ContainsKey(page) ? _appbarHiderInPage[page] : this;
                        _appbarHiderInPage.Remove(page);
                        if (null != page.BottomAppBar && hider._needRestoreBottomAppbar)
                        {
                            page.BottomAppBar.Visibility = Visibility.Visible;

                            var bindingExpress = page.BottomAppBar.GetBindingExpression(UIElement.VisibilityProperty);
                            // Re-binds only when making the app bar visible has left it with no
                            // binding, so an existing binding is not replaced.
                            if (hider._bindingExpression != null && bindingExpress == null)
                            {
                                page.BottomAppBar.SetBinding(UIElement.VisibilityProperty, hider._bindingExpression.ParentBinding);
                            }                       
                        }
                    }  
                }
            }
        }

        /// <summary>
        /// Collapses each empty text block so it leaves no blank gap. Runs only from
        /// OnApplyTemplate, so text changed after the template is applied does not update
        /// visibility.
        /// </summary>
        private void InitText()
        {
            if (String.IsNullOrEmpty(Caption))
            {
                _captionBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                _captionBlock.Visibility = Visibility.Visible;
            }

            if (String.IsNullOrEmpty(Title))
            {
                _titleBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                _titleBlock.Visibility = Visibility.Visible;
            }

            // message
            if (String.IsNullOrEmpty(Message))
            {
                _messageBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                _messageBlock.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Starts the close, then records which button was pressed; the Closed handler reports the
        /// result.
        /// </summary>
        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            Hide();
            if (sender == _primaryButton)
            {
                _result = CustomMessageBoxResult.LeftButton;
            }

            if (sender == _secondaryButton)
            {
                _result = CustomMessageBoxResult.RightButton;
            }
        }

        /// <summary>
        /// Does nothing when the window content is not a Frame. Otherwise the box goes inside an
        /// AwareControl as the popup's child, and opening the popup raises Opened.
        /// </summary>
        public void Show()
        {
            Frame rootFrame = Window.Current.Content as Frame;
            if (rootFrame != null)
            {
                _flyoutContainer.Tag = this;

                AwareControl control = new AwareControl();
                control.Content = this;

                _flyoutContainer.Child = control;
                _flyoutContainer.IsOpen = true;

            }
            
        }

        /// <summary>
        /// The text must be set before showing, because InitText reads it when the template is
        /// applied.
        /// </summary>
        public void Show(string title, string caption, string message)
        {
            Title = title;
            Caption = caption;
            Message = message;

            Show();
        }

        /// <summary>
        /// Closes through the CloseState animation when the template has that state; otherwise
        /// closes the popup at once.
        /// </summary>
        public void Hide()
        {
            bool isGoCloseStateSucceed = VisualStateManager.GoToState(this, "CloseState", true);
            if (!isGoCloseStateSucceed)
            {
                _flyoutContainer.IsOpen = false;
            }
        }

        #region Size

        /// <summary>
        /// Sizes the box to the whole window, expressed in a coordinate space scaled by
        /// GetTransformedRect.
        /// </summary>
        private void SetSize()
        {
            var size = GetTransformedRect();
            this.Width = size.Width;
            this.Height = size.Height;
        }

        /// <summary>
        /// 再处理横竖版下窗口大小
        /// </summary>
        /// <returns>新窗口大小</returns>
        private static Rect GetTransformedRect()
        {
            // Scales the window so its short side becomes 480. Portrait 400x800: factor 480/400 =
            // 1.2, giving 480x960. Landscape 800x400: factor 480/400 = 1.2, giving 960x480.
            var appOrientation = DisplayInformation.GetForCurrentView().CurrentOrientation;
            var islandscape = IsLandscape(appOrientation);

            var screenSize = new Size(CoreApplication.MainView.CoreWindow.Bounds.Width,
                CoreApplication.MainView.CoreWindow.Bounds.Height);
            var gescale = islandscape
                ? (480d / screenSize.Height)
                : (480d / screenSize.Width);
            screenSize = screenSize.Scale(gescale);
            return new Rect(0, 0, screenSize.Width, screenSize.Height);
        }

        /// <summary>
        /// Only the two landscape values count as landscape; every other orientation value is
        /// treated as portrait.
        /// </summary>
        private static bool IsLandscape(DisplayOrientations orientation)
        {
            return orientation == DisplayOrientations.Landscape
                   || orientation == DisplayOrientations.LandscapeFlipped;
        }

        /// <summary>
        /// Keeps the box fitted to the window when the device rotates while the box is open.
        /// </summary>
        private void displayInfo_OrientationChanged(DisplayInformation sender, object args)
        {
            SetSize();
        }

        #endregion
    }
}
