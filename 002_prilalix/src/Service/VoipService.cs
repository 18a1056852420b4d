/*
 * Bridges the native VoIP provider and sync provider to the app for the 易信 phone feature, keeping
 * a VoipDataSet of call records, quotas and statistics. Onload registers one private handler per
 * provider callback and OnUnload clears each one with null, so the two must be kept in step. Most
 * handlers only wrap the response code and parameter in VoipEventArgs and raise the matching
 * public event. Some also change the data set: call durations, new call records and saved-money
 * stats are written through the main view's dispatcher. LoadCallRecords builds the record list
 * once, and later callbacks edit that same list.
 */
using nbiz.provider;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Core;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service.Helpers;

namespace prilalix.Service
{
    /// <summary>
    /// 易信电话服务
    /// </summary>
    public class VoipService : IService
    {
        /// <summary>
        /// Exposes the single VoipDataSet held by this service; callers read and change its members
        /// but never swap the set itself.
        /// </summary>
        public VoipDataSet DataSet
        {
            get { return voip_dataset_; }
        }

        #region Events 

        /// <summary>
        /// 易信个人－获取易信电话设置信息
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> GetVoipConfigHandler;

        /// <summary>
        /// 易信个人－易信电话获取时限
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> GetTimeLimitHandler;

        /// <summary>
        /// 易信电话－获取时长
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> GetConfDurationHandler;

        /// <summary>
        /// 易信个人－获取P2P电话预约资费
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> GetP2PCallPredictionHandler;

        /// <summary>
        /// 易信个人－易信电话－获取会议信息
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> EcpMakeConfHandler;

        /// <summary>
        /// 易信个人－申请易信免费拨打权限
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> VoipPermissionHandler;

        /// <summary>
        /// 易信个人－易信电话－通过免费资费拨打电话
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> EcpMakeCallHandler;

        /// <summary>
        /// 易信电话－获取通话时长
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> GetEcpMakeCallDurationHandler;

        /// <summary>
        /// 易信电话－上报省钱统计信息
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> SaveMoneyStatsHandler;

        /// <summary>
        /// 易信电话－获取已领取资源
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> GetQueryPresentedResourcesHandler;

        /// <summary>
        /// 易信电话－获取赠送信息
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> InvitationInfoHandler;

        /// <summary>
        /// 易信电话－发起B->A的语音视频通话申请
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> InvitationHappenHandler;

        /// <summary>
        /// 易信电话－ 接收A->B的语音视频通话申请的应答
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> InvitationResultHandler;

        /// <summary>
        /// 易信电话－撤销申请
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> InvitationHistoryHandler;

        /// <summary>
        /// 易信电话－个人消息推送
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> CallNotifyHanlder;

        /// <summary>
        /// 易信电话－ 接收完成指定易钻数量任务的推送通知
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> StarPresentNotifyHandler;

        /// <summary>
        /// 易信电话－推送ecp电话的通话时长
        /// </summary>
        public event TypedEventHandler<object, VoipEventArgs> EcpNotifyStarHandler;


        #endregion

        /// <summary>
        /// 初始化易信电话服务
        /// </summary>
        public bool Onload()
        {
            // Quota changes pushed by the DataCenter reach DataChangedHanlder from here on;
            // OnUnload removes the same delegate, so the subscription does not pile up across load
            // cycles.
            DataCenter.VoipInfoHandler += DataChangedHanlder;
            VoipProvider.SetGetVoipConfigCallback(OnGetVoipConfigCallbackHandler);
            VoipProvider.SetGetTimeLimitCallback(OnGetTimeLimitCallbackHandler);
            VoipProvider.SetGetConfDurationCallback(OnGetConfDurationCallbackHandler);
            VoipProvider.SetGetP2PCallPredictionCallback(OnGetP2PCallPredictionCallbackHandler);
            VoipProvider.SetGetConfInfoCallback(OnEcpMakeConfCallbackHandler);
            VoipProvider.SetVoipPermissionCallback(OnVoipPermissionCallbackHandler);
            VoipProvider.SetEcpMakeCallCallback(OnEcpMakeCallCallbackHandler);
            VoipProvider.SetGetEcpMakeCallDurationCallback(OnGetEcpMakeCallDurationCallbackHandler);
            VoipProvider.SetSaveMoneyStatsCallback(OnSaveMoneyStatsCallback);
            VoipProvider.SetGetQueryPresentedResourcesCallback(OnGetQueryPresentedResourcesCallbackHandler);
            VoipProvider.SetAddCallRecordCallback(OnAddCallRecordCallbackHandler);
            // These callbacks are properties, set by assignment rather than through Set methods;
            // OnUnload assigns null to the same five.
            VoipProvider.EcpNotifyStarCallback = OnEcpNotifyStarCallbackHandler;

            VoipProvider.InvitationInfoCallback = OnInvitationInfoCallbackHandler;
            VoipProvider.InvitationHappenCallback = OnInvitationHappenCallbackHandler;
            VoipProvider.InvitationResultCallback = OnInvitationResultCallbackHandler;
            VoipProvider.InvitationHistoryCallback = OnInvitationHistoryCallbackHandler;

            // Call notifications and star-present notifications come from SyncProvider rather than
            // VoipProvider.
            SyncProvider.SetCallNotifyCallback(OnCallNotifyHanlder);
            SyncProvider.SetStarPresentNotifyCallback(OnStarPresentNotifyHandler);
            // Always reports success; no registration step is checked.
            return true;
        }

        /// <summary>
        /// 清理易信电话服务
        /// </summary>
        public bool OnUnload()
        {
            // Each line undoes the matching registration in Onload, so after unloading no provider
            // callback refers to this instance.
            DataCenter.VoipInfoHandler -= DataChangedHanlder;
            VoipProvider.SetGetVoipConfigCallback(null);
            VoipProvider.SetGetTimeLimitCallback(null);
            VoipProvider.SetGetConfDurationCallback(null);
            VoipProvider.SetGetP2PCallPredictionCallback(null);
            VoipProvider.SetGetConfInfoCallback(null);
            VoipProvider.SetVoipPermissionCallback(null);
            VoipProvider.SetEcpMakeCallCallback(null);
            VoipProvider.SetGetEcpMakeCallDurationCallback(null);
            VoipProvider.SetSaveMoneyStatsCallback(null);
            VoipProvider.SetGetQueryPresentedResourcesCallback(null);
            VoipProvider.SetAddCallRecordCallback(null);
            VoipProvider.EcpNotifyStarCallback = null;

            VoipProvider.InvitationInfoCallback = null;
            VoipProvider.InvitationHappenCallback = null;
            VoipProvider.InvitationResultCallback = null;
            VoipProvider.InvitationHistoryCallback = null;

            SyncProvider.SetCallNotifyCallback(null);
            SyncProvider.SetStarPresentNotifyCallback(null);
            return true;
        }
      
        /// <summary>
        /// 加载通话记录
        /// </summary>
        public void LoadCallRecords()
        {
            // The list is built only once; later calls do nothing while CombinedCallRecords is
            // non-null, and new records arrive through OnAddCallRecordCallbackHandler instead.
            if (DataSet.CombinedCallRecords == null)
            {
                // Quotas are refreshed first, so the data set holds current balances when the
                // records are shown.
                LoadVoipQuota();                
                CombinedCallRecordCollection combined_records = new CombinedCallRecordCollection();

                // Each provider entry becomes one CombinedCallRecord whose Records list holds one
                // converted BaseCallRecord per inner record, in the provider's order.
                var call_records = VoipProvider.GetYxCallCombinedRecords();

                foreach (var call_record in call_records)
                {
                    CombinedCallRecord combined_record = new CombinedCallRecord();
                    ObservableCollection<BaseCallRecord> records = new ObservableCollection<BaseCallRecord>();

                    foreach (var record in call_record.GetRecords())
                    {
                        var item = VoipHelper.CreateCallRecord(record);
                        records.Add(item);
                    }
                    combined_record.Records = records;
                    combined_records.Add(combined_record);
                }

                // The newbie guide entry is added only while the HaveNewbieTip setting is absent.
                if (!SettingHelper.ExistKey(VoipSetTag.HaveNewbieTip.ToString()))
                {
                    NewbieGuideCallRecord newbie_record = new NewbieGuideCallRecord();

                    // First time: the tip is stored in settings as JSON and put at the top. Later
                    // runs restore it from that JSON and place it by its CallDate.
                    if (!SettingHelper.ExistKey(VoipSetTag.NewbieTip.ToString()))
                    {
                        string json = VoipHelper.Serizalize(newbie_record);
                        newbie_record.Name = AppResources.Current["VoipNewbieGuideTitle"];
                        newbie_record.Content = AppResources.Current["VoipNewbieGuideSubtitle"];
                        SettingHelper.SetValue(VoipSetTag.NewbieTip.ToString(), json);
                        combined_records.Insert(0, newbie_record);
                    }
                    else
                    {
                        var json = SettingHelper.GetValue<String>(VoipSetTag.NewbieTip.ToString());
                        VoipHelper.Deserialize(newbie_record, json);
                        // Looks for the first combined record whose CallDate is earlier than the
                        // stored tip's date.
                        var i = combined_records.FirstOrDefault(c => (c as CombinedCallRecord).CallRecord.CallDate < newbie_record.CallDate);
                        // When no record is older than the tip, the tip goes at the end of the
                        // list.
                        if (i == null)
                        {
                            combined_records.Add(newbie_record);
                        }
                        else
                        {
                            var index = combined_records.IndexOf(i);
                            // Example: if the first older record is at index 3, the tip is
                            // inserted at index 2; if it is at index 0, Math.Max keeps the index
                            // at 0 rather than -1.
                            index = Math.Max(0, index - 1);
                            combined_records.Insert(index, newbie_record);
                        }
                    }
                }

                // Assigned last, so other code sees either null or the complete list with the tip
                // already placed.
                DataSet.CombinedCallRecords = combined_records;
            }
        }

        /// <summary>
        /// 加载易信电话配额信息
        /// </summary>
        private void LoadVoipQuota()
        {
            // Reads the three quota kinds from VoipHelper; the bill quota types checked in
            // DataChangedHanlder are not stored here.
            DataSet.VoipQuotaInland = VoipHelper.GetQuota(VoipQuotaType.kVoipQuotaTypeInland);
            DataSet.VoipQuotaOverseas = VoipHelper.GetQuota(VoipQuotaType.kVoipQuotaTypeOversea);
            DataSet.VoipQuotaVoiceConf = VoipHelper.GetQuota(VoipQuotaType.kVoipQuotaTypeConf);
            // The ECP balance is the inland plus the conference balance; for example, 30 and 20
            // give 50. The overseas balance is not included.
            DataSet.EcpCallBalance = DataSet.VoipQuotaInland.Balance + DataSet.VoipQuotaVoiceConf.Balance;
        }

        /// <summary>
        /// 更新通话时常
        /// </summary>
        private async Task UpdateEcpCallDuration(string conf_id, int duration)
        {
            // Reaches the data set through the registered service instance; if no VoipService is
            // registered, the duration is dropped.
            var vs = DataCenter.GetService<VoipService>();
            if (vs == null)
                return;

            // The record is changed on the main view's dispatcher, not on the thread the provider
            // callback arrived on.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                var combined_records = vs.DataSet.CombinedCallRecords;
                if (combined_records == null)
                    return;
                // Only a PrivateCallRecord with this conference id is updated; other record types
                // or a missing id leave the list unchanged.
                var record = combined_records.FindRecordByConfId(conf_id) as PrivateCallRecord;
                if (record != null)
                {
                    record.Duration = duration;
                    record.IsInactive = false;
                    // Set after Duration and IsInactive so that the connect state is computed from
                    // the new values.
                    record.CallConnectState = VoipHelper.GetCallConnectState(record);
                }
            });
        }

        private void DataChangedHanlder(object sender, DocChangedEventArgs e)
        {
            var data_id = e.DataId;
            var item_id = e.ItemId;
            var tags = e.Tags;
            var change_type = e.DocChangeType;

            // Changes to other users' data are ignored.
            if (!UsersHelper.IsSelf(item_id))
                return;

            // Only a quota document change whose first tag is one of the six quota or bill types
            // below triggers a refresh.
            if (data_id == Constant.DN_VOIP_QUOTA)
            {
                var tag = tags[0];
                if (tag == (uint)VoipQuotaType.kVoipQuotaTypeConf
                    || tag == (uint)VoipQuotaType.kVoipQuotaTypeInland
                    || tag == (uint)VoipQuotaType.kVoipQuotaTypeOversea
                    || tag == (uint)VoipQuotaType.kVoipQuotaTypeConfBill
                    || tag == (uint)VoipQuotaType.kVoipQuotaTypeInlandBill
                    || tag == (uint)VoipQuotaType.kVoipQuotaTypeOverseaBill)
                {
                    // The provider is asked for the time limit again, and the quotas are reloaded
                    // on the UI thread.
                    VoipProvider.GetVoipTimeLimit();
                    // The dispatch operation is not awaited, so this handler returns before
                    // LoadVoipQuota runs.
                    var dispatch = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        LoadVoipQuota();
                    });
                }
            }
        }

        #region Voip Provider Callback Handlers

        #region Get Voip Config
        /// <summary>
        ///  易信个人－获取易信电话设置信息
        /// </summary>
        private void OnGetVoipConfigCallbackHandler(int code, VoipGetConfigParam param)
        {
            // The delegate is copied to a local first, so a subscriber removed between the null
            // check and the call cannot make the invocation hit null. The same pattern is used in
            // every handler below.
            var h = GetVoipConfigHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)code, param));
        }
        #endregion

        #region Voip Time Limit
        /// <summary>
        ///  易信个人－易信电话获取时限
        /// </summary>
        private void OnGetTimeLimitCallbackHandler(int code)
        {
            var h = GetTimeLimitHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)code, null));
        }

        #endregion

        #region Conference Duration
        /// <summary>
        /// 易信电话－获取时长
        /// </summary>
        private async void OnGetConfDurationCallbackHandler(int code, ConferenceNotify param) 
        {
            // The event is raised before the stored record is updated, so subscribers still see
            // the old duration on the record.
            var h = GetConfDurationHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)code, param));
            // Uses the conference id and duration from the notification to update the matching
            // private call record.
            await UpdateEcpCallDuration(param.conference_id_, param.conf_duration_);
        }
        #endregion

        #region Get P2PCall Prediction
        /// <summary>
        /// 易信个人－获取P2P电话预约资费
        /// </summary>
        private void OnGetP2PCallPredictionCallbackHandler(int code, GetP2PCallPredictionParam param) 
        {
            var h = GetP2PCallPredictionHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)code, param));
        }
        #endregion

        #region Create Conference
        /// <summary>
        /// 易信个人－易信电话－获取会议信息
        /// </summary>
        private void OnEcpMakeConfCallbackHandler(int code, VoipGetConferenceInfoParam param) 
        {
            var h = EcpMakeConfHandler;
            if(h != null)
                h(this, new VoipEventArgs((ResponseCode)code, param));
        }
        #endregion

        #region Voip Free Permission
        /// <summary>
        /// 易信个人－申请易信免费拨打权限
        /// </summary>
        private void OnVoipPermissionCallbackHandler(int code, VoipPermissionParam param) 
        {
            var h = VoipPermissionHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)code, param));
            // The call time is refreshed after subscribers run, whatever the response code.
            VoipHelper.UpdateYxCallTime();
        }
        #endregion

        #region Make Ecp Call
        /// <summary>
        /// 易信个人－易信电话－通过免费资费拨打电话
        /// </summary>
        private void OnEcpMakeCallCallbackHandler(int code, EcpMakeCallParam  param) 
        {
            var h = EcpMakeCallHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)code, param));
        }
        #endregion

        #region Ecp Call Duration 
        /// <summary>
        /// 易信电话－获取通话时长
        /// </summary>
        private async void OnGetEcpMakeCallDurationCallbackHandler(int code, EcpMakeCallNotifyParam param)
        {
            var h = GetEcpMakeCallDurationHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)code, param));

            // Same update as the conference duration callback, but with the conf_id_ field of the
            // ECP notification.
            await UpdateEcpCallDuration(param.conf_id_, param.conf_duration_);
        }

        #endregion

        #region Save Money Statistic
        /// <summary>
        /// 易信电话－上报省钱统计信息
        /// </summary>
        private async void OnSaveMoneyStatsCallback(int code, SaveMoneyStateParam param)
        {
            // Subscribers are notified before DataSet.SaveMoneyStats is replaced, so reading the
            // data set inside the event gives the previous stats.
            var h = SaveMoneyStatsHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)code, param));

            var vs = DataCenter.GetService<VoipService>();
            if (vs == null)
                return;

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // Copies every field of the provider parameter into a new SaveMoneyStats object
                // that the UI side can hold.
                var stats = new SaveMoneyStats()
                {
                    SaveFee = param.save_fee_,
                    CallDuration = param.call_duration_,
                    ConfTimes = param.conf_times_,
                    NetTimes = param.net_times_,
                    PrivateTimes = param.private_times_,
                    VoipTimes = param.voip_times_,
                    TimeTag = param.time_tag_
                };
                vs.DataSet.SaveMoneyStats = stats;
            });
        }
        #endregion

        #region Get Query Presented Resources

        /// <summary>
        /// 易信电话－获取已领取资源
        /// </summary>
        private void OnGetQueryPresentedResourcesCallbackHandler(int code, GetQueryPresentedResourcesParam param)
        {
            // Only a 200 response records the time tag; on any other code the previous request
            // time is kept and the event is still raised.
            if(code == 200) 
                DataSet.LastPresentedVoipResourceRequestTime = param.time_tag_;
            var h = GetQueryPresentedResourcesHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)code, param));
        }
        #endregion

        #region Ecp Notify Star
        /// <summary>
        /// 易信电话－推送ecp电话的通话时长
        /// </summary>
        private void OnEcpNotifyStarCallbackHandler(YxCallCommonNotifyParam param) 
        {
            // Notifications without a separate code argument take their ResponseCode from the
            // parameter's error_code_.
            var h = EcpNotifyStarHandler;
            if(h != null)
                h(this, new VoipEventArgs((ResponseCode)param.error_code_, param));
        }
        #endregion

        #region Get Invitation Info
        /// <summary>
        /// 易信电话－获取赠送信息
        /// </summary>
        private void OnInvitationInfoCallbackHandler(YxCallCommonNotifyParam  param) 
        {
            var h = InvitationInfoHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)param.error_code_, param));
        }
        #endregion

        #region Invitation Happen
        /// <summary>
        /// 易信电话－发起B->A的语音视频通话申请
        /// </summary>
        private void OnInvitationHappenCallbackHandler(YxCallCommonNotifyParam param) 
        {
            var h = InvitationHappenHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)param.error_code_, param));
        }
        #endregion

        #region Invitation Result
        /// <summary>
        /// 易信电话－ 接收A->B的语音视频通话申请的应答
        /// </summary>
        private void OnInvitationResultCallbackHandler(YxCallCommonNotifyParam param) 
        {
            var h = InvitationResultHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)param.error_code_, param));
        }
        #endregion

        #region Invitation History
        /// <summary>
        ///  易信电话－撤销申请
        /// </summary>
        private void OnInvitationHistoryCallbackHandler(YxCallCommonNotifyParam param) 
        {
            var h = InvitationHistoryHandler;
            if (h != null)
                h(this, new VoipEventArgs((ResponseCode)param.error_code_, param));
        }
        #endregion

        #region Add Call Record
        /// <summary>
        /// 易信电话－添加通话记录
        /// </summary>
        private async void OnAddCallRecordCallbackHandler(int action, YXCallRecord record) 
        {
            var vs = DataCenter.GetService<VoipService>();
            // A missing service, a null record, or a record VoipHelper cannot convert is dropped
            // with no event.
            if (vs == null || record == null)
                return;
            var r = VoipHelper.CreateCallRecord(record);
            if (r == null)
                return;

            // Action 0 starts a new combined group at the top. Action 1 adds the record to the
            // newest group. Any other action value is ignored.
            if (action == 0)
            {
                var cr = new CombinedCallRecord();
                var records = new ObservableCollection<BaseCallRecord>();
                records.Add(r);
                cr.Records = records;
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    var combined_records = vs.DataSet.CombinedCallRecords;
                    // If the list has not been built by LoadCallRecords yet, the record is not
                    // kept here; it is expected to come back through GetYxCallCombinedRecords on
                    // the next load.
                    if (combined_records == null)
                        return;
                    // An empty list gets Add and a non-empty one gets Insert at 0; either way the
                    // new group ends up first.
                    if (combined_records.Count == 0)
                    {
                        combined_records.Add(cr);
                        return;
                    }
                    combined_records.Insert(0, cr);
                });
            }
            else if (action == 1)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    var combined_records = vs.DataSet.CombinedCallRecords;
                    // With no existing entries there is no group to add to, so an action 1 record
                    // is dropped.
                    if (combined_records == null || combined_records.Count == 0)
                        return;

                    // The first entry may not be a CombinedCallRecord, for example the newbie
                    // guide entry. In that case a new group is created in front of it instead.
                    var cr = combined_records[0] as CombinedCallRecord;
                    if (cr != null)
                        cr.Records.Insert(0, r);
                    else
                    {
                        cr = new CombinedCallRecord();
                        ObservableCollection<BaseCallRecord> records = new ObservableCollection<BaseCallRecord>();
                        records.Add(r);
                        cr.Records = records;
                        combined_records.Insert(0, cr);
                    }
                });
            }
        }
        #endregion

        #region Call Notify
        /// <summary>
        /// 易信电话－个人消息推送
        /// </summary>
        private void OnCallNotifyHanlder(SystemCallNotifyParam param) 
        {
            // System call notifications carry no code, so the event always reports successful.
            var h = CallNotifyHanlder;
            if (h != null)
                h(this, new VoipEventArgs(ResponseCode.successful, param));
        }
        #endregion

        #region Star Present Notify
        /// <summary>
        /// 易信电话－ 接收完成指定易钻数量任务的推送通知
        /// </summary>
        private async void OnStarPresentNotifyHandler(StarPresentNotifyParam param) 
        {
            // The event is held back until authentication has finished. If AuthService is not
            // registered, it is raised at once.
            var auth_service = DataCenter.GetService<AuthService>();
            if (auth_service != null)
                await auth_service.WaitForAuthCompleted();

            var h = StarPresentNotifyHandler;
            if (h != null)
                h(this, new VoipEventArgs(ResponseCode.successful, param));
        }
        #endregion

        #endregion

        #region implementation
        /// <summary>
        /// Created together with the service; nothing in the service reassigns it, so references
        /// taken through DataSet stay valid.
        /// </summary>
        private VoipDataSet voip_dataset_ = new VoipDataSet();
        #endregion
    }
}
