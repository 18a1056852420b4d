/*
 * Stands for the folded public account sessions as one list entry. Update copies the latest source
 * session's content, pin state, times, send state, type, sid and unread count, and it keeps that
 * account's name for display.
 */
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public class FoldPASession : Session
    {
        public FoldPASession()
        {
            this.Object = FoldAccountItem.GetInstance();
        }

        private string _accountName;
        public string AccountName
        {
            get
            {
                return _accountName;
            }

            set
            {
                if (_accountName != value)
                {
                    _accountName = value;
                    RaisePropertyChanged(() => AccountName);
                }
            }
        }

        public FoldPASession(Session session)
        {
            // Object is set inside Update.
            Update(session);
        }

        public void Update(Session session)
        {
            this.Content = session.Content;
            this.PlacedOnTop = session.PlacedOnTop;
            this.PlacedOnTopTime = session.PlacedOnTopTime;
            this.SendState = session.SendState;
            this.SessionType = session.SessionType;
            // The Sid, and so the Key, become those of the source session.
            this.Sid = session.Sid;
            this.TimeTag = session.TimeTag;
            this.UnRead = session.UnRead;
            this.Object = FoldAccountItem.GetInstance();
            // The source session's Object must be a PublicAccount with a DetailInfo; otherwise the
            // next line throws NullReferenceException.
            var pa = session.Object as PublicAccount;
            this.AccountName = pa.DetailInfo.Name;
        }

        public void ClearUnreadState()
        {
            this.UnRead = 0;
        }
    }
}
