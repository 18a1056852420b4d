/*
 * Shows the team list from ContactData, optionally without muted teams, inside a SelectorUIBase
 * popup. Selecting a team raises ContactSelected with that team and closes all popups.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using prilalix.Data;
using prilalix.Service;

namespace prilalix.Common.Controls
{
    public sealed partial class TeamSelector : UserControl, IContactsSelector
    {
        private Boolean _hideMutedTeams;
        #region constructor

        public TeamSelector()
        {
            this.InitializeComponent();
            this.Loaded += TeamSelector_Loaded;
            
        }

        /// <summary>
        /// Chains to the parameterless constructor for InitializeComponent and the Loaded hookup,
        /// then creates the container that Show and the selection handler need.
        /// </summary>
        public TeamSelector(bool hideMutedTeams) : this()
        {
            this._hideMutedTeams = hideMutedTeams;
            this._container = new SelectorUIBase();
        }

        /// <summary>
        /// Reloaded on every Loaded, so reopening reflects current teams.
        /// </summary>
        private void TeamSelector_Loaded(object sender, RoutedEventArgs e)
        {
            this.TeamList.ItemsSource = ContactData.GetTeamList(this._hideMutedTeams);
        }
        #endregion

        public void Show()
        {
            this._container.ChildElement = this;
            this._container.Show();
        }

        private void OnTeamSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            prilalix.Data.Team selectedTeam = this.TeamList.SelectedItem as prilalix.Data.Team;
            if (selectedTeam != null)
            {
                if (this.ContactSelected != null)
                {
                    // Teams go out as a single Team object, not a list.
                    ContactSelectedEventArgs args = new ContactSelectedEventArgs(ContactType.Team, selectedTeam);
                    this.ContactSelected(this, args);
                }
                this._container.CloseAllPopup(true);
            }
        }

        #region IContactsSelector 接口实现
        public event EventHandler<ContactSelectedEventArgs> ContactSelected = null;
        SelectorUIBase _container;
        /// <summary>
        /// Kept for the interface; nothing in this control reads or initialises it.
        /// </summary>
        public List<String> ExcludedFriends
        {
            get;
            set;
        }
        #endregion

    }
}
