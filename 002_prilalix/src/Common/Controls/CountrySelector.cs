/*
 * Shows a popup of grouped countries and reports the user's pick through a callback. Show builds a
 * new popup and panel on every call but loads the group list only once, keeping it in a field.
 * When the panel's root grid has loaded, the list view's selection is cleared and a handler is
 * attached. The first change then raises OnCountrySelected through the frame's dispatcher and
 * closes the popup.
 */
using System;
using Windows.UI.Core;
using Windows.UI.Xaml;
 using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    public class CountrySelectedEventArgs : System.EventArgs
    {
        /// <summary>
        /// SelectedItem is null when the added item was not a CountryListItem.
        /// </summary>
        public CountrySelectedEventArgs(CountryListItem item)
        {
            SelectedItem = item;
        }
        public CountryListItem SelectedItem
        {
            get;
            set;
        }
    }

    public class CountrySelector
    {
        private PopupUIBase _popupContainer;
        private CountryItemsPanel _countryItemsPanel;
        private Panel _countryItemsPanelRoot;
        private System.Collections.Generic.List<KeyedList<CountryListItem>> _countryItemsList;
        /// <summary>
        /// This is a public delegate field rather than an event, so outside code can assign it or
        /// invoke it directly.
        /// </summary>
        public System.EventHandler<CountrySelectedEventArgs> OnCountrySelected;
        public async void Show()
        {
            _popupContainer = new PopupUIBase();
            _countryItemsPanel = new CountryItemsPanel();
            if (_countryItemsList == null)
            {
                _countryItemsList = await CountriesSourceBuilder.BuildCountryGroups();
            }
            _countryItemsPanel.DataContext = _countryItemsList;
            _popupContainer.ChildElement = _countryItemsPanel;
            _countryItemsPanelRoot = _countryItemsPanel.Content as Grid;
            // The handler waits for Loaded before the named ListView is looked up with FindName.
            _countryItemsPanelRoot.Loaded += OnCountryItemsPanelRootLoaded;
            _popupContainer.Show();
        }

        private void OnCountryItemsPanelRootLoaded(object sender, RoutedEventArgs args)
        {
            var listView = _countryItemsPanelRoot.FindName("CountryListView") as ListView;
            // The selection is cleared before the handler is attached, so clearing it raises
            // nothing and only a later user choice reaches the handler.
            listView.SelectedItem = null;
            listView.SelectionChanged += listView_SelectionChanged;
        }

        private async void listView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            // The callback is raised only when an item was added and a listener exists, but the
            // popup closes in every case.
            if (e.AddedItems != null && e.AddedItems.Count > 0 && OnCountrySelected != null)
            {
                await frame.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => OnCountrySelected(this, new CountrySelectedEventArgs(e.AddedItems[0] as CountryListItem)));
            }
            _popupContainer.CloseAllPopup(true);
        }
    }
}
