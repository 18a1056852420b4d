/*
 * Keeps the session list in display order and looks sessions up by sid and type. Pinned sessions
 * come first, then the rest by effective time, newest first; the effective time is the later of
 * PlacedOnTopTime and TimeTag. Sort applies this order to a whole list, while
 * FirstOrDefault(Session) together with AddSession places one session without a full sort.
 * PrePrasePublicAccountSession maps a session for a folding public account onto the one shared
 * FoldPASession.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using nbiz.provider;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public class SessionCollection : ObservableCollection<Session>
    {
        public SessionCollection(IEnumerable<Session> list)
            : base(list)
        {
        }

        public SessionCollection()
        {
        }

        public Session this[string sid, SessionType type]
        {
            get
            {
                return this.FirstOrDefault(c => c.Sid == sid && c.SessionType == type);
            }
        }

        public Session this[string sid]
        {
            get
            {
                // This matches on sid alone, so when equal sids have different types the first in
                // list order wins.
                return this.FirstOrDefault(c => c.Sid == sid);
            }
        }

        public Session Remove(string sid, SessionType type)
        {
            for (int index = 0; index < Count; index++)
            {
                var s = this[index];
                if (s.Sid == sid && s.SessionType == type)
                {
                    // Only the first match is removed.
                    this.RemoveItem(index);
                    return s;
                }
            }
            return null;
        }

        public void AddSession(Session s, int index)
        {
            // An index that is negative or not below Count appends instead, so a -1 from
            // FirstOrDefault(Session) puts the session last.
            if (index >= 0 && this.Count > index)
            {
                this.InsertItem(index, s);
            }
            else
            {
                this.Add(s);
            }
        }

        public int FirstOrDefault(Session s)
        {
            // In a list kept in display order, this finds where s belongs. Example: unpinned items
            // with effective times 10:05 and 10:00 and s at 10:02 give index 1, the 10:00 item,
            // because that item compares at or below s.
            var first = this.FirstOrDefault(c => CompareTo(c, s) <= 0);
            if (first != null)
            {
                return this.IndexOf(first);
            }

            return -1;
        }

        public static IEnumerable<Session> Sort(IEnumerable<Session> sessions)
        {
            // Pinned sessions come first because a descending order on a bool puts true before
            // false.
            return from s in sessions
                   let tt = new
                   {
                       s,
                       t = s.PlacedOnTopTime.CompareTo(s.TimeTag) > 0 ? s.PlacedOnTopTime : s.TimeTag
                   }
                   orderby tt.s.PlacedOnTop descending, tt.t descending
                   select tt.s;

        }

        public void Sort()
        {
            var ss = Sort(this.Items.ToList()).ToList();
            for (int index = 0; index < ss.Count(); index++)
            {
                // Each slot is replaced in place, which raises a replace notice per item rather
                // than one reset.
                SetItem(index, ss[index]);
            }
        }

        static int CompareTo(Session x, Session y)
        {
            if (x.PlacedOnTop == y.PlacedOnTop)
            {
                return (x.PlacedOnTopTime.CompareTo(x.TimeTag) > 0 ? x.PlacedOnTopTime : x.TimeTag).CompareTo(y.PlacedOnTopTime.CompareTo(y.TimeTag) > 0 ? y.PlacedOnTopTime : y.TimeTag);
            }

            return x.PlacedOnTop.CompareTo(y.PlacedOnTop);

        }

        public Session PrePrasePublicAccountSession(Session session)
        {
            var PAObj = session.Object as PublicAccount;
            if (PAObj != null && PAObj.DetailInfo.IsAccountShouldFold)
            {
                //have exist folded public account session;update the fold session
                var existSession = this.FirstOrDefault(c => c is FoldPASession);
                if (existSession != null)
                {
                    (existSession as FoldPASession).Update(session);
                    return existSession;
                }
                else
                {
                    // A new fold session is returned without being added to this collection.
                    FoldPASession fpaSession = new FoldPASession(session);
                    return fpaSession;
                }
            }
            return session;
        }
    }
}
