/*
 * Keeps a candidate-friend collection in step with the provider. Onload registers a provider
 * callback. Each callback moves onto the main view's UI dispatcher, updates the unread count and,
 * once the collection exists, merges fresh data into it in place. RefreshCandidates builds the
 * collection on its first call. Later calls patch the existing items, so bound views see edits,
 * removals and inserts instead of a replaced list. OnUnload detaches the callback by passing null.
 */
using nbiz.provider;
using System;
using System.Collections.Generic;
using System.Linq;
using prilalix.Data;
using prilalix.Service.Helpers;


namespace prilalix.Service
{
    public class CandidateService : IService
    {
        /// <summary>
        /// Backed by a field created with the service, so this is never null, but its Candidates
        /// list stays null until RefreshCandidates first runs.
        /// </summary>
        public CandidateDataSet DataSet { get { return candidate_dataset_; } }
        public bool Onload()
        {
            CandidateProvider.SetCandidateCallback(CandidateChangedCallbackHandler);
            return true;
        }

        public bool OnUnload()
        {
            CandidateProvider.SetCandidateCallback(null);
            return true;
        }
        public void RefreshCandidates()
        {
            var candidates = CandidateHelper.GetCandidateFriends();
            if (DataSet.Candidates == null)
            {
                DataSet.Candidates = new CandidateFriendCollection(candidates);
                return;
            }

            // Keyed by Uid; ToDictionary throws ArgumentException if the fresh list holds the same
            // Uid twice.
            Dictionary<string, CandidateFriend> c_name_map = candidates.ToDictionary(c => c.Uid);

            var candidate_list = DataSet.Candidates;
            CandidateFriend template_candidate = null;
            CandidateFriend candidate = null;
            // The header has no increment because after RemoveAt the next item shifts into index
            // i; i only advances when the current item is kept.
            for (int i = 0; i < candidate_list.Count; )
            {
                template_candidate = candidate_list[i];
                if (c_name_map.TryGetValue(template_candidate.Uid, out candidate))
                {
                    template_candidate.Name = candidate.Name;
                    template_candidate.Reason = candidate.Reason;
                    template_candidate.Msg = candidate.Msg;
                    template_candidate.VerifyWord = candidate.VerifyWord;
                    template_candidate.UserState = candidate.UserState;
                    template_candidate.Read = candidate.Read;
                }
                else
                {
                    candidate_list.RemoveAt(i);
                    continue;
                }
                i++;
            }

            // Kept items are a subset of the fresh list, so a shorter list means some fresh Uids
            // are not present yet.
            if (candidate_list.Count < candidates.Count)
            {
                c_name_map.Clear();
                c_name_map = candidate_list.ToDictionary(c => c.Uid);
                for (int i = 0; i < candidates.Count; ++i)
                {
                    candidate = candidates[i];
                    if (!c_name_map.ContainsKey(candidate.Uid))
                    {
                        // New items go in at their index in the fresh list. For example, existing
                        // [A,B,C] and fresh [B,D,C] become [B,C] after A is removed, then D at i=1
                        // is inserted there, giving [B,D,C].
                        if (i == candidate_list.Count)
                        {
                            candidate_list.Add(candidate);
                        }
                        else
                        {
                            candidate_list.Insert(i, candidate);
                        }
                    }
                }
            }
        }
        private void CandidateChangedCallbackHandler()
        {
            // RunAsync queues the work on the UI thread and is not awaited, so this handler
            // returns before the count and list are updated.
            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                () =>
                {
                    DataSet.UnreadCandidate = CandidateProvider.GetNumberOfNewCandidateFriends();
                    if (DataSet.Candidates != null)
                    {
                        // Skipped until an explicit RefreshCandidates has created the list, so a
                        // provider notification alone never creates it.
                        RefreshCandidates();
                    }
                    AddressBookHelper.RefreshAddressBook();
                });
        }

        private CandidateDataSet candidate_dataset_ = new CandidateDataSet();
    }
}
