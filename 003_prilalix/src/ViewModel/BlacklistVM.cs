/*
 * Adds users to and removes them from the blacklist. Each change sets or clears the Blacklist flag
 * through UsersHelper.ModifyUserExTypeFlag. Adding goes through a single-selection contact picker;
 * removal goes through a command bound to a Friend.
 */
using nbiz.provider;
using System;
using System.Linq;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.ViewModel
{
    public class BlacklistVM
    {
        /// <summary>
        /// The service is looked up on every read. The result is null when no UserService is
        /// registered.
        /// </summary>
        public UsersDataSet DataSet
        {
            get
            {
                var userService = DataCenter.GetService<UserService>();
                if (userService == null) return null;

                return userService.DataSet;
            }
        }
        public void AddUserToBlacklist()
        {
            ContactsSelector selecotr = new ContactsSelector(ContactSelectorMode.Single, false);
            // The handler sets the Blacklist flag to true for the chosen contact.
            selecotr.ContactSelected += selecotr_CantactSelected;
            selecotr.Show();
        }

        void selecotr_CantactSelected(object sender, ContactSelectedEventArgs e)
        {
            // The selection is acted on only when it is a Friend. Any other selected object is
            // ignored.
            Friend fri = e.SelectedObject as Friend;
            if (fri != null)
            {
                UsersHelper.ModifyUserExTypeFlag(fri.Uid, FriendExFlag.Blacklist, true);
            }
        }

        public System.Windows.Input.ICommand RemoveUserFromBlacklistCommand
        {
            get
            {
                // Each read of the property builds a new command. A null parameter does nothing;
                // otherwise the Blacklist flag is cleared.
                return new DelegateCommand<Friend>(
                    (friend) =>
                    {
                        if (friend != null)
                        {
                            UsersHelper.ModifyUserExTypeFlag(friend.Uid, FriendExFlag.Blacklist, false);
                        }
                    });
            }
        }

        void selecotr_OnFriendSelected(object sender, Friend e)
        {
            UsersHelper.ModifyUserExTypeFlag(e.Uid, FriendExFlag.Blacklist, true);
        }

    }
}
