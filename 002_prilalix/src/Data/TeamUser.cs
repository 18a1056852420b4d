/*
 * TeamUser wraps a TeamMember for data binding, with a CanBeSelected flag raised through
 * SetProperty. RemoveUserFromTeam shows a message box built from the DeleteUserPromptPanelTemplate
 * resource. Its two buttons both kick the member through TeamProvider.InvokeKickUser and differ
 * only in the final boolean. A static RemovedUids set, shared by every instance, records the uids
 * already kicked so that later requests for them return at once. FakeTeamMember is a placeholder
 * entry that cannot be selected; its Create sets the name, icon and brush for an Add or Remove
 * action tile.
 */
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Resources;
using prilalix.Service.Helpers;
using nbiz.provider;

namespace prilalix.Data
{
    public class TeamUser : NotificationObject
    {
        private bool _canBeSelected;
        /// <summary>
        /// The set is static, so a uid recorded through one TeamUser blocks the prompt for every
        /// TeamUser with that uid. No code here ever removes an entry.
        /// </summary>
        private static HashSet<string> _removedUids = new HashSet<string>();
        public bool CanBeSelected
        {
            get
            {
                return _canBeSelected;
            }
            set
            {
                SetProperty<bool>(ref _canBeSelected, value, "CanBeSelected");
            }
        }

        public TeamMember Member
        {
            get;
            set;
        }

        public static HashSet<string> RemovedUids
        {
            get
            {
                return _removedUids;
            }
        }

        public void RemoveUserFromTeam()
        {
            if (_removedUids.Contains(Member.Uid))
                return;

            var template = Application.Current.Resources["DeleteUserPromptPanelTemplate"] as DataTemplate; 
            var messageBox = new CustomMessageBox(CustomMessageBoxButton.None);
            // The template must have a Panel root with buttons named FirstButton and SecondButton.
            // The as casts give null otherwise, and the lines that use them would throw.
            var panel = template.LoadContent() as Panel;
            var firstButton = panel.FindName("FirstButton") as Button;
            var secondButton = panel.FindName("SecondButton") as Button;
            messageBox.Content = panel;

            // InvokeKickUser takes a list of uids, so the single member is wrapped in one.
            var uids = new List<string>();
            uids.Add(Member.Uid);

            firstButton.Click += delegate
            {
                // The uid is recorded only when a button is clicked, before the kick is sent. A
                // prompt closed any other way leaves the member eligible for a new prompt.
                _removedUids.Add(this.Member.Uid);
                TeamProvider.InvokeKickUser(this.Member.Tid, uids, false);
                messageBox.Hide();
            };

            secondButton.Click += delegate
            {
                _removedUids.Add(this.Member.Uid);
                TeamProvider.InvokeKickUser(this.Member.Tid, uids, true);
                messageBox.Hide();
            };

            messageBox.Show();
        }
    }

    public class FakeTeamMember : TeamUser
    {
        private string _icon;
        private string _name;
        private Brush _backgroundBrush;
        public enum FunctionType
        {
            None,
            Add,
            Remove
        }

        public FunctionType Type
        {
            get;
            private set;
        }

        public FakeTeamMember()
        {
            // The placeholder gets its own Member, so code that reads Member.Uid on a list entry
            // does not hit a null Member.
            this.Member = new TeamMember();
            this.Member.Uid = string.Empty;
            this.CanBeSelected = false;
        }

        public string Icon
        {
            get
            {
                return _icon;
            }
            set
            {
                SetProperty<string>(ref _icon, value, "Icon");
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetProperty<string>(ref _name, value, "Name");
            }
        }

        public Brush BackGroundBrush
        {
            get
            {
                return _backgroundBrush;
            }
            set
            {
                SetProperty<Brush>(ref _backgroundBrush, value, "BackGroundBrush");
            }
        }

        public void Create(FunctionType type)
        {
            Type = type;
            // FunctionType.None matches neither case, so Name, Icon and BackGroundBrush keep their
            // earlier values.
            switch (type)
            {
                case FunctionType.Add:
                    Name = AppResources.Current["InviteUserToTeam"];
                    Icon = "/Assets/Team/invite.png";
                    // If the resource is not a SolidColorBrush, the as cast gives null and the
                    // tile has no background brush.
                    BackGroundBrush = Application.Current.Resources["CustomGreenThemeBrush"] as SolidColorBrush;
                    break;
                case FunctionType.Remove:
                    Name = AppResources.Current["RemoveUserFromTeam"];
                    Icon = "/Assets/Team/delete.png";
                    BackGroundBrush = Application.Current.Resources["CustomSubtitleTextForegroundThemeBrush"] as SolidColorBrush;
                    break;
            }
        }

    }
    
}
