/*
 * Abstract base for call-log entries that holds the fields every call record shares and announces
 * each change through the inherited RaisePropertyChanged. Each stored setter compares the new
 * value with the old one and returns early, so bindings only hear real changes. IsUnsavedNumber is
 * not stored but worked out from CallType and Content on each read.
 */
using nbiz.provider;
using System;
using prilalix.Common;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public abstract class BaseCallRecord : NotificationObject
    {
        /// <summary>
        /// Db Sid = CallLog.Sid
        /// Ms Sid = MessageModel.Sid
        /// </summary>
        public int Sid { get; set; }

        /// <summary>
        /// Backing fields for the notifying properties below; they are private, so subclasses reach
        /// them only through those properties.
        /// </summary>
        private int	duration_;
        private bool	is_connected_;
        private bool is_sender_;
        private string	name_;
        // 请求号码
        private string	content_;
        private DateTime	call_date_;
        private YxCallType	call_type_;
        private CallConnectState	connect_state_;

        /// <summary>
        /// 来电号码
        /// </summary>
        public string Name
        {
            get { return name_; }
            set 
            {
                // String equality here is ordinal, so a value that differs only in case counts as
                // a change and notifies.
                if (name_ == value) return;
                name_ = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// 请求号码
        /// </summary>
        public string Content
        {
            get { return content_; }
            set
            {
                if (content_ == value) return;
                content_ = value;
                RaisePropertyChanged("Content");
            }
        }

        /// <summary>
        /// 是否未保存的号码
        /// </summary>
        public bool IsUnsavedNumber
        {
            get 
            {
                // Outgoing and multi-party calls never count as unsaved. For any other type the
                // result is true when Utils.IsNumber rejects Content, so an incoming call whose
                // Content fails that check yields true and one that passes yields false.
                if (call_type_ == YxCallType.YX_CALL_TYPE_OUT || call_type_ == YxCallType.YX_CALL_TYPE_MULTI)
                {
                    return false;
                }
                bool result = !Utils.IsNumber(Content);
                return result;
            }
            // The assigned value is discarded and the setter only raises the notification, so
            // bindings re-read the getter; changing Content or CallType raises nothing for this
            // property.
            set { RaisePropertyChanged("IsUnsavedNumber"); }
        }

        public YxCallType CallType
        {
            get { return call_type_; }
            set 
            {
                if (call_type_ == value) return;
                call_type_ = value;
                RaisePropertyChanged("CallType");
            }
        }

        public CallConnectState CallConnectState
        {
            get { return connect_state_; }
            set 
            {
                if (connect_state_ == value) return;
                connect_state_ = value;
                RaisePropertyChanged("CallConnectState");
            }
        }

        public int Duration
        {
            get { return duration_; }
            set 
            {
                if (duration_ == value) return;
                duration_ = value;
                RaisePropertyChanged("Duration");
            }
        }

        public DateTime CallDate
        {
            get { return call_date_; }
            set 
            {
                // DateTime equality compares ticks and ignores Kind, so the same tick value with a
                // different Kind counts as unchanged and raises nothing.
                if (call_date_ == value) return;
                call_date_ = value;
                RaisePropertyChanged("CallDate");
            }
        }

        public bool IsConnected
        {
            get { return is_connected_; }
            set 
            {
                if (is_connected_ == value) return;
                is_connected_ = value;
                RaisePropertyChanged("IsConnected");
            }
        }

        public bool IsSender
        {
            get { return is_sender_; }
            set
            {
                if (is_sender_ == value) return;
                is_sender_ = value;
                RaisePropertyChanged("IsSender");
            }
        }
    }

}
