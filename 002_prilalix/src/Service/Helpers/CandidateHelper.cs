/*
 * Builds the list of suggested friends and marks suggestions as read, working through
 * CandidateProvider, UsersHelper and the CandidateService data set. GetCandidateFriends lets the
 * provider fill a list of properties, turns each into a CandidateFriend, and attaches a relation
 * state and a display reason. GetUserState and GetReason query UsersHelper relation checks in a
 * fixed priority order, so the first matching case wins. SetCandidateFriendsRead works on given
 * ids or, when none are given, on every candidate currently held by CandidateService.
 */
using System.Collections.Generic;
using System.Linq;
using nbiz.provider;
using prilalix.Common;
using prilalix.Data;
using prilalix.Resources;

namespace prilalix.Service.Helpers
{
    public static class CandidateHelper
    {
        public static List<CandidateFriend> GetCandidateFriends()
        {
            List<CandidateFriend> results = new List<CandidateFriend>();
            List<Property> properties = new List<Property>();
            // The provider fills the list passed in rather than returning one, so an empty list
            // here means no candidates.
            CandidateProvider.GetAllCandidateFriends(properties);
            foreach (Property pro in properties)
            {
                CandidateFriend cf = CandidateFriend.Create(pro);
                UsersHelper.CreateUserInfo(cf);
                // State and reason are computed after CreateUserInfo has filled in the user fields
                // they read.
                cf.UserState = CandidateHelper.GetUserState(cf.Uid);
                cf.Reason = CandidateHelper.GetReason(cf);
                results.Add(cf);                
            }
            // Duplicates are removed only after every entry has been fully built, using the
            // equality rules of CandidateFriendEquality.
            IEnumerable<CandidateFriend> distinctCandidates = results.Distinct(new CandidateFriendEquality());
            return distinctCandidates.ToList();
        }

        /// <summary>
        /// A null argument means every candidate held by CandidateService. An explicitly empty list
        /// sends nothing.
        /// </summary>
        public static void SetCandidateFriendsRead(List<string> uids = null)
        {
            if (uids == null)
            {
                CandidateService cs = DataCenter.GetService<CandidateService>();
                if (cs == null)
                {
                    return;
                }
                // If the data set has no candidate collection, uids stays null and the guard below
                // returns without calling the provider.
                if (cs.DataSet.Candidates != null)
                {
                    uids = new List<string>();
                    List<CandidateFriend> lookupInfo = cs.DataSet.Candidates.ToList();
                    foreach (CandidateFriend cf in lookupInfo)
                    {
                        uids.Add(cf.Uid);
                    }
                }
            }
            if (uids == null || uids.Count == 0)
            {
                return;
            }
            CandidateProvider.InvokeSetCandidateFriendsRead(uids);
        }

        public static UserState GetUserState(string uid)
        {
            if (string.IsNullOrWhiteSpace(uid))
            {
                return UserState.kNotPrilalixUser;
            }
            UserState retVal = UserState.kUnDefined;
            if (UsersHelper.IsFriend(uid))
            {
                retVal = UserState.kPrilalixFriend;
                return retVal;
            }
            if (UsersHelper.IsNeedMeVerify(uid))
            {
                retVal = UserState.kRecieveVerification;
                return retVal;
            }
            if (UsersHelper.IsInVerify(uid))
            {
                retVal = UserState.kWaitingVerification;
                return retVal;
            }
            retVal = UserState.kPrilalixStranger;
            return retVal;
        }
        
        /// <summary>
        /// Chooses the first text that applies: the requester's verify word, then a default verify
        /// tip if the source is known, then the candidate's message, then the phone-book name, then
        /// a by-phone note, and finally a "may know" text.
        /// </summary>
        public static string GetReason(this CandidateFriend cf)
        {
            string tips = string.Empty;
            string uid = cf.Uid;
            if (UsersHelper.IsNeedMeVerify(uid) && cf.VerifyWord.Length > 0)
            {
                tips = cf.VerifyWord;
            }
            else if (UsersHelper.IsNeedMeVerify(uid) && cf.FriendSource != FriendSource.kFriendSourceUnknown)
            {
                tips = AppResources.Current["DefaultVerifyTip"];
            }
            else if (cf.Msg.Length > 0)
            {
                tips = cf.Msg;
            }
            else
            {
                string mobile = UsersHelper.GetMobileInAddressBook(uid);
                string name = UsersHelper.GetNameForPhoneBook(mobile);
                if (!string.IsNullOrWhiteSpace(name))
                {
                    // The label and the name are joined by a full-width colon, for example label +
                    // "：" + "Anna".
                    tips = AppResources.Current["PhoneContact.Text"] + "：" + name;
                    return tips;
                }
                if (cf.FriendSource == FriendSource.kByPhone)
                {
                    tips = AppResources.Current["BeAddFriendByPhone"];
                    return tips;
                }
                tips = AppResources.Current["MayKnown"];
            }
            return tips;
        }
        
    }
}
