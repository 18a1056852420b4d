/*
 * Holds authentication and session state as change-notifying properties for binding. Each
 * notifying setter returns early on an unchanged value and raises PropertyChanged only on a real
 * change. IsDisconnected, HasOtherClients and IsPlaying each recompute HasSessionHeader as the OR
 * of the three, so the header flag follows them after any one changes. Clear resets only the
 * disconnect flag and the other-client record.
 */
using prilalix.Common;

namespace prilalix.Data
{
    /// <summary>
    /// A plain holder for another logged-in client's session id and client type, with no change
    /// notification.
    /// </summary>
    public class LoginedClient
    {
        public string SessionId { get; set; }
        public uint ClientType { get; set; }
    }

	public class AuthDataSet : NotificationObject ,IClearable
    {
        private AuthStatus auth_status_ = AuthStatus.kNone;
        public AuthStatus AuthStatus
        {
            get
            {
                return auth_status_;
            }
            set
            {
                if (auth_status_ == value)
                {
                    return;
                }

                auth_status_ = value;

                RaisePropertyChanged(() => AuthStatus);
            }
        }
		
        private bool is_disconnected_ = false;
        public bool IsDisconnected
        {
            get
            {
                return is_disconnected_;
            }
            set
            {
                if (is_disconnected_ == value)
                {
                    return;
                }

                is_disconnected_ = value;

                RaisePropertyChanged(() => IsDisconnected);
                // Runs after the change is announced. For example, with other clients false and
                // playing false, disconnect becoming true turns the header on. It turns off only
                // when all three are false, and a value set directly on HasSessionHeader is
                // overwritten on the next change of any of them.
                HasSessionHeader = has_other_clients_ || is_disconnected_ || is_playing_;
            }
        }

        private bool has_other_clients_ = false;
        public bool HasOtherClients
        {
            get
            {
                return has_other_clients_;
            }
            set
            {
                if (has_other_clients_ == value)
                {
                    return;
                }

                has_other_clients_ = value;

                RaisePropertyChanged(() => HasOtherClients);
                HasSessionHeader = has_other_clients_ || is_disconnected_ || is_playing_;
            }
        }
        private bool has_session_header_ = false;
        public bool HasSessionHeader
        {
            get
            {
                return has_session_header_;
            }
            set
            {
                if (has_session_header_ == value)
                {
                    return;
                }

                has_session_header_ = value;

                RaisePropertyChanged(() => HasSessionHeader);
            }
        }
        private bool is_playing_ = false;
        public bool IsPlaying
        {
            get
            {
                return is_playing_;
            }
            set
            {
                if (is_playing_ == value)
                {
                    return;
                }

                is_playing_ = value;

                RaisePropertyChanged(() => IsPlaying);
                HasSessionHeader = has_other_clients_ || is_disconnected_ || is_playing_;
            }
        }

        private bool is_multiclient_notify_enabled_ =false;
        public bool IsMultiClientNotifyEnabled
        {
            get
            {
                return is_multiclient_notify_enabled_;
            }
            set
            {
                if (is_multiclient_notify_enabled_ == value)
                {
                    return;
                }

                is_multiclient_notify_enabled_ = value;

                RaisePropertyChanged(() => IsMultiClientNotifyEnabled);
            }
        }

        private LoginedClient login_other_client_ = null;
        public LoginedClient LoginOtherClient
        {
            get
            {
                return login_other_client_;
            }
            set
            {
                // Compares references because LoginedClient has no equality override, so a new
                // instance with the same values still counts as a change.
                if (login_other_client_ == value)
                {
                    return;
                }

                login_other_client_ = value;

                RaisePropertyChanged(() => LoginOtherClient);
            }
        }

        /// <summary>
        /// A plain auto-property, so bound views are not told when it changes.
        /// </summary>
        public string DimenUrl { get; set; }

        /// <summary>
        /// AuthStatus, HasOtherClients, IsPlaying, IsMultiClientNotifyEnabled and DimenUrl keep
        /// their values. Setting IsDisconnected false may also turn HasSessionHeader off.
        /// </summary>
        public void Clear()
        {
            IsDisconnected = false;
            LoginOtherClient = null;
        }
    }
}
