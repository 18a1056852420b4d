/*
 * Manages two social lists, called refused visitors and uninterested friends in the method names.
 * Their members come from the user data set and are changed through SnsHelper. Adding opens a
 * contact selector with teams hidden and current members excluded; each selected friend is then
 * passed to SnsHelper.SetBlack or SetBlock with true. Removal commands pass false for one friend.
 * The calls are started without waiting, so the lists change only when the helper updates the data
 * set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Common;

namespace prilalix.ViewModel
{
    public class SNSPrivilegeSettingVM
    {
        public SNSBlacklist UsersInMySnsBlackList
        {
            get;
            private set;
        }

        public SNSBlockedlist UsersIgnoredInSns
        {
            get;
            private set;
        }

        public SNSPrivilegeSettingVM()
        {
            InitList();
        }

        private void InitList()
        {
            var userService= DataCenter.GetService<UserService>();
            // The list objects are read once at construction, so the bound collections are
            // whatever objects the data set held then.
            this.UsersInMySnsBlackList=userService.DataSet.UsersInSnsBlacklist;
            this.UsersIgnoredInSns=userService.DataSet.UsersInSnsBlockedlist;
        }

        public void AddMemberToRefusedVisitors()
        {
            ContactsSelector selecotr = new ContactsSelector(false);
            selecotr.TeamItemVisibility = Visibility.Collapsed;
            // Users already on the list are excluded so the selector does not offer them again.
            foreach (var friend in this.UsersInMySnsBlackList)
            {
                selecotr.ExcludedFriends.Add(friend.Uid);
            }
            selecotr.ContactSelected += (sender, e) => {
                // The selection is read as a List<Friend>, with one SetBlack call per entry.
                var selectedObject = e.SelectedObject as List<Friend>;
                foreach (var selected in selectedObject)
                {
                    // The returned task is not awaited, so the loop starts each call and moves on
                    // at once.
                    SnsHelper.SetBlack(selected.Uid,true).ConfigureAwait(true);
                }
            };
            selecotr.Show();
        }

        public void AddMemberToUninterestedFriends()
        {
            ContactsSelector selecotr = new ContactsSelector(false);
            selecotr.TeamItemVisibility = Visibility.Collapsed;
            foreach (var friend in this.UsersIgnoredInSns)
            {
                selecotr.ExcludedFriends.Add(friend.Uid);
            }
            selecotr.ContactSelected += (sender, e) =>
            {
                var selectedObject = e.SelectedObject as List<Friend>;
                foreach (var selected in selectedObject)
                {
                    // A Snser carrying only the Uid is enough for SetBlock here.
                    SnsHelper.SetBlock(new Snser { Uid = selected.Uid},true).ConfigureAwait(true);
                }
            };
            selecotr.Show();
        }

        public System.Windows.Input.ICommand RemoveMemberFromRefusedVisitorsCommand
        {
            get
            {
                return new DelegateCommand<Friend>(
                    (friend) =>
                    {
                        if (friend != null)
                        {
                            SnsHelper.SetBlack(friend.Uid, false).ConfigureAwait(true);
                        }
                    });
            }
        }

        public System.Windows.Input.ICommand RemoveMemberFromUninterestedFriendsCommand
        {
            get
            {
                return new DelegateCommand<Friend>(
                    (friend) =>
                    {
                        if (friend != null)
                        {
                            // Removal builds its Snser through SnsHelper.CreateSnser from the uid.
                            var snser = SnsHelper.CreateSnser(friend.Uid);
                            SnsHelper.SetBlock(snser, false).ConfigureAwait(true);
                        }
                    });
            }
        }
    }
}
