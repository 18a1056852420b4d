/*
 * Gathers the session state that the screens bind to: the session list, the folded public account
 * sessions, a dictionary of sessions, the current session and its users, and that session's
 * messages. It also holds the latest new message, tip text and flags, and the voice and SMS
 * quotas. Most properties raise a change event when set. Clear, which implements IClearable, drops
 * the current session data.
 */
using System.Collections.Generic;
using prilalix.Common;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public class SessionDataSet : NotificationObject, IClearable
    {
        SessionCollection sessioncollection_;
        public SessionCollection SessionCollection
        {
            get
            {
                return sessioncollection_;
            }

            // There is no equality check, so assigning the same collection still raises a change
            // event.
            set
            {
                sessioncollection_ = value;
                RaisePropertyChanged(() => SessionCollection);
            }
        }

        SessionCollection foldedPublicAccountsSessions_;
        public SessionCollection FoldedPublicAccountsSessions
        {
            get
            {
                return foldedPublicAccountsSessions_;
            }

            set
            {
                foldedPublicAccountsSessions_ = value;
                RaisePropertyChanged(() => FoldedPublicAccountsSessions);
            }
        }

        public SessionDictionary SessionDictionary { get; set; }

        Session session_;
        public Session CurrentSession
        {
            get { return session_; }
            set
            {
                if (session_ == value)
                {
                    return;
                }
                session_ = value;
                RaisePropertyChanged(() => CurrentSession);
            }
        }

        Dictionary<string, object> current_session_users_;
        public Dictionary<string, object> CurrentSessionUsers
        {
            get
            {

                return current_session_users_;
            }

            set
            {
                current_session_users_ = value;
                RaisePropertyChanged(() => CurrentSessionUsers);
            }
        }

        /// <summary>
        /// The message list is created up front, so it is never null unless a caller sets it to
        /// null; Clear depends on that.
        /// </summary>
        SessionMsgDataCollection msgs_ = new SessionMsgDataCollection();
        public SessionMsgDataCollection SessionMsgDatas
        {
            get { return msgs_; }
            set
            {
                msgs_ = value;
                RaisePropertyChanged(() => SessionMsgDatas);
            }
        }
        public string InviteSmsContent { get; set; }

        SessionMsgData new_msg_;
        public SessionMsgData NewMsg
        {
            get { return new_msg_; }
            set
            {
                new_msg_ = value;
                RaisePropertyChanged(() => NewMsg);
            }
        }
        private bool _showNewMsgTipPanel;
        public bool ShowNewMsgTipPanel
        {
            get
            {
                return _showNewMsgTipPanel;
            }

            set
            {
                // This raises only on a real change, unlike VoiceStatusTip below, which raises on
                // every set.
                if (_showNewMsgTipPanel != value)
                {
                    _showNewMsgTipPanel = value;
                    RaisePropertyChanged(() => ShowNewMsgTipPanel);
                }
            }
        }

        private string _voiceStatusTip;
        public string VoiceStatusTip { get { return _voiceStatusTip; } set { _voiceStatusTip = value; RaisePropertyChanged(() => VoiceStatusTip); } }
        /// <summary>
        /// Both quota objects exist from construction, so bindings can reach Quota and Balance
        /// before any value arrives.
        /// </summary>
        MsgQuota voice_msg_quota_ = new MsgQuota();
        public MsgQuota VoiceMsgQuota
        {
            get { return voice_msg_quota_; }
            set
            {
                voice_msg_quota_ = value;
                // The name is passed as a string here, so it must stay equal to the property name.
                RaisePropertyChanged("VoiceMsgQuota");
            }
        }

        MsgQuota free_sms_quota_ = new MsgQuota();
        public MsgQuota FreeSMSQuota
        {
            get { return free_sms_quota_; }
            set
            {
                free_sms_quota_ = value;
                RaisePropertyChanged("FreeSMSQuota");
            }
        }

        /// <summary>
        /// Tells the watchers (the home page's unread total) that a session's unread count changed.
        /// </summary>
        public void RaiseUnReadChanged()
        {
            RaisePropertyChanged("UnRead");
        }

        public void Clear()
        {
            // The list property is set to null, while the message list is emptied in place, so the
            // same collection object stays bound. FoldedPublicAccountsSessions, SessionDictionary,
            // NewMsg, InviteSmsContent and the quotas are left as they are.
            SessionCollection = null;
            SessionMsgDatas.Clear();
            CurrentSession = null;
            CurrentSessionUsers = null;
        }
    }
}
