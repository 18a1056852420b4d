/*
 * Lets a caller pick one member of a team from a popup. Show builds a TeamMemberListPanel, binds
 * it to a TeamMemberList for TeamID without the current user's id, and hosts it in a new
 * PopupUIBase. A tap in the panel runs MemberSelectionCommand, which forwards the member to
 * OnMemberSelected. Close only acts after Show has been called.
 */
using System;
using System.Collections.Generic;
using prilalix.Common.Controls;
using prilalix.ViewModel;
using prilalix.Data;
using prilalix.Common;
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Popups;

namespace prilalix.View
{
    public class TeamMemberSelector
    {
        /// <summary>
        /// Receives the selector and the chosen member. While null, selections are ignored.
        /// </summary>
        public Action<TeamMemberSelector, TeamMember> OnMemberSelected;

        /// <summary>
        /// Replaced on each Show, so Close reaches only the most recent popup.
        /// </summary>
        private PopupUIBase _container;

        public string TeamID { get; set; }

        public TeamMemberSelector(string id)
        {
            TeamID = id;
        }

        public void Show()
        {
            _container = new PopupUIBase();
            var view = new TeamMemberListPanel();
            view.ItemSelectionCommand = MemberSelectionCommand;
            var memberList = new TeamMemberList(TeamID);
            // The id returned by GetUid is removed before the list becomes the DataContext, so the
            // panel binds to the trimmed list.
            memberList.Remove(nbiz.provider.PrilalixCoreProvider.GetUid());
            view.DataContext = memberList;
            _container.ChildElement = view;
            _container.Show();
        }

        public void Close()
        {
            if (_container != null)
            {
                _container.ClosePopup(true);
            }
        }

        /// <summary>
        /// Each read returns a new command. OnMemberSelected is checked when the command runs, so
        /// it may be assigned after Show.
        /// </summary>
        public ICommand MemberSelectionCommand
        {
            get
            {
                return new DelegateCommand<TeamMember>((member) =>
                {
                    if (OnMemberSelected != null)
                    {
                        OnMemberSelected(this, member);
                    }
                });
            }
        }
    }
}
