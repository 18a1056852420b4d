// Stands in for the messaging engine's CandidateProvider (the maker's native component, which can't
// be had): the signed-in user's pending friend requests, both asked of this user (kTellToMe) and made
// by this user (kTellBack), kept with the account (UsersProvider makes and settles them). Each change
// is reported through the candidate callback.
using System;
using System.Collections.Generic;
using System.Linq;

namespace nbiz.provider
{
    public static class CandidateProvider
    {
        private static readonly object sync_ = new object();
        private static Action changed_cb_;

        public static void SetCandidateCallback(Action callback)
        {
            lock (sync_) changed_cb_ = callback;
        }

        /// <summary>Adds the requests asked of this user (keys 1 uid, 2 source, 3 source id, 4 message, 1001 read, 1002 verify word).</summary>
        public static void GetAllCandidateFriends(IList<Property> candidates)
        {
            EngineAccount me = Me();
            if (me == null || candidates == null) return;
            lock (EngineServer.Sync)
                foreach (var c in me.Candidates.Values.Where(c => c.get_uint32(UsersProvider.kCandAction) == (uint)ActionType.kTellToMe))
                    candidates.Add(c.Clone());
        }

        /// <summary>ActionType of the request with uid (0 when there is none).</summary>
        public static uint GetCandidateActionType(string uid)
        {
            Property c = Find(uid);
            return c == null ? 0 : c.get_uint32(UsersProvider.kCandAction);
        }

        /// <summary>FriendSource of the request with uid (0 when there is none).</summary>
        public static uint GetCandidateSourceType(string uid)
        {
            Property c = Find(uid);
            return c == null ? (uint)FriendSource.kFriendSourceUnknown : c.get_uint32(UsersProvider.kCandSource);
        }

        /// <summary>How many requests asked of this user are still unread.</summary>
        public static uint GetNumberOfNewCandidateFriends()
        {
            EngineAccount me = Me();
            if (me == null) return 0;
            lock (EngineServer.Sync)
                return (uint)me.Candidates.Values.Count(c => c.get_uint32(UsersProvider.kCandAction) == (uint)ActionType.kTellToMe && c.get_uint8(UsersProvider.kCandRead) == 0);
        }

        public static bool HasCandidate(string uid)
        {
            return Find(uid) != null;
        }

        public static void InvokeDeleteCandidate(string uid)
        {
            EngineAccount me = Me();
            if (me == null || string.IsNullOrEmpty(uid)) return;
            bool removed;
            lock (EngineServer.Sync) removed = me.Candidates.Remove(uid);
            if (removed) Changed();
        }

        public static void InvokeDeleteAllCandidates()
        {
            EngineAccount me = Me();
            if (me == null) return;
            int count;
            lock (EngineServer.Sync)
            {
                count = me.Candidates.Count;
                me.Candidates.Clear();
            }
            if (count > 0) Changed();
        }

        public static void InvokeSetCandidateFriendsRead(IList<string> uids)
        {
            EngineAccount me = Me();
            if (me == null || uids == null) return;
            bool any = false;
            lock (EngineServer.Sync)
            {
                foreach (string uid in uids)
                {
                    Property c;
                    if (uid != null && me.Candidates.TryGetValue(uid, out c) && c.get_uint8(UsersProvider.kCandRead) == 0)
                    {
                        c.put_uint8(UsersProvider.kCandRead, 1);
                        any = true;
                    }
                }
            }
            if (any) Changed();
        }

        // ---- engine side ----

        internal static void Changed()
        {
            EngineQueue.Answer(() => changed_cb_);
        }

        private static Property Find(string uid)
        {
            EngineAccount me = Me();
            if (me == null || string.IsNullOrEmpty(uid)) return null;
            lock (EngineServer.Sync)
            {
                Property c;
                return me.Candidates.TryGetValue(uid, out c) ? c.Clone() : null;
            }
        }

        private static EngineAccount Me()
        {
            return EngineServer.FindByUid(PrilalixCoreProvider.GetUid());
        }
    }
}
