/*
 * Holds the account name and password for the voice-call service; each setter stores the value and
 * notifies only when it differs from the current one.
 */
using prilalix.Common;

namespace prilalix.Data
{
    public class VoipConfig : NotificationObject
    {
        private string user_name_;

        /// <summary>
        /// 易话通账号
        /// </summary>
        public string UserName
        {
            get { return user_name_; }
            set
            {
                if (user_name_ == value) return;
                user_name_ = value;
                RaisePropertyChanged("UserName");
            }
        }

        private string pwd_;

        /// <summary>
        /// 易话通密码
        /// </summary>
        public string Password
        {
            get { return pwd_; }
            set
            {
                // Comparison is ordinal, so a password that differs only in case counts as new.
                if (pwd_ == value) return;
                pwd_ = value;
                RaisePropertyChanged("Password");
            }
        }
    }
}
