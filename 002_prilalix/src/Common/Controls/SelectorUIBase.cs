/*
 * Shows a control full-window in a Popup, either the control itself (for subclasses) or its
 * ChildElement wrapped in an AwareControl, and hides the page's top and bottom app bars while it
 * is open. A static stack shared by all instances records the open selectors. The first Show
 * attaches orientation and page-unload handlers, and the close that leaves the stack empty
 * restores the bars and detaches them. Closing plays a pop-out animation and sets IsOpen to false
 * only when it completes, so Popup.Closed, where the stack and bars are handled, runs after
 * ClosePopup returns. Orientation changes resize every stacked selector to the window bounds.
 */
using System.Collections.Generic;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.Graphics.Display;
using Windows.Foundation;
using Windows.ApplicationModel.Core;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.Common.Controls
{
    public class SelectorUIBase : ContentControl
    {
        private Windows.UI.Xaml.Controls.Primitives.Popup _popup;
        private Frame _frame;
        private Page _page;
        /// <summary>
        /// True when Show hid a visible BottomAppBar, so the close can show it again.
        /// </summary>
        private bool _hasApplicationBar;
        /// <summary>
        /// True when Show hid a visible TopAppBar.
        /// </summary>
        private bool _hasSystemTray;
        private Grid _container;
        /// <summary>
        /// Shared by every instance; the top entry is the most recently shown selector.
        /// </summary>
        private static Stack<SelectorUIBase> _selectorsStack = new Stack<SelectorUIBase>();

        /// <summary>
        /// Written by ClosePopup and read in the Closed handler, which runs after the close
        /// animation.
        /// </summary>
        private bool _restoreOriginalValues = true;

        public UIElement ChildElement { get; set; }

        /// <summary>
        /// Becomes the popup's Tag; when it is null, the selector itself is used.
        /// </summary>
        public object SearchTag { get; set; }       

        public void Show()
        {
            // A second Show while the popup is open is ignored, so the selector is pushed at most
            // once per opening.
            if (_popup != null && _popup.IsOpen)
            {
                return;
            }

            // Requires the window content to be a Frame that shows a Page.
            _frame = Window.Current.Content as Frame;
            _page = _frame.Content as Page;

            // 隐藏StatusTray
            if (_page.TopAppBar != null)
            {
                _hasSystemTray = _page.TopAppBar.Visibility == Visibility.Visible;
            }
            else
            {
                _hasSystemTray = false;
            }

            // Only a bar that was visible is collapsed, so restoring later cannot reveal a bar
            // that was hidden before.
            if (_hasSystemTray) _page.TopAppBar.Visibility = Visibility.Collapsed;

            // 隐藏底部的AppBar
            if (_page.BottomAppBar != null)
            {
                if(_page.BottomAppBar.Visibility == Visibility.Visible)
                {
                    _hasApplicationBar = true;
                    _page.BottomAppBar.Visibility = Visibility.Collapsed;
                }
                else
                {
                    _hasApplicationBar = false;
                }
            }
            else
            {
                _hasApplicationBar = false;
            }
            
            CreateInnerContent();
            // Light dismiss is off, so only ClosePopup or the close helpers end the popup.
            _popup = new Windows.UI.Xaml.Controls.Primitives.Popup {Tag = SearchTag ?? this,IsLightDismissEnabled = false, Child = _container};
            _popup.Opened += _popup_Opened;
            _popup.Closed += _popup_Closed;
            // Sized before opening so the container covers the whole window on first display.
            SetSize();
            _popup.IsOpen = true;
                       
            // The hooks are attached only when this is the first open selector; later selectors
            // rely on them.
            if (_selectorsStack.Count == 0)
            {
                DisplayInformation displayInfo = DisplayInformation.GetForCurrentView();
                displayInfo.OrientationChanged += displayInfo_OrientationChanged;
                if (_page != null)
                {
                    _page.Unloaded += OnPageUnLoaded;
                }
            }

            _selectorsStack.Push(this);
        }

        private void _popup_Closed(object sender, object e)
        {
            // Pops only if this selector is on top; after CloseAllPopup has emptied the stack,
            // nothing is popped.
            if (_selectorsStack.Count > 0 && this == _selectorsStack.Peek())
                _selectorsStack.Pop();

            // While other selectors remain open, the bars stay hidden and the hooks stay attached.
            if (_selectorsStack.Count > 0) return;

            // Uses the flag from the last ClosePopup call, so ClosePopup(false) leaves the app
            // bars collapsed.
            if (_restoreOriginalValues)
            {
                if (_hasSystemTray)
                {
                    _page.TopAppBar.Visibility = Visibility.Visible;
                    _hasSystemTray = false;
                }

                if (_hasApplicationBar)
                {
                    _hasApplicationBar = false;
                    if (_page.BottomAppBar != null)
                        _page.BottomAppBar.Visibility = Visibility.Visible;
                }

            }

            DisplayInformation displayInfo = DisplayInformation.GetForCurrentView();
            displayInfo.OrientationChanged -= displayInfo_OrientationChanged;
            if (_page != null)
            {
                _page.Unloaded -= OnPageUnLoaded;
                _page = null;
            }
            _frame = null;
        }

        private void _popup_Opened(object sender, object e)
        {
            // Plays the pop-in theme animation on the container once it is shown.
            Storyboard storyboard = new Storyboard();
            storyboard.Children.Add(new PopInThemeAnimation());
            Storyboard.SetTarget(storyboard, _container);
            storyboard.Begin();
        }

        private void CreateInnerContent()
        {
            if (_container != null)
            {
                // Clearing the old wrapper's Content frees ChildElement for the new wrapper, since
                // a XAML element can have only one parent.
                foreach (UIElement child in _container.Children)
                {
                    AwareControl oldWrapper = child as AwareControl;
                    if (oldWrapper != null) oldWrapper.Content = null;
                }
                _container.Children.Clear();
            }
            _container = new Grid();

            if (ChildElement == null)
            {
                // Without ChildElement the control shows itself, but only for a subclass; a plain
                // SelectorUIBase gets an empty grid.
                if (GetType().GetTypeInfo().IsSubclassOf(typeof (SelectorUIBase)))
                {
                    _container.Children.Add(this);
                }
            }
            else
            {
                AwareControl wrapperControl = new AwareControl {Content = ChildElement};
                _container.Children.Add(wrapperControl);
            }
        }

        public virtual UIElement CreateOverlay()
        {
            return this;
        }

        public void ClosePopup(bool restoreOriginalValues)
        {
            if (_popup != null)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.Children.Add(new PopOutThemeAnimation());
                Storyboard.SetTarget(storyboard, _container);
                storyboard.Begin();
                // The popup closes only when the animation completes, which then raises
                // _popup_Closed; the handler is attached after Begin.
                storyboard.Completed += (s, e) =>
                {
                    if (_popup != null)
                    {
                        _popup.IsOpen = false;
                        _popup = null;
                    }
                };
            }
            // Set even when there is no popup; the Closed handler reads it later.
            _restoreOriginalValues = restoreOriginalValues;
        }

        public void CloseAllPopup(bool restoreOriginalValues)
        {
            // Each selector is popped right after its close starts, so by the time its Closed
            // event runs, the stack no longer holds it.
            while (_selectorsStack.Count > 0)
            {
                _selectorsStack.Peek().ClosePopup(restoreOriginalValues);

                _selectorsStack.Pop();
            }
        }

        public void Close()
        {
            // Closes every open selector, not only this one, and restores the app bars.
            CloseAllPopup(true);
        }

        private void SetSize()
        {
            Rect bounds = GetTransformedRect();
            if (_container != null)
            {
                // The size comes from the main view's window bounds; for example, a 1366 by 768
                // window gives a 1366 by 768 container.
                _container.Width = bounds.Width;
                _container.Height = bounds.Height;
            }
        }

        private static DisplayOrientations GetPageOrientation()
        {
            return DisplayInformation.GetForCurrentView().CurrentOrientation;
        }


        /// <summary>
        /// The window bounds already reflect the current orientation, so they are used as they
        /// are.
        /// </summary>
        private static Rect GetTransformedRect()
        {
            double bw = double.NaN, bh = double.NaN;
            bw = CoreApplication.MainView.CoreWindow.Bounds.Width;
            bh = CoreApplication.MainView.CoreWindow.Bounds.Height;

            // The rectangle sits at origin 0,0 and takes the CoreWindow's width and height.
            return new Rect()
            {
                X = 0,
                Y = 0,
                Width = bw,
                Height = bh
            };
        }

        private static bool IsLandscape(DisplayOrientations orientation)
        {
            // True only for Landscape and LandscapeFlipped; the portrait values give false.
            return orientation == DisplayOrientations.Landscape || orientation == DisplayOrientations.LandscapeFlipped;
        }

        private void OnPageUnLoaded(object sender, RoutedEventArgs e)
        {
            // Unloading the page closes every selector, with the app bars restored.
            CloseAllPopup(true);
        }

        private void displayInfo_OrientationChanged(DisplayInformation sender, object args)
        {
            // Resizes this selector and each one on the stack to the new window bounds.
            SetSize();
            foreach (SelectorUIBase selector in _selectorsStack)
                selector.SetSize();
        }

        private void OnCloseCompleted(object s, object e)
        {
            // Closes and drops the popup if one is held; with none, it does nothing.
            if (_popup!=null)
            {
                _popup.IsOpen = false;
                _popup = null;
            }
        }
    }
}
