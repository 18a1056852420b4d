namespace prilalix.Common.Controls
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Threading.Tasks;
    using Windows.ApplicationModel.Core;
    using Windows.Foundation;
    using Windows.Graphics.Display;
    using Windows.Phone.UI.Input;
    using Windows.System;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;

    /// <summary>
    /// Base class for user controls that want to be shown as a popup like a <see cref="ContentDialog"/> or <see cref="MenuFlyout"/>
    /// </summary>
    [SuppressMessage("ReSharper", "ReturnValueOfPureMethodIsNotUsed", Justification = "ReSharper false positive.")]
    [SuppressMessage("ReSharper", "RedundantOverridenMember", Justification = "Overrides used in intellisense for API clarity.")]
    public class PopupUIBase : ContentControl
    {
        #region Private Fields

        /// <summary>
        /// The _popup
        /// </summary>
        private Popup _popup;

        /// <summary>
        /// The _frame
        /// </summary>
        private Frame _frame;

        /// <summary>
        /// The _page
        /// </summary>
        private Page _page;

        /// <summary>
        /// The _has top application bar
        /// </summary>
        private bool _hasTopAppBar;

        /// <summary>
        /// Whether to restore the original values of app bars.
        /// </summary>
        private bool _restoreOriginalValues = true;

        /// <summary>
        /// The _container
        /// </summary>
        private Grid _container;

        #endregion Private Fields

        #region Internal and Private Properties
        /// <summary>
        /// The _popup stack.
        /// </summary>
        private static readonly System.Collections.Generic.Stack<PopupUIBase> _popupStack = new System.Collections.Generic.Stack<PopupUIBase>();

        #endregion Internal and Private Properties

        #region Public Fields

        /// <summary>
        /// Gets or sets the child element.
        /// </summary>
        /// <value>
        /// The child element.
        /// </value>
        public UIElement ChildElement { get; set; }

        /// <summary>
        /// Gets or sets the search tag.
        /// </summary>
        /// <value>
        /// The search tag.
        /// </value>
        public object SearchTag { get; set; }

        /// <summary>
        /// Occurs when the back button is pressed
        /// </summary>
        public event EventHandler<CancelEventArgs> BackPressed;

        /// <summary>
        /// The bottom bar
        /// </summary>
        private AppBar _restoredBottomBar;

        /// <summary>
        /// The hidden command bar
        /// </summary>
        private static readonly CommandBar HiddenCommandBar = new CommandBar { Visibility = Visibility.Collapsed };

        /// <summary>
        /// Gets or sets the bottom bar.
        /// </summary>
        /// <value>
        /// The bottom bar.
        /// </value>
        public AppBar BottomBar { get; set; }

        #endregion Public Fields

        #region Constructors
        #endregion Constructors

        #region Private Methods
        /// <summary>
        /// Handles the Closed event of the _popup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Object"/> instance containing the event data.</param>
        private void _popup_Closed(object sender, object e)
        {
            // Remove this popup from the stack.
            if (_popupStack.Count > 0 && this == _popupStack.Peek())
                _popupStack.Pop();
            else if (_popupStack.Contains(this))
            {
                var remaining = _popupStack.ToArray();
                _popupStack.Clear();
                for (int i = remaining.Length - 1; i >= 0; i--)
                    if (remaining[i] != this)
                        _popupStack.Push(remaining[i]);
            }

            // If there are more popups on the stack then don't do anything.
            if (_popupStack.Count > 0)
                return;

            // No more popups in the stack.  Restore the original values.
            if (this._restoreOriginalValues)
            {
                // Restoration runs only once the last popup on the shared stack has closed, so a
                // nested popup never brings the page's bars back while an outer popup is still
                // showing.
                if (this._hasTopAppBar)
                {
                    this._page.TopAppBar.Visibility = Visibility.Visible;
                    this._hasTopAppBar = false;
                }
                // This puts back whatever bar the page had before Show, including null. Show had
                // swapped it for BottomBar or the collapsed placeholder.
                this._page.BottomAppBar = this._restoredBottomBar;
                this._restoredBottomBar = null;
            }

            // Show subscribes these handlers only when the stack was empty, and this point is
            // reached only when the stack is empty again, so each subscription is matched by
            // exactly one removal.
            var displayInfo = DisplayInformation.GetForCurrentView();
            displayInfo.OrientationChanged -= displayInfo_OrientationChanged;
            if (this._page != null)
            {
                this._page.Unloaded -= OnPageUnLoaded;
                this._page = null;
            }
            // Clearing the page and frame lets a later Show read them fresh from the current
            // window, so it never reuses a page that has navigated away.
            this._frame = null;
        }

        /// <summary>
        /// Handles the Opened event of the _popup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Object"/> instance containing the event data.</param>
        private void _popup_Opened(object sender, object e)
        {
            // Begin the pop in animation
            var sb = new Storyboard();
            sb.Children.Add(new PopInThemeAnimation());
            // The animation targets the inner grid rather than the popup, because the popup itself
            // cannot be animated; the grid is the visible surface.
            Storyboard.SetTarget(sb, this._container);
            sb.Begin();
        }

        /// <summary>
        /// Handles the BackPressed event of the HardwareButtons control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BackPressedEventArgs" /> instance containing the event data.</param>
        public async Task HardwareButtons_BackPressed(object sender, BackPressedEventArgs e)
        {
            // Another handler has already consumed this back press, so the popup leaves it alone.
            if (e.Handled)
                return;

            // Fire the event to allow the control to be closed
            var browserArgs = new CancelEventArgs(e.Handled);
            this.OnBackPressed(browserArgs);

            // Set the Handled valued, use the opposite of the Cancel result
            if (browserArgs.Cancel)
            {
                // A subscriber cancelled the close, but the press is still marked handled so the
                // page underneath does not also navigate back.
                e.Handled = true;
                return;
            }
            
            // Handled is set before the await, because once the method yields the platform has
            // already read the flag.
            e.Handled = true;
            // This closes every popup on the stack, not only this one.
            await this.CloseAsync();
        }

        /// <summary>
        /// Called when [back pressed].
        /// </summary>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void OnBackPressed(CancelEventArgs e)
        {
            // The delegate is copied to a local first, so an unsubscribe on another thread between
            // the check and the call cannot cause a null invoke.
            EventHandler<CancelEventArgs> handler = this.BackPressed;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Creates the content of the inner.
        /// </summary>
        private void CreateInnerContent()
        {
            // Create the container that will hold our content
            if (this._container != null)
                this._container.Children.Clear();
            this._container = new Grid { };

            // Check whether no child entities are added within the container
            // If yes : then user want to set application container as an parent entity of our popup entity 
            if (this.ChildElement == null)
            {
                // For this the class type must be from PopUpUIBase class 
                var isValid = this.GetType().GetTypeInfo().IsSubclassOf(typeof(PopupUIBase));

                // if found valid then set PopUpup entity within the child 
                if (isValid)
                    this._container.Children.Add(this);
            }
            else
            {
                // User has defined custom child entities so add within our entity
                this._container.Children.Add(this.ChildElement);
            }
        }

        /// <summary>
        /// Creates the overlay.
        /// </summary>
        /// <returns></returns>
        public virtual UIElement CreateOverlay()
        {
            return this;
        }

        #endregion Private Methods

        #region Public Methods


        /// <summary>
        /// Sets up this popup instance to be closed.  The popup is not closed if it has already been closed.
        /// </summary>
        /// <param name="restoreOriginalValues">Whether to restore the original values.</param>
        public void ClosePopup(bool restoreOriginalValues)
        {
            // Clean up the popup
            if (this._popup != null)
            {
                // Begin the pop out animation
                var sb = new Storyboard();
                sb.Children.Add(new PopOutThemeAnimation());
                Storyboard.SetTarget(sb, this._container);
                sb.Begin();

                // The popup closes only when the pop-out animation finishes. Until then the popup
                // is still open and _popup is still set, so Show's "already open" check still
                // returns early.
                sb.Completed += (s, e) =>
                {
                    // A repeated ClosePopup call adds a second Completed handler, so the null
                    // check keeps the second handler harmless.
                    if (this._popup != null)
                    {
                        this._popup.IsOpen = false;
                    }
                    this._popup = null;
                };
            }

            // This flag is read later by _popup_Closed, so the most recent call decides whether
            // the bars are restored.
            this._restoreOriginalValues = restoreOriginalValues;
        }


        /// <summary>
        /// Closes all popups in the stack.
        /// </summary>
        /// <returns></returns>
        public async Task CloseAllPopup(bool restoreOriginalValues)
        {
            // Close all popups in the stack
            while (_popupStack.Count > 0)
            {
                // Get and close the next popup.  This will change the _popupStack.Count
                var popup = _popupStack.Peek();
                // The item is popped before closing, so when _popup_Closed runs, its Peek no
                // longer matches this popup and it does not pop a second entry.
                _popupStack.Pop();
                popup.ClosePopup(restoreOriginalValues);
                // Each popup's close is awaited before the next is popped, so the stack shrinks
                // one entry per loop pass.
                await popup.WaitForClosedAsync();
            }
        }

        /// <summary>
        /// Sets up this popup instance to be closed.  The popup is not closed if it has already been closed.
        /// </summary>
        public async Task CloseAsync()
        {
            // The argument true means the app bars are restored once the stack empties.
            await this.CloseAllPopup(true);
        }

        /// <summary>
        /// Wait for the popup to close, then return the DialogResult
        /// </summary>
        /// <returns>DialogResult of the popup</returns>
        public async Task<object> WaitForClosedAsync()
        {
            // This must be called before the Completed handler in ClosePopup clears _popup;
            // otherwise _popup is null here.
            return await this._popup.WaitForClosedAsync();
        }
        /// <summary>
        /// Sets the size of the popup.
        /// </summary>
        private void SetSize()
        {
            // The size comes from the window and orientation alone, so it is valid even before the
            // container exists.
            Rect rect = GetTransformedRect();

            if (this._container != null)
            {
                // Make it go the full width/height of the smallest dimension
                this._container.Width = rect.Width;
                // When Show runs, the container has already been built by CreateInnerContent. On
                // orientation changes after a close, the container may be stale but is still
                // non-null.
                this._container.Height = rect.Height;
            }
        }

        /// <summary>
        /// Gets the page orientation.
        /// </summary>
        /// <returns></returns>
        private static DisplayOrientations GetPageOrientation()
        {
            // This reads the current view, so it must be called on a UI thread that has a view.
            return DisplayInformation.GetForCurrentView().CurrentOrientation;
        }

        /// <summary>
        /// Gets the transformed rect.
        /// </summary>
        /// <returns></returns>
        public static Rect GetTransformedRect()
        {
            // Whether to treat the width as being the height.
            // This may not always be a landscape.
            bool swapWidthAndHeight = IsLandscape(GetPageOrientation());

            // Get the overall size of the app
            Size appSize = new Size(
                CoreApplication.MainView.CoreWindow.Bounds.Width, 
                CoreApplication.MainView.CoreWindow.Bounds.Height);

            // This is the proper value
            var scaleToMatchWidthCoreConstant = 480d;
            // The size is scaled so that the portrait-width side becomes 480 units. For example, a
            // 400×800 window in portrait gives a scale of 480/400 = 1.2, producing 480×960. In
            // landscape the window height is used as the divisor instead, so the short side is
            // still mapped to 480.
            double scale = swapWidthAndHeight ? scaleToMatchWidthCoreConstant / appSize.Height : scaleToMatchWidthCoreConstant / appSize.Width;

            // Transform the size
            Size transformedSize = SizeHelpers.Scale(appSize, scale);

            // Get the rect of a full size control
            Rect singleControlRect = new Rect(0, 0, transformedSize.Width, transformedSize.Height);
            return singleControlRect;
        }

        /// <summary>
        /// Determines whether the specified orientation is landscape.
        /// </summary>
        /// <param name="orientation">The orientation.</param>
        /// <returns>
        ///   <c>true</c> if the specified orientation is landscape; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsLandscape(DisplayOrientations orientation)
        {
            // Portrait and PortraitFlipped both fall through to false, as does None, which is
            // treated as portrait.
            return (orientation == DisplayOrientations.Landscape || orientation == DisplayOrientations.LandscapeFlipped);
        }

        /// <summary>
        /// Handles the Unloaded event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private async void OnPageUnLoaded(object sender, RoutedEventArgs e)
        {
            // Close all the popups in the stack
            await CloseAllPopup(true);
        }

        /// <summary>
        /// Displays the orientation changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="Object"/> instance containing the event data.</param>
        private void displayInfo_OrientationChanged(DisplayInformation sender, object args)
        {
            // Re-set the size in case we were closed
            this.SetSize();
            foreach (var popup in _popupStack)
                popup.SetSize();
        }

        #endregion Public Methods

        /// <summary>Shows the popup.</summary>
        public void Show()
        {
            // Already opened, then do nothing
            if (this._popup != null && this._popup.IsOpen)
                return;

            // Set popup parent as an Frame 
            this._frame = Window.Current.Content as Frame;

            // Get frame current application page 
            this._page = this._frame.Content as Page;

            // Hides the top application bar.
            if (_page.TopAppBar == null)
            {
                // With no top bar there is nothing to hide, and later nothing to restore.
                _hasTopAppBar = false;
            }
            else
            {
                // Only a bar that is currently visible is recorded, so a bar the page had already
                // hidden is not made visible on close.
                _hasTopAppBar = _page.TopAppBar.Visibility == Visibility.Visible;
            }
            if (_hasTopAppBar)
                _page.TopAppBar.Visibility = Visibility.Collapsed;

            // Hide the bottom application bar.
            _restoredBottomBar = this._page.BottomAppBar;
            // A collapsed placeholder bar is assigned instead of null, which hides the page's bar
            // without leaving the slot empty. One static instance is shared by all popups.
            _page.BottomAppBar = this.BottomBar ?? HiddenCommandBar;


            // Create control internal container and set child entities
            // this.ChildElement represents child entities
            this.CreateInnerContent();

            // Wrap the shell in an AwareControl.
            var aw = new AwareControl();
            // The container is built first so that SetSize below, and the Opened animation, have a
            // target.
            aw.Content = _container;

            // Set Popup content and configuration
            this._popup = new Popup { };

            // Set Popup element tag name 
            this._popup.Tag = SearchTag ?? this;

            // Light dismiss is turned off so that only the back button or an explicit close
            // removes the popup.
            this._popup.IsLightDismissEnabled = false;

            // Set our overlay entity as an Popup child
            this._popup.Child = aw;

            // A new Popup is created on each Show, so these handlers never stack on the same
            // instance.
            _popup.Opened += _popup_Opened;
            _popup.Closed += _popup_Closed;

            // Set Popup size
            this.SetSize();

            // Make the popup visible
            this._popup.IsOpen = true;

            // If there were no popups displayed, then subscribe to the orientation changed event.
            if (_popupStack.Count == 0)
            {
                // The orientation and page-unload handlers are attached only by the first popup on
                // the stack. Nested popups rely on those handlers, which are bound to that first
                // instance.
                var displayInfo = DisplayInformation.GetForCurrentView();
                displayInfo.OrientationChanged += displayInfo_OrientationChanged;
                if (this._page != null)
                {
                    // If the page unloads, every popup is closed, so none outlives its page.
                    this._page.Unloaded += OnPageUnLoaded;
                }
            }

            // Add this popup to the stack
            _popupStack.Push(this);
        }
    }
}
