/*
 * Wraps VoipProvider calls for calling features. Invoke* methods send requests for config,
 * permissions, presented resources, time limits and reports. The Get*, Is* and Has* methods read
 * the provider's current state back as quotas, balances and enable flags. Request timestamps live
 * in VoipService's DataSet, fetched from DataCenter, and InvokeGetVoipReport also writes to it.
 * CreateCallRecord fills the type-specific fields of a display record before running the
 * GetCallConnectState, GetName and GetShowNumber extensions, which read them; the remaining
 * helpers map error codes, number checks and URL suffixes to resource texts and page addresses.
 */
using Json;
using prilalix.Data;
using nbiz.provider;
using System.Collections.Generic;
using System.Linq;
using prilalix.Common.Utilities;
using System;
using prilalix.Common;
using prilalix.Resources;
namespace prilalix.Service.Helpers
{
    public static class VoipHelper
    {
        #region Init
        /// <summary>
        /// Sends the startup requests in a fixed sequence: config, presented resources, banner and
        /// savings stats. The permission request is sent only when AuthProvider reports a switched
        /// IP.
        /// </summary>
        public static void InitData()
        {
            InvokeGetVoipConfig();
            InvokeQueryPresentedResource(); //得到试用资源
            InvokeGetActivityBanner();
            InvokeGetSaveMoneyStats();
            if (AuthProvider.HasSwitchedIP())
            {
                InvokeGetIsEnabled();
            }
        }

        #endregion

        #region Request Action

        public static void InvokeGetVoipConfig()
        {
            VoipProvider.InvokeGetVoipConfig();
        }

        public static void InvokeGetSaveMoneyStats()
        {
            // Defaults to 0 when VoipService is not registered, so the provider then receives 0
            // instead of a stored request time.
            var timestamp = 0;
            var voipService = DataCenter.GetService<VoipService>();
            if (voipService != null)
            {
                timestamp = voipService.DataSet.LastSaveMoneyStatsRequestTime;
            }
            VoipProvider.InvokeGetSaveMoneyStats(timestamp);
        }

        public static void InvokeQueryPresentedResource()
        {
            // Same fallback to 0 as above when VoipService is absent.
            var timestamp = 0;
            var voipService = DataCenter.GetService<VoipService>();
            if (voipService != null)
            {
                timestamp = voipService.DataSet.LastPresentedVoipResourceRequestTime;
            }
            VoipProvider.InvokeGetQueryPresentedResources(timestamp);
        }

        public static void InvokeGetActivityBanner()
        {
        }

        public static void InvokeGetIsEnabled()
        {
            // All three permission properties are sent as empty strings; only their presence in
            // the Property is set here.
            var permission = new Property();
            permission.put_string((uint)KVoipPermissionPropertyId.kVoipPermissionPropertyVersion, string.Empty);
            permission.put_string((uint)KVoipPermissionPropertyId.kVoipPermissionPropertyPlat, string.Empty);
            permission.put_string((uint)KVoipPermissionPropertyId.kVoipPermissionPropertyCh, string.Empty);

            VoipProvider.InvokeVoipPermission(permission);
        }

        public static void InvokeGetYxTelTimeLimit(YxCallQuotaType type)
        {
            VoipProvider.InvokeGetTimeLimit(type);
        }

        public static void UpdateYxCallTime()
        {

            // Nothing is requested while the permission state says calling is off; see IsEnabled
            // for the exact conditions.
            if (!IsEnabled())
            {
                return;
            }

            // Each GetQuota call reads the provider's time-limit data afresh, so the three values
            // come from three separate reads.
            var inland_quota = GetQuota(VoipQuotaType.kVoipQuotaTypeInland);
            var overseas_quota = GetQuota(VoipQuotaType.kVoipQuotaTypeOversea);
            var conference_quota = GetQuota(VoipQuotaType.kVoipQuotaTypeConf);


            // The ECP request goes out only when there are no new presented resources and both the
            // inland and conference quotas are at or below zero. For example, inland 0, conference
            // 0 and no new resources sends the ECP request.
            if (!HasNewPresentedResources() && inland_quota.Quota <= 0 && conference_quota.Quota <= 0)
            {
                //要更新普通时长
                InvokeGetYxTelTimeLimit(YxCallQuotaType.ECP);
            }

            if (overseas_quota.Quota <= 0)
            {
                //要更新漫游时长
                InvokeGetYxTelTimeLimit(YxCallQuotaType.ROAMING);
            }
            if (HasNewPresentedResources())
            {
                if (overseas_quota.Quota <= 0)
                {
                    //要更新漫游时长
                    InvokeGetYxTelTimeLimit(YxCallQuotaType.ROAMING);
                }
            }
            else
            {
                // Without new presented resources, any one quota at or below zero triggers the
                // INLAND request. For example, inland 30, overseas 0 and conference 10 sends
                // ROAMING above and INLAND here, but not ECP.
                if (overseas_quota.Quota <= 0 || inland_quota.Quota <= 0 || conference_quota.Quota <= 0)
                {
                    //更新合作时长
                    InvokeGetYxTelTimeLimit(YxCallQuotaType.INLAND);
                }
            }
        }

        #endregion

        #region Data Action

        public static VoipConfig GetVoipConfig()
        {
            // Returns null when the provider has no config; otherwise copies only the user name
            // and password into a new VoipConfig.
            var pro = VoipProvider.GetVoipConfig();
            if (pro != null)
            {
                var config = new VoipConfig();
                config.UserName = pro.get_string((uint)KVoipConfigPropertyId.kVoipConfigPropUserName); ;
                config.Password = pro.get_string((uint)KVoipConfigPropertyId.kVoipConfigPropUserPassword); ;
                return config;
            }

            return null;
        }

        public static void GetVoipBalance(out int overseas, out int inland)
        {
            // Both out values come from one time-limit snapshot, so they agree with each other.
            var timer_limit = VoipProvider.GetVoipTimeLimit();

            overseas = timer_limit.overseas_balance_;
            inland = timer_limit.inland_balance_;

        }

        public static VoipPermissionParam GetPermissionInfo()
        {
            var param = VoipProvider.GetPermissionParam();
            return param;
        }

        public static int GetNewPresentedResources()
        {
            // Rounds each presented quota up to whole blocks of 60 and returns the smaller count.
            // inland_ecp_quota_ 125 gives 3 and inland_conf_quota_ 300 gives 5, so the result is
            // 3; a quota of 0 on either side makes the result 0.
            var param = VoipProvider.GetPresentedResourcesParam();

            var count = Convert.ToInt32(Math.Min(Math.Ceiling(param.inland_ecp_quota_ / 60.0), Math.Ceiling(param.inland_conf_quota_ / 60.0)));

            return count;
        }

        public static bool HasNewPresentedResources()
        {
            var param = VoipProvider.GetPresentedResourcesParam();
            return param.is_new_presented_;
        }

        public static void InvokeEcpMakeConference(IEnumerable<string> phone_nums)
        {
            // At least two numbers are required. Count() enumerates the sequence once for the
            // check, and ToList enumerates it again for the provider.
            if (phone_nums == null || phone_nums.Count() < 2)
            {
                throw new ArgumentException("InvokeGetConfInfo phone_nums must be lager than 2");
            }
            VoipProvider.InvokeEcpMakeConference(phone_nums.ToList());
        }

        public static void InvokeGetP2PCallPrediction(string uid)
        {
            // Whitespace-only ids are rejected like null or empty ones, before anything reaches
            // the provider.
            if (string.IsNullOrWhiteSpace(uid))
            {
                throw new ArgumentException("InvokeGetP2PCallPrediction argument error");
            }
            VoipProvider.InvokeGetP2PCallPrediction(uid);
        }

        public static void InvokeEcpMakeCall(string phone_num, string show_num, string show_name, long channel_id)
        {
            if (string.IsNullOrWhiteSpace(phone_num))
            {
                throw new ArgumentException("phone num is empty or null");
            }
            VoipProvider.InvokeEcpMakeCall(phone_num, show_num, show_name, channel_id);
        }

        /// <summary>
        /// 获取是否显示话费总结
        /// </summary>
        public static void InvokeGetVoipReport(KVoipInvitationReportType type)
        {
            // Only the call-activity report type is throttled; every other type goes straight to
            // the provider.
            if (type == KVoipInvitationReportType.kVoipInvitationReportTypeCallAct)
            {
                var voip_service = DataCenter.GetService<VoipService>();
                if (voip_service == null)
                {
                    // Without VoipService there is nowhere to record the request time, so the
                    // call-activity request is skipped entirely.
                    return;
                }

                var time_stamp = voip_service.DataSet.LastReportTabActionRequestTime ?? DateTime.Now;
                // The request is allowed when no time was stored or at least 3 hours have passed.
                // With a last request at 10:00, a call at 12:30 is 2.5 hours later and returns; a
                // call at 13:00 is exactly 3 hours later and passes.
                var is_can_request = !voip_service.DataSet.LastReportTabActionRequestTime.HasValue || ((DateTime.Now - time_stamp).TotalHours >= 3);

                if (!is_can_request) return;

                // The stamp is updated before the request is sent, so another call within 3 hours
                // is skipped even if this request fails.
                voip_service.DataSet.LastReportTabActionRequestTime = DateTime.Now;
            }


            VoipProvider.InvokeGetVoipReport(type);
        }

        public static VoipQuota GetQuota(VoipQuotaType type)
        {
            var timer_limit = VoipProvider.GetVoipTimeLimit();
            return GetQuota(type, timer_limit);
        }

        public static VoipQuota GetQuota(VoipQuotaType type, VoipGetTimeLimitParam param)
        {
            // Maps a quota type to the matching pair of fields in param; the conference type uses
            // the inland_conf_ fields. An unknown type returns a new VoipQuota with neither field
            // assigned.
            var quota = new VoipQuota();

            switch (type)
            {
                case VoipQuotaType.kVoipQuotaTypeInland:
                    {
                        quota.Quota = param.inland_quota_;
                        quota.Balance = param.inland_balance_;
                        break;
                    }
                case VoipQuotaType.kVoipQuotaTypeOversea:
                    {
                        quota.Quota = param.overseas_quota_;
                        quota.Balance = param.overseas_balance_;
                        break;
                    }
                case VoipQuotaType.kVoipQuotaTypeConf:
                    {
                        quota.Quota = param.inland_conf_quota_;
                        quota.Balance = param.inland_conf_balance_;
                        break;
                    }
                default:
                    break;
            }

            return quota;
        }



        public static bool IsInOverseas()
        {
            // Returns true only for a foreign IP while service_init_state_ is false. The same
            // false init state is required by every Is*Enabled check below.
            var param = VoipProvider.GetPermissionParam();
            var isIpForeign = param.is_ip_foreign_;
            var serviceInitState = param.service_init_state_;

            return isIpForeign && !serviceInitState;
        }

        public static bool IsEnabled()
        {
            var param = VoipProvider.GetPermissionParam();
            var serviceInitState = param.service_init_state_;
            var serviceEnable = param.service_enable_;
            var voipCallEnable = param.voip_call_enable_;
            var ecpCallEnable = param.ecp_call_enable_;
            var confCallEnable = param.ecp_conf_enable_;
            // Needs the init state off, the service on and at least one of the three call kinds
            // on. For example, service on with only conference enabled still returns true. The
            // flags and the result are logged on every call.
            bool status = !serviceInitState && serviceEnable && (voipCallEnable || ecpCallEnable || confCallEnable);
            LogHelper.LogApp("{0},{1},{2},{3},{4},{5}", param.service_init_state_, param.service_enable_, param.voip_call_enable_, param.ecp_call_enable_, param.ecp_conf_enable_, status);
            return status;
        }

        public static bool IsConfEnabled()
        {
            var param = VoipProvider.GetPermissionParam();
            var serviceInitState = param.service_init_state_;

            return param.ecp_conf_enable_ && !serviceInitState;
        }

        public static bool HasCallActivity()
        {
            var voip_service = DataCenter.GetService<VoipService>();
            // Reads the cached activity flag from VoipService and returns false when that service
            // is not registered.
            return voip_service != null && voip_service.DataSet.IsCallActEnable;
        }

        public static bool IsEcpEnabled()
        {
            var param = VoipProvider.GetPermissionParam();
            var serviceInitState = param.service_init_state_;

            return param.ecp_call_enable_ && !serviceInitState;
        }

        public static bool IsVoipEnabled()
        {
            var param = VoipProvider.GetPermissionParam();
            var serviceInitState = param.service_init_state_;

            return param.voip_call_enable_ && !serviceInitState;
        }

        public static bool HasVoipQuota()
        {
            var inland_quota = GetQuota(VoipQuotaType.kVoipQuotaTypeInland);
            var overseas_quota = GetQuota(VoipQuotaType.kVoipQuotaTypeOversea);
            var conference_quota = GetQuota(VoipQuotaType.kVoipQuotaTypeConf);

            // Checks Quota, not Balance, and is true as soon as any one of the three kinds has
            // quota above zero.
            return inland_quota.Quota > 0 || overseas_quota.Quota > 0 || conference_quota.Quota > 0;
        }



        public static bool HasInlandRemainTime()
        {
            // Looks at Balance rather than Quota, and always returns false while IsInOverseas is
            // true.
            if (!IsInOverseas())
            {
                var inland_quota = GetQuota(VoipQuotaType.kVoipQuotaTypeInland);
                if (inland_quota.Balance > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool HasRemainTime()
        {
            // Picks the overseas quota when IsInOverseas is true and the inland one otherwise,
            // then tests only its Balance; the conference balance is not considered.
            VoipQuota quota = null;
            if (!IsInOverseas())
            {
                quota = GetQuota(VoipQuotaType.kVoipQuotaTypeInland);
            }
            else
            {
                quota = GetQuota(VoipQuotaType.kVoipQuotaTypeOversea);
            }
            if (quota.Balance > 0)
            {
                return true;
            }

            return false;
        }

        public static bool HasConfRemainTime()
        {
            // Reads the conference quota's Balance, and returns false while IsInOverseas is true.
            if (!IsInOverseas())
            {
                var inland_quota = GetQuota(VoipQuotaType.kVoipQuotaTypeConf);
                if (inland_quota.Balance > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public static void DeleteCallRecords(CombinedCallRecord combined_record)
        {
            // A null record is ignored. Otherwise the serial of every record in the combined entry
            // is passed in a single delete call.
            if (combined_record == null)
            {
                return;
            }

            // Select is lazy; the ToList below materializes the ids once for the provider.
            var sids = combined_record.Records.Select(r => r.Sid);

            VoipProvider.DeleteYxCallRecords(sids.ToList());
        }

        public static BaseCallRecord CreateCallRecord(YXCallRecord yx_callrecord)
        {
            if (yx_callrecord == null)
            {
                return null;
            }

            BaseCallRecord record = null;

            // The model's runtime type decides the record kind; a model of any other type yields
            // null.
            if (yx_callrecord is PrivateCallRecordModel)
            {
                record = new PrivateCallRecord();
            }
            else if (yx_callrecord is FreeCallModel)
            {
                record = new FreeCallRecord();
            }

            if (record == null)
            {
                return null;
            }

            // Common fields come from the record base before the subtype-specific fields are set.
            var model = yx_callrecord.GetRecordBase();

            record.CallDate = model.call_date_.ToDateTime();
            record.Duration = model.duration_;
            record.IsConnected = model.is_connected_;
            record.IsSender = model.is_sender_;
            record.Sid = model.serial_;
            record.CallType = model.call_type_;

            if (record is PrivateCallRecord)
            {
                var private_yx_callrecord = yx_callrecord as PrivateCallRecordModel;
                var private_record = record as PrivateCallRecord;

                private_record.ConferenceId = private_yx_callrecord.GetConfId();
                private_record.CallNumber = private_yx_callrecord.GetFullNumber();
                private_record.FullNumber = private_yx_callrecord.GetNumber();
                private_record.IsInactive = private_yx_callrecord.IsInActive();
                private_record.Numbers = private_yx_callrecord.GetPhoneNums().ToList();
            }
            else if (record is FreeCallRecord)
            {
                var free_yx_callrecord = yx_callrecord as FreeCallModel;
                var free_record = record as FreeCallRecord;

                free_record.Uid = free_yx_callrecord.GetUserId();
                free_record.YXCallConnectType = free_yx_callrecord.GetConnectType();
                free_record.ChannelId = free_yx_callrecord.GetChanelId();
            }

            // These three run last because they read fields set above, such as IsInactive,
            // Numbers, Uid and YXCallConnectType. Moving them earlier would compute from default
            // values.
            record.CallConnectState = record.GetCallConnectState();
            record.Name = record.GetName();
            record.Content = record.GetShowNumber();

            return record;
        }

        public static CallConnectState GetCallConnectState(this BaseCallRecord record)
        {
            var state = CallConnectState.kYxCallConnectStateNone;

            if (record == null)
            {
                return state;
            }
            // For private calls, an inactive record gives None, and a call that is not connected
            // with zero duration gives Cancel. Anything else is CallOut or CallIn by IsSender, so
            // an unconnected 30-long call by the sender still counts as CallOut.
            if (record is PrivateCallRecord)
            {
                var private_record = record as PrivateCallRecord;

                if (private_record.IsInactive)
                {
                    return state;
                }

                if (!private_record.IsConnected && private_record.Duration == 0)
                {
                    state = CallConnectState.kYxCallConnectStateCancel;
                }
                else
                {
                    if (private_record.IsSender)
                    {
                        state = CallConnectState.kYxCallConnectStateCallOut;
                    }
                    else
                    {
                        state = CallConnectState.kYxCallConnectStateCallIn;
                    }
                }

            }
            else if (record is FreeCallRecord)
            {
                var ecp_record = record as FreeCallRecord;

                // For free calls, a connected call needs a positive duration, else it stays None.
                // An unconnected call maps the sender's connect type to Cancel, Busy or NoAnswer,
                // leaves other sender types as None, and turns any unconnected incoming call into
                // NoAccept.
                if (ecp_record.IsConnected)
                {
                    if (ecp_record.IsSender && ecp_record.Duration > 0)
                    {
                        state = CallConnectState.kYxCallConnectStateCallOut;
                    }
                    else if (!ecp_record.IsSender && ecp_record.Duration > 0)
                    {
                        state = CallConnectState.kYxCallConnectStateCallIn;
                    }
                }
                else
                {
                    if (ecp_record.IsSender && ecp_record.YXCallConnectType == YXCallConnectType.kCanceled)
                    {
                        state = CallConnectState.kYxCallConnectStateCancel;
                    }
                    else if (ecp_record.IsSender && ecp_record.YXCallConnectType == YXCallConnectType.kBusy)
                    {
                        state = CallConnectState.kYxCallConnectStateBusy;
                    }
                    else if (ecp_record.IsSender && ecp_record.YXCallConnectType == YXCallConnectType.kNoAnswer)
                    {
                        state = CallConnectState.kYxCallConnectStateNoAnswer;
                    }
                    else if (!ecp_record.IsSender)
                    {
                        state = CallConnectState.kYxCallConnectStateNoAccept;
                    }
                }
            }

            return state;
        }

        public static string GetName(this BaseCallRecord record)
        {
            if (record == null)
            {
                return null;
            }
            var name = string.Empty;
            // A protected private call shows the phone book name when the number is saved, else
            // the raw FullNumber. A multi-call shows a fixed resource text, and other private call
            // types stay empty. A free call uses the display name for its Uid.
            if (record is PrivateCallRecord)
            {
                var private_record = record as PrivateCallRecord;
                if (private_record.CallType == YxCallType.kProtected)
                {
                    if (UsersHelper.IsMobileInPhoneBook(private_record.FullNumber))
                    {
                        name = UsersHelper.GetNameForPhoneBook(private_record.FullNumber);
                    }
                    else
                    {
                        name = private_record.FullNumber;
                    }
                }
                else if (private_record.CallType == YxCallType.kMultiCall)
                {
                    name = AppResources.Current["ConfCall"];
                }
            }
            else if (record is FreeCallRecord)
            {
                var ecp_record = record as FreeCallRecord;
                name = UsersHelper.GetUserShowName(ecp_record.Uid);
            }
            return name;
        }

        public static string GetShowNumber(this BaseCallRecord record)
        {
            if (record == null)
            {
                return null;
            }
            var name = string.Empty;
            if (record is PrivateCallRecord)
            {
                var private_record = record as PrivateCallRecord;
                if (private_record.CallType == YxCallType.kProtected)
                {
                    // For protected calls this complements GetName: a saved number shows the
                    // number here while GetName shows the contact name, and an unsaved one shows a
                    // placeholder text because GetName already shows the raw number.
                    if (!UsersHelper.IsMobileInPhoneBook(private_record.FullNumber))
                    {
                        name = AppResources.Current["UnsavedPhoneNumber"];
                    }
                    else
                    {
                        name = private_record.FullNumber;
                    }
                }
                else if (private_record.CallType == YxCallType.kMultiCall)
                {
                    // Needs at least two entries in Numbers, since it reads indexes 0 and 1. With
                    // more than two, the pair is passed to the formatter together with the total;
                    // for example, four numbers give the formatter applied to "A,B" and 4.
                    var word = string.Format("{0},{1}", UsersHelper.GetNameForPhoneBook(private_record.Numbers[0]), UsersHelper.GetNameForPhoneBook(private_record.Numbers[1]));
                    if (private_record.Numbers.Count > 2)
                    {
                        word = string.Format(AppResources.Current["CallRecordNameFormatter"], word, private_record.Numbers.Count);
                    }
                    name = word;
                }
            }
            else if (record is FreeCallRecord)
            {
                // Free calls always show the same resource text, whatever the record's fields
                // hold.
                name = AppResources.Current["NetCall"];
            }
            return name;
        }

        public static List<Stranger> ConvertToPhoneContact(IEnumerable<string> numbers)
        {
            var user_service = DataCenter.GetService<UserService>();
            // Returns null rather than an empty list when the input is null or empty, or when the
            // user service or its phone book is missing.
            if (numbers == null || numbers.Count() == 0 || user_service == null || user_service.DataSet.PhoneBookCollection == null)
            {
                return null;
            }

            var strangers = new List<Stranger>();
            // The phone book is copied to a list once, so every lookup below searches the same
            // snapshot.
            var stranger_list = user_service.DataSet.PhoneBookCollection.ToList();

            // The output keeps the input order and includes duplicates, one entry per input
            // number.
            foreach (var number in numbers)
            {
                // Matching is exact string equality on PhoneNumber. An unmatched number becomes a
                // new Stranger whose name is the number itself.
                var stranger = stranger_list.AsParallel().FirstOrDefault(s => s.PhoneNumber == number);
                if (stranger == null)
                {
                    stranger = new Stranger { Name = number, PhoneNumber = number };
                }
                strangers.Add(stranger);
            }

            return strangers;
        }

        public static int CheckNumber(string number, out string fixed_number)
        {
            // Returns 0 for a mobile number, 1 for a telephone number whose fixed form is longer
            // than 8 characters, and -2 for a shorter one. Returns -1 when neither pattern
            // matches, leaving fixed_number empty. Mobile is tried first, so a number matching
            // both patterns counts as mobile.
            fixed_number = String.Empty;
            var match_mobile = Utils.MatchMobileNumber(number);
            if (!String.IsNullOrWhiteSpace(match_mobile))
            {
                fixed_number = Utils.FixedNumber(match_mobile);

                return 0;
            }

            var match_tel = Utils.MatchTelNumber(number);
            if (!String.IsNullOrWhiteSpace(match_tel))
            {
                fixed_number = Utils.FixedNumber(match_tel);
                // Boundary example: a fixed form of 8 characters gives -2, and one of 9 characters
                // gives 1.
                if (fixed_number.Length <= 8)
                {
                    return -2;
                }
                return 1;
            }

            return -1;
        }

        public static void Deserialize(this StarPresentResources spr, string json)
        {
            // Blank or whitespace input throws ArgumentNullException instead of leaving spr
            // unchanged.
            if (string.IsNullOrWhiteSpace(json))
            {
                throw new ArgumentNullException("StarPresentResources json");
            }
            var jsondict = JsonParser.FromJson(json);
            object value = null;

            // Every key is optional, and a missing key leaves the existing field untouched.
            // Convert.ToUInt32 throws on values that are negative or not numeric.
            if (jsondict.TryGetValue("star", out value))
            {
                spr.StarLevel = Convert.ToUInt32(value);
            }

            if (jsondict.TryGetValue("title", out value))
            {
                spr.Title = value.ToString();
            }

            if (jsondict.TryGetValue("quota", out value))
            {
                spr.Quota = Convert.ToUInt32(value);
            }
            if (jsondict.TryGetValue("info", out value))
            {
                spr.Info = value.ToString();
            }
            if (jsondict.TryGetValue("expire", out value))
            {
                spr.Expire = value.ToString();
            }
        }

        public static string Serizalize(this NewbieGuideCallRecord record)
        {
            // Only CallDate is written; Name and Content are not stored because Deserialize
            // rebuilds them from resources.
            var dict = new Dictionary<string, object>();
            dict["call_date"] = record.CallDate;

            var json = JsonParser.ToJson(dict);
            return json;

        }
        public static void Deserialize(this NewbieGuideCallRecord record, string json)
        {
            var dict = JsonParser.FromJson(json);
            // Throws KeyNotFoundException when call_date is absent. A value that is not a string
            // becomes null through the as cast, and DateTime.Parse then throws.
            record.CallDate = DateTime.Parse(dict["call_date"] as string);
            record.Name = prilalix.Resources.AppResources.Current["VoipNewbieGuideTitle"];
            record.Content = prilalix.Resources.AppResources.Current["VoipNewbieGuideSubtitle"];
        }

        public static string GetUsersNotMatch(int total, int min, int max)
        {
            // Below min, the lower-limit text is filled with min; above max, the upper-limit text
            // is filled with max. With min 2 and max 9, total 1 gives the lower text with 2, total
            // 12 the upper text with 9, and total 5 returns null. A blank resource text also gives
            // null.
            var word = total < min ? AppResources.Current["ConfLowerLimitFormatter"] : (total > max ? AppResources.Current["ConfUpperLimitFormatter"] : null);
            if (!string.IsNullOrWhiteSpace(word))
            {
                return string.Format(word, total < min ? min : max);
            }

            return null;
        }

        public static string GetConferenceError(int error_code)
        {
            // Timeouts from either the request layer or the server are checked first and return
            // the network text at once.
            if (error_code == (int)NBizNetErrorCode.kRequestTimeout || error_code == (int)BosNetCommunication.ResCode.SERVER_TIMEOUT)
            {
                return prilalix.Resources.AppResources.Current["NetUnavailable"];
            }

            string content = string.Empty;

            // Codes from different enums are compared as plain ints, so if two of them share a
            // value the earlier branch wins. Any unmatched code falls back to the unknown-error
            // text.
            if (error_code == (int)KConfError.kConfErrorNotEnoughUsers)
            {
                content = prilalix.Resources.AppResources.Current["CalleeSizeOutOfRange"];
            }
            else if (error_code == (int)BosNetCommunication.ResCode.SERVER_BUSY ||
                     error_code == (int)BosNetCommunication.ResCode.SERVER_CONFLICT)
            {
                content = prilalix.Resources.AppResources.Current["CallBusy"];
            }
            else if (error_code == (int)KConfError.kConfErrorForbidden)
            {
                content = prilalix.Resources.AppResources.Current["CallForbidden"];
            }
            else if (error_code == (int)KConfError.kConfErrorConnected)
            {
                content = prilalix.Resources.AppResources.Current["CallIsExsited"];
            }
            else if (error_code == (int)KConfError.kConfErrorConfHost)
            {
                content = prilalix.Resources.AppResources.Current["CallUnavailable"];
            }
            else
            {
                content = prilalix.Resources.AppResources.Current["CallUnknownError"];
            }
            return content;
        }

        public static string GetEcpCallError(int error_code)
        {
            if (error_code == (int)NBizNetErrorCode.kRequestTimeout || error_code == (int)BosNetCommunication.ResCode.SERVER_TIMEOUT)
            {
                return prilalix.Resources.AppResources.Current["NetUnavailable"];
            }

            string content = string.Empty;

            // Follows the same ordering as GetConferenceError, with extra branches for the daily
            // and monthly call-count limits.
            if (error_code == (int)ECPCallError.kECPCallErrorCallerNoPhone)
            {
                content = prilalix.Resources.AppResources.Current["UserHaveNotBindPhone"];
            }
            else if (error_code == (int)BosNetCommunication.ResCode.SERVER_BUSY ||
                     error_code == (int)BosNetCommunication.ResCode.SERVER_CONFLICT)
            {
                content = prilalix.Resources.AppResources.Current["CallBusy"];
            }
            else if (error_code == (int)ECPCallError.kECPCallErrorNotSurportedPhone)
            {
                content = prilalix.Resources.AppResources.Current["NotSurportedPhone"];
            }
            else if (error_code == (int)ECPCallError.kECPCallErrorForbidden)
            {
                content = prilalix.Resources.AppResources.Current["CallForbidden"];
            }
            else if (error_code == (int)ECPCallError.kECPCallErrorConnected)
            {
                content = prilalix.Resources.AppResources.Current["CallIsExsited"];
            }
            else if (error_code == (int)ECPCallError.kECPCallErrorConfHost)
            {
                content = prilalix.Resources.AppResources.Current["CallUnavailable"];
            }
            else if (error_code == (int)VoipError.kVoipErrorDailyPhoneJam)
            {
                content = AppResources.Current["YxCallNumberDayLimit"];
            }
            else if (error_code == (int)VoipError.kVoipErrorMonthlyPhoneJam)
            {
                content = AppResources.Current["YxCallNumberMonthLimit"];
            }
            else
            {
                content = prilalix.Resources.AppResources.Current["CallUnknownError"];
            }

            return content;
        }



        public static string GetPrilalixCallPreUrl()
        {
            // Returns only the page prefix for the call product; GetPrilalixCallUrl instead builds
            // a full page address from a suffix name.
            return ServiceAddressManager.GetProductPageUrlPrefix(ServiceAddrType.PrilalixCall);
        }

        public static string AssembleBalanceLimitUrl()
        {
            return GetPrilalixCallUrl(PrilalixCallUrlSuffix.Balance);
        }

        private static string GetPrilalixCallUrl(PrilalixCallUrlSuffix type)
        {
            // The enum member name itself becomes the page path, so renaming a PrilalixCallUrlSuffix
            // member changes the URL.
            return ServiceAddressManager.GetProductPageUrl(ServiceAddrType.PrilalixCall, type.ToString());
        }

        public static string AssembleYxCallDetailUrl(YxCallType type)
        {
            string suffix = null;
            // Maps each supported call type to its remaining-time page. Any other type throws an
            // ArgumentException carrying the numeric value of type.
            switch (type)
            {
                case YxCallType.kProtected:
                    suffix = GetPrilalixCallUrl(PrilalixCallUrlSuffix.PrivateLineRemaining);
                    break;
                case YxCallType.kOverseas:
                    suffix = GetPrilalixCallUrl(PrilalixCallUrlSuffix.RoamingRemaining);
                    break;
                case YxCallType.kMultiCall:
                    suffix = GetPrilalixCallUrl(PrilalixCallUrlSuffix.MutiCallRemaining);
                    break;
                default:
                    throw new ArgumentException(string.Format("AssembleYxCallDetailUrl Not surported YxCallType {0}", (int)type));
            }

            return suffix;
        }

        public static string AssembleYxCallDetailUrl()
        {
            // This parameterless overload returns the general detail page rather than a per-type
            // one.
            return GetPrilalixCallUrl(PrilalixCallUrlSuffix.Detail);
        }

        public static string AssembleYxCallIntroUrl()
        {
            return GetPrilalixCallUrl(PrilalixCallUrlSuffix.Introduce);
        }

        public static string AssembleYxCallBeginnerGuideUrl()
        {
            return GetPrilalixCallUrl(PrilalixCallUrlSuffix.BeginnerGuide);
        }

        #endregion
    }
}
