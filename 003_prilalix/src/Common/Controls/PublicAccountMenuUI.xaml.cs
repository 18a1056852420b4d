/*
 * Shows a row of account menu items and handles taps on them. A tap on an item without sub-menus
 * runs its command: a "view" item with a URL opens the web viewer, and a "click" item is sent
 * through the provider with a toast. A tap on an item with sub-menus opens a popup above it, or
 * closes it if that item's popup is already open. The popup is placed only once its content
 * reports a size. The MenuPanelVisibility property drives Show and Hide, and the selected item's
 * SubMenuOpened flag follows the popup state through SetIndicatorState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;

using nbiz.provider;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Input;
using Windows.ApplicationModel.DataTransfer;
using prilalix.Data;
using prilalix.Common;

namespace prilalix.Common.Controls
{
    public partial class PublicAccountMenuUI : UserControl
    {
        /// <summary>
        /// Gap in pixels between the bottom of the sub-menu popup and the top of the menu row.
        /// </summary>
        private const int SubMenuWndVerticalOffset = 4;
        /// <summary>
        /// Value given to RootScaleTransform.Y when the panel is hidden; Show resets it to 0.
        /// </summary>
        private const int MenuPanelVerticalOffset = 80;
        private const int DesiredSubMenuWndWidth = 80;

        /// <summary>
        /// Index in MenuItems of the item whose sub-menu was last shown, or -1 before any such tap;
        /// only items with sub-menus change it.
        /// </summary>
        private int _selectedMenuIndex = -1;
        private int _lastSelectedIndex = -1;
        private bool _subMenuOpened;
        private bool _menuPanelVisible;

        public List<PublicAccountMenuData> MenuItems
        {
            get { return this.GetValue(MenuItemsProperty) as List<PublicAccountMenuData>; }
            set { this.SetValue(MenuItemsProperty, value); }
        }

        public string OwnerAccountID
        {
            get { return this.GetValue(OwnerAccountIDProperty) as string; }
            set { this.SetValue(OwnerAccountIDProperty, value); }
        }

        public event EventHandler InputPanelChanged;
       
        public static readonly DependencyProperty MenuItemsProperty = DependencyProperty.Register("MenuItems", typeof(List<PublicAccountMenuData>), typeof(PublicAccountMenuUI), null);

        public static readonly DependencyProperty OwnerAccountIDProperty = DependencyProperty.Register("OwnerAccountID", typeof(string), typeof(PublicAccountMenuUI), null);

        public PublicAccountMenuData SelectedMenuItem
        {
            get { return this.GetValue(SelectedMenuItemProperty) as PublicAccountMenuData; }
            set { this.SetValue(SelectedMenuItemProperty, value); }
        }
        public static readonly DependencyProperty SelectedMenuItemProperty = DependencyProperty.Register("SelectedMenuItem", typeof(PublicAccountMenuData), typeof(PublicAccountMenuUI), null);

        public Visibility MenuPanelVisibility
        {
            get { return (Visibility)this.GetValue(MenuPanelVisibilityProperty); }
            set
            {
                this.SetValue(MenuPanelVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Defaults to Collapsed, so the panel starts hidden until a binding or caller sets
        /// Visible.
        /// </summary>
        public static readonly DependencyProperty MenuPanelVisibilityProperty = DependencyProperty.Register("MenuPanelVisibility", typeof(Visibility), typeof(PublicAccountMenuUI), new PropertyMetadata(Visibility.Collapsed, OnMenuPanelVisibilityChanged));

        private static void OnMenuPanelVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = d as PublicAccountMenuUI;
            // Visible calls Show; any other value, including Hidden, calls Hide.
            if (e.NewValue != e.OldValue)
            {
                Visibility value = (Visibility)e.NewValue;
                if (value == Visibility.Visible)
                    o.Show();
                else
                    o.Hide();
            }
        }

        public PublicAccountMenuUI()
        {
            this.InitializeComponent();

            this.ShowMenuPanelAnimation.Completed += OnShowMenuAnimationCompleted;
        }

        public ICommand OnMenuItemTapped
        {
            get
            {
                return new DelegateCommand<PublicAccountMenuData>(data =>
               {
                   // The indicator on the previously selected item is cleared before the tap is
                   // handled, whichever branch runs.
                   SetIndicatorState(false);
                   if (data.SubMenus == null)
                   {
                       PraseMenuCommand(data);
                   }
                   else
                   {
                       // The old index is kept so a second tap on the same item can be told apart
                       // from a tap on another item.
                       _lastSelectedIndex = _selectedMenuIndex;
                       _selectedMenuIndex = MenuItems.IndexOf(data);
                       this.SelectedMenuItem = data;
                       // A repeat tap on the same item with its popup open closes it. A tap on
                       // another item swaps in the new sub-menu without closing first.
                       if (_lastSelectedIndex == _selectedMenuIndex && _subMenuOpened)
                       {
                           this.CloseSubMenuWnd();
                       }
                       else
                       {
                           this.ShowSubMenuWnd(data.SubMenus);
                       }
                   }
               });
            }
        }

        private void PraseMenuCommand(PublicAccountMenuData data)
        {
            // Any open sub-menu is closed first, even if the item turns out to have no usable
            // type.
            if (_subMenuOpened)
            {
                this.CloseSubMenuWnd();
            }
            if (data == null || string.IsNullOrEmpty(data.Type))
                return;
            // Type is lower-cased only for the comparison. The click branch passes the original
            // casing to the provider. A "view" item with an empty Url does nothing beyond closing
            // the sub-menu.
            if (data.Type.ToLower() == PAMenuCommandType.View)
            {
                if (!string.IsNullOrEmpty(data.Url))
                {
                    var webViewer = new WebViewerController();
                    var nav = new WebViewerNavigationParam();
                    nav.SourceID = this.OwnerAccountID;
                    nav.TargetUrl = data.Url;
                    nav.NavigationSource = NavigateSourceType.PublicAccount;
                    webViewer.Navigate(nav);
                    return;
                }
            }
            else if (data.Type.ToLower() == PAMenuCommandType.Click)
            {
                PublicAccountProvider.InvokeSendDyncMenuCommand(this.OwnerAccountID, data.Type, data.Key);
                SlidePrompt.Toast(prilalix.Resources.AppResources.Current["ReceivingMessage"], 1000, null);
                return;
            }
        }

        /// <summary>
        /// The popup child is replaced on every call, but IsOpen is set only if the popup is
        /// closed. Position, animation and the open flag wait for subMenContentCtrl_SizeChanged,
        /// because the content's size is not known until layout.
        /// </summary>
        private void ShowSubMenuWnd(PublicAccountMenuData[] submenu)
        {
            var subMenContentCtrl = new ContentControl();
            subMenContentCtrl.Content = submenu;
            var w = this.MenuItemsControl.ActualWidth / this.MenuItems.Count;
            subMenContentCtrl.SizeChanged += subMenContentCtrl_SizeChanged;
            subMenContentCtrl.ContentTemplate = this.Resources["SubMenuDatatemplate"] as DataTemplate;

            this.SubMenuPopupWnd.Child = subMenContentCtrl;
            if (!(this.SubMenuPopupWnd.IsOpen))
            {
                this.SubMenuPopupWnd.IsOpen = true;
            }
        }

        /// <summary>
        /// Runs on every size change of the sub-menu content, so each change moves the popup and
        /// plays the open animation again.
        /// </summary>
        private void subMenContentCtrl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var newSize = e.NewSize;
            // A negative offset lifts the popup above the menu row. For example, content 120 px
            // high gives -124.
            this.SubMenuPopupWnd.VerticalOffset = 0 - (newSize.Height + PublicAccountMenuUI.SubMenuWndVerticalOffset);
            var itemWidth = this.MenuItemsControl.ActualWidth / this.MenuItems.Count;
            this.SubMenuPopupWnd.HorizontalOffset = CacleSubmenuHorizontalOffset(newSize);
            this.OpenSubMenuAnimation.Begin();
            this._subMenuOpened = true;
            SetIndicatorState(true);
        }

        /// <summary>
        /// Centres the sub-menu over the selected item, past the SwitchInputeStateGrid on the left.
        /// With grid width 50, menu width 300 and 3 items, itemWidth is 100. A 140 px sub-menu at
        /// index 1 gives 50 + 100 - 20 = 130. At the last index it gives 230, then the extra shift
        /// of 20 + 10 moves it to 200, so it does not overrun the right edge.
        /// </summary>
        private double CacleSubmenuHorizontalOffset(Size menuItemSize)
        {
            var itemWidth = this.MenuItemsControl.ActualWidth / this.MenuItems.Count;
            var offset = this.SwitchInputeStateGrid.Width + itemWidth * _selectedMenuIndex - ((menuItemSize.Width - itemWidth) / 2);
            if (_selectedMenuIndex == this.MenuItems.Count - 1 && menuItemSize.Width >= itemWidth)
            {
                offset = offset - (Math.Abs(menuItemSize.Width - itemWidth) / 2 + 10);
            }
            return offset;
        }

        /// <summary>
        /// Only the close animation runs here; the popup stays open with its child. CloseMenuPanel
        /// is what closes it and drops the content.
        /// </summary>
        private void CloseSubMenuWnd()
        {
            this.CloseSubMenuAnimation.Begin();
            this._subMenuOpened = false;
            SetIndicatorState(false);
        }

        private void SetIndicatorState(bool state)
        {
            if (this.SelectedMenuItem != null)
                this.SelectedMenuItem.SubMenuOpened = state;
        }

        /// <summary>
        /// Closes any open sub-menu before raising InputPanelChanged, whose event args are always
        /// null.
        /// </summary>
        private void SwitchToNormalInput(object sender, TappedRoutedEventArgs e)
        {
            if (this._subMenuOpened)
            {
                this.CloseSubMenuWnd();
            }
            if (this.InputPanelChanged != null)
            {
                this.InputPanelChanged(this, null);
            }

        }

        /// <summary>
        /// The _menuPanelVisible flag makes repeated calls no-ops. The transform is reset to 0
        /// before the show animation starts.
        /// </summary>
        public void Show()
        {
            if (!_menuPanelVisible)
            {
                this.RootScaleTransform.Y = 0;
                this.Visibility = Visibility.Visible;
                this.ShowMenuPanelAnimation.Begin();
                _menuPanelVisible = true;
            }
        }
        /// <summary>
        /// The panel collapses at once, with no animation, and the transform is moved back to its
        /// hidden value for the next Show.
        /// </summary>
        public void Hide()
        {
            if (_menuPanelVisible)
            {
                this.RootScaleTransform.Y = PublicAccountMenuUI.MenuPanelVerticalOffset;
                this.Visibility = Visibility.Collapsed;
                _menuPanelVisible = false;
            }
  

        }

        private void OnShowMenuAnimationCompleted(object s, object e)
        {
            _menuPanelVisible = true;
        }

        public void CloseMenuPanel()
        {
            this.Hide();
            this.SubMenuPopupWnd.IsOpen = false;
            this.SubMenuPopupWnd.Child = null;
        }
    }
}
