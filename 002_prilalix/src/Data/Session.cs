/*
 * Models one conversation entry with change-notifying properties, plus LocalSession, a plain
 * snapshot of it for serializing. A session is identified by its Sid and SessionType together:
 * CreateKey joins them into one string and ParseKey splits it back. Both classes build their Key
 * through CreateKey, so they give equal keys for the same sid and type. LocalSession stores times
 * as tick counts and leaves out the content, the attached object, the send state and the last
 * message id.
 */
using Newtonsoft.Json.Converters;
using nbiz.provider;
using System;
using System.Runtime.Serialization;
using prilalix.Common;
using prilalix.Data;

namespace prilalix.Data
{
    public class Session : NotificationObject
    {
        public string Sid { get; set; }

        public SessionType SessionType { get; set; }

        uint unread_;
        public uint UnRead
        {
            get { return unread_; }
            set
            {
                if (unread_ == value)
                {
                    return;
                }
                unread_ = value;
                RaisePropertyChanged(() => UnRead);
            }
        }

        bool placedontop_;
        public bool PlacedOnTop
        {
            get { return placedontop_; }
            set
            {
                if (placedontop_ == value)
                {
                    return;
                }
                placedontop_ = value;
                RaisePropertyChanged(() => PlacedOnTop);
            }
        }

        public DateTime PlacedOnTopTime { get; set; }

        string content_;
        public string Content
        {
            get
            {
                return content_;
            }

            set
            {
                if (content_ == value)
                {
                    return;
                }
                content_ = value;
                RaisePropertyChanged(() => Content);
            }
        }

        DateTime timetag_;
        public DateTime TimeTag
        {
            get
            {
                return timetag_;
            }

            set
            {
                if (timetag_ == value)
                {
                    return;
                }
                timetag_ = value;
                RaisePropertyChanged(() => TimeTag);
            }
        }

        object object_;
        public object Object
        {
            get
            {
                return object_;
            }

            // Unlike the other setters there is no equality check, so assigning the same object
            // still raises a change event.
            set
            {
                object_ = value;
                RaisePropertyChanged(() => Object);
            }
        }

        SendState send_state_;
        public SendState SendState
        {
            get { return send_state_; }
            set
            {
                if (send_state_ == value)
                {
                    return;
                }
                send_state_ = value;
                RaisePropertyChanged(() => SendState);
            }
        }

        public bool CanPlaceOnTop
        {
            get
            {
                // Only a Team or Friend object allows pinning; a null Object gives false.
                return Object is Team || Object is Friend;
            }
        }

        public string Key
        {
            get
            {
                return CreateKey(Sid, SessionType);
            }
        }

        public string LastMsgId { get; set; }

        public static string CreateKey(string sid, SessionType type)
        {
            // For sid "abc" and a type whose value is 2, the key is "abc", the separator, then
            // "2"; the type is written as its number, not its name.
            return sid + Constant.kSessionKeySeparator + (int)type;
        }

        public static bool ParseKey(string key, out string sid, out SessionType type)
        {
            // Both outputs are reset first, so on failure sid is null and type is 0.
            sid = null;
            type = 0;
            // The split is on each character of the separator, so a sid that contains one of them
            // gives more than two parts and the key is rejected.
            var names = key.Split(Constant.kSessionKeySeparator.ToCharArray());
            if (names.Length != 2)
            {
                return false;
            }

            sid = names[0];
            // Enum.Parse accepts the number that CreateKey wrote; a part that is neither a number
            // nor a type name throws ArgumentException instead of returning false.
            type = (SessionType)Enum.Parse(typeof(SessionType), names[1]);
            return true;
        }
    }

    [DataContract]
    public class LocalSession
    {
        public LocalSession(Session s)
        {
            Sid = s.Sid;
            SessionType = s.SessionType;
            UnRead = s.UnRead;
            PlacedOnTop = s.PlacedOnTop;
            // Times are kept as DateTime tick counts, which serialize as plain longs.
            PlacedOnTopTime = s.PlacedOnTopTime.Ticks;
            Timetag = s.TimeTag.Ticks;
        }

        [DataMember]
        public string Sid { get; set; }

        [DataMember]
        public SessionType SessionType { get; set; }

        [DataMember]
        public uint UnRead { get; set; }

        [DataMember]
        public bool PlacedOnTop { get; set; }

        [DataMember]
        public long PlacedOnTopTime { get; set; }

        [DataMember]
        public long Timetag { get; set; }

        public string Key
        {
            get
            {
                return Session.CreateKey(this.Sid, this.SessionType);
            }
        }
    }
}
