/*
 * Parses a server JSON reply about public accounts once, in the constructor, and keeps the root
 * object and its "result" object for the getters. The getters return the response code, the total
 * count and the account list. They fall back to -1, 0 or null when parsing failed or "result" is
 * absent. Each list entry becomes a RecommendAccount, whose follow status comes from the local
 * provider rather than from the reply.
 */
using System;
using System.Collections.Generic;
using Json;
using nbiz.provider;
using prilalix.Service.Helpers;

namespace prilalix.Data
{
    public class PublicAccountJsonPraser
    {
        private string _responseJosnString;
        private IDictionary<string, object> _rootDictionary;
        private IDictionary<string, object> _resultDictionary;

        /// <summary>
        /// Returned by GetResponseCode when there is no parsed root or its code value is null.
        /// </summary>
        public static readonly int ResponseError = -1;
        // json key define.
        public static class JsonResponseKey
        {
            public static readonly string Result = "result";
            public static readonly string Code = "code";
            public static readonly string Total = "total";
            public static readonly string List = "list";
            public static readonly string Pid = "pid";
            public static readonly string TimeTag = "timetag";
            public static readonly string VIcon = "vicon";
        }

        public PublicAccountJsonPraser(string json)
        {
            _responseJosnString = json;
            InitParams();
        }

        #region private methods

        /// <summary>
        /// Empty input or bad JSON leaves both dictionaries null; a missing "result" key leaves only
        /// the result dictionary null. A parse error is logged, so the getters then return their
        /// empty defaults and nothing is thrown.
        /// </summary>
        private void InitParams()
        {
            if (string.IsNullOrEmpty(_responseJosnString))
            {
                return;
            }

            try
            {
                _rootDictionary = JsonParser.FromJson(_responseJosnString);
                object result;
                _resultDictionary = _rootDictionary.TryGetValue(JsonResponseKey.Result, out result)
                    ? result as IDictionary<string, object>
                    : null;
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("PublicAccountJsonPraser Error:{0}", ex.Message);
                _rootDictionary = null;
                _resultDictionary = null;
            }
        }

        /// <summary>
        /// Returns the value's text, or an empty string when the dictionary is null or lacks the
        /// key. ConstructAccount reads every text field through it.
        /// </summary>
        public string GetValue(string key, IDictionary<string, object> dataDictionary)
        {
            if (dataDictionary != null && dataDictionary.ContainsKey(key))
            {
                Object value = dataDictionary[key];
                return value.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the "code" entry of the root object; a non-numeric value makes int.Parse throw
        /// FormatException.
        /// </summary>
        public int GetResponseCode()
        {
            if (this._rootDictionary != null)
            {
                var ret = this._rootDictionary[JsonResponseKey.Code];
                if (ret != null)
                {
                    return int.Parse(ret.ToString());
                }
            }

            return ResponseError;
        }

        /// <summary>
        /// Reads "total" from the result object; 0 comes back only when that object is absent.
        /// </summary>
        public int GetTotalAccountsCount()
        {
            if (this._resultDictionary != null)
            {
                int total = int.Parse(this._resultDictionary[JsonResponseKey.Total].ToString());
                return (total);
            }

            return 0;
        }

        /// <summary>
        /// The casts require "list" to be a List&lt;object&gt; of dictionaries. An empty list gives
        /// an empty result, while a missing result object gives null, so callers can tell the two
        /// apart.
        /// </summary>
        public List<PublicAccountBase> GetAccountsList()
        {
            if (_resultDictionary == null)
            {
                return null;
            }

            List<PublicAccountBase> results = new List<PublicAccountBase>();
            List<object> listArray = (List<object>)this._resultDictionary[JsonResponseKey.List];

            foreach (object item in listArray)
            {
                IDictionary<string, object> dataDictionary = (IDictionary<string, object>)item;
                PublicAccountBase account = ConstructAccount(dataDictionary);
                results.Add(account);
            }

            return (results);
        }

        #endregion private methods

        /// <summary>
        /// Builds a RecommendAccount from one list entry: pid and V icon as text, follow status
        /// from the local provider, and detail info mapped from the same dictionary into
        /// RecommendPublicAccountDetailedInfo.
        /// </summary>
        private PublicAccountBase ConstructAccount(IDictionary<string, object> dataDictionary)
        {
            RecommendAccount account = new RecommendAccount();
            account.Pid = GetValue(JsonResponseKey.Pid, dataDictionary);
            if (PublicAccountProvider.IsFollowed(account.Pid))
            {
                account.BaseInfo.FollowStatus = PublicFollowStatusTag.Followed;
            }
            else
            {
                account.BaseInfo.FollowStatus = PublicFollowStatusTag.Unfollowed;
            }
            string timeTag = GetValue(JsonResponseKey.TimeTag, dataDictionary);
            uint ntimeTag = 0;
            // A time tag that is missing or not an unsigned integer becomes 0. For example, "1024"
            // gives 1024, while "" or "-5" gives 0.
            if (uint.TryParse(timeTag, out ntimeTag))
            {
                account.BaseInfo.TimeTag = ntimeTag;
            }
            else 
            {
                account.BaseInfo.TimeTag = 0;
            }
            account.DetailInfo = Common.Utilities.JsonUtil.CreateObjectFromJson(dataDictionary, typeof(RecommendPublicAccountDetailedInfo)) as RecommendPublicAccountDetailedInfo;
            // extend V icon for recommend account.
            account.VIcon = GetValue(JsonResponseKey.VIcon, dataDictionary);

            return (account);
        }
    }
}
