/*
 * Holds a non-friend contact's details. Name, Icon, UserState and NewMsgNotify raise a
 * property-change notification only when the assigned value differs from the stored one, so a
 * repeated assignment makes no UI update. Sid and PhoneNumber are plain properties that never
 * notify.
 */
using prilalix.Common;

namespace prilalix.Data
{
    public class Stranger : NotificationObject
    {
        public string Sid { get; set; }
        private string name_;
        public string Name
        {
            get { return name_; }
            set
            {
                if (name_ == value) return;
                name_ = value;
                // The lambda names the property for the notification without a string literal.
                RaisePropertyChanged(() => Name);
            }
        }
        public string PhoneNumber { get; set; }
        private string icon_;
        public string Icon
        {
            get { return icon_; }
            set
            {
                if (icon_ == value) return;
                icon_ = value;
                RaisePropertyChanged(() => Icon);
            }
        }

        private UserState userstate_;
        public UserState UserState
        {
            get { return userstate_; }
            set
            {
                if (userstate_ == value) return;
                userstate_ = value;
                RaisePropertyChanged(() => UserState);
            }
        }
        /// <summary>
        /// New-message notification is on until it is explicitly turned off.
        /// </summary>
        bool is_newmsg_notify_ = true;
        public bool NewMsgNotify
        {
            get
            {
                return is_newmsg_notify_;
            }
            set
            {
                if (is_newmsg_notify_ == value) return;
                is_newmsg_notify_ = value;
                RaisePropertyChanged(() => NewMsgNotify);
            }
        }
    }
}
