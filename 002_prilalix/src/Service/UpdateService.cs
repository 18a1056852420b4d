/*
 * Queries a remote update endpoint and turns its JSON reply into an UpdateEventArgs for a
 * caller-supplied handler. CheckUpdate sends a GET request with a timestamped query string,
 * compares the reply's version codes with the locally reported version, and invokes the handler
 * from the response callback. CheckUpdateAfterLogin builds on CheckUpdate: for an update that is
 * not forced, is flagged for notification and is due for a reminder, it shows a dialog on the UI
 * thread that opens the store purchase flow or postpones the reminder.
 */
using System;
using System.Collections.Generic;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Da;
using prilalix.Data;
using prilalix.Http;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.Store;
using Windows.UI.Core;
using prilalix.Resources;
using prilalix.Service.Helpers;
using Json;


namespace prilalix.Service
{
    /// <summary>
    /// 更新文件通知EventArgs
    /// </summary>
    public class UpdateEventArgs : EventArgs
    {
        public UpdateEventArgs(bool success,bool update, bool notify, bool ban, string title, string desc, string content, string url, uint version)
        {
            this.Success = success;
            this.Update = update;
            this.Notify = notify;
            this.Ban = ban;
            this.Title = title;
            this.Desc = desc;
            this.Content = content;
            this.Url = url;
            this.Version = version;
        }
        public string Title { get; private set; }
        public string Desc { get; private set; }
        public string Content { get; private set; }
        public string Url { get; private set; }

        /// <summary>
        /// 是否弹窗通知更新
        /// </summary>
        public bool Notify { get; private set; }
        /// <summary>
        /// 是否强制更新
        /// </summary>
        public bool Ban { get; private set; }
        /// <summary>
        /// 查询是否成功，如果不成功所有字段都不可用。
        /// </summary>
        public bool Success { get; private set; }
        /// <summary>
        /// 是否需要更新
        /// </summary>
        public bool Update { get; private set; }

        public uint Version { get; private set; }
    }

    public class UpdateData
    {
        public UpdateData(string caption, string msg)
        {
            this.Caption = caption;
            this.Message = msg;
        }

        public string Caption { get; set; }
        public string Message { get; set; }
    }

    public class UpdateService : IService
    {
        public bool Onload()
        {
            return true;
        }
        public bool OnUnload()
        {
            return true;
        }


        /// <summary>
        /// 检查更新，需要时弹窗提示
        /// </summary>
        public void CheckUpdateAfterLogin()
        {
            // The handler acts only when the query succeeded; a failed or empty response produces
            // no dialog here.
            CheckUpdate(delegate(object s, UpdateEventArgs args) 
            {
                if (args.Success)
                {
                    // A forced update takes precedence: when Ban is set, no prompt is shown here
                    // even if Update and Notify are also true.
                    if (args.Ban) 
                    {
                        //强制更新，异步操作，无影响
                    }
                    else
                    {
                        if (args.Update && args.Notify) 
                        {
                            // This unbraced if governs only the RunAsync call that follows, so
                            // when SettingHelper reports no reminder due for this version, nothing
                            // is scheduled.
                            if(SettingHelper.IsNeedRemindUpdate(args.Version))
                            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                               delegate
                               {
                                   CommonMessageBox msg = new CommonMessageBox()
                                    {
                                        Caption = args.Title,
                                        Message = args.Desc,
                                        LeftButtonContent = AppResources.Current["UpdatePromptGoUpdate"],
                                        RightButtonContent = AppResources.Current["UpdatePromptNextTime"],
                                        IsFullScreen = false
                                    };
                                   msg.Dismissed += async delegate(object ss, DismissedEventArgs arg)
                                    {
                                        // The left button is the go-update choice: it opens the
                                        // store purchase flow for this app and then reports
                                        // acceptance; any other dismissal is treated as "next
                                        // time".
                                        if (arg.Result == CustomMessageBoxResult.LeftButton)
                                       {                                           
                                      await CurrentApp.RequestAppPurchaseAsync(false);
                                      EventStatistics.ReportEvent(Da.InteractionEvent.Upgrade.UpgraderNotifyOk);
                                    }
                                    else
                                    {
                                        // Passes the declined version to SettingHelper to move its
                                        // next reminder time, then reports the cancel event.
                                        SettingHelper.UpdateNextRemindTime(args.Version);
                                        EventStatistics.ReportEvent(Da.InteractionEvent.Upgrade.UpgraderNotifyCancel);
                                    }
                                };
                                msg.Show();
                            });
                        }
                    }
                }
            });
        }

        /// <summary>
        /// The method returns as soon as the GET is started; the results live in locals captured by
        /// the response callback, and the handler runs later from that callback.
        /// </summary>
        public void CheckUpdate(EventHandler<UpdateEventArgs> handler)
        {
            // These defaults describe a failed check (success false, no update, empty strings,
            // version 0), and they are what the handler receives when the response is empty.
            bool success = false;
            bool new_update = false;
            bool notify = false;
            bool ban = false;
            string title = "";
            string desc = "";
            string content = "";
            string url = "";
            uint local_version = nbiz.provider.PrilalixCoreProvider.GetYXVersion();
            uint remote_version = 0;
            HttpRequestHelper helper = new HttpRequestHelper();
            helper.ParseResponseStringMethod = delegate(string response)
            {
                if (!string.IsNullOrEmpty(response))
                {
                    try
                    {
                        IDictionary<string, object> json = new Dictionary<string, object>();
                        object version_new = null;
                        json = Json.JsonParser.FromJson(response);
                        // version_new is reused as the out variable for every key; each key is
                        // optional, and a missing or null value leaves the default in place.
                        if (json.TryGetValue(Constant.kUpdateTagVersionCode, out version_new) && version_new != null)
                        {
                            remote_version = Convert.ToUInt32(version_new);
                            // Example: local 120 and remote 121 sets new_update; remote 120 leaves
                            // it false, because an equal version needs no update.
                            if (remote_version > local_version)
                            {
                                new_update = true;
                            }
                        }
                        // Notify is set only when the value's string form equals "true" ignoring
                        // case, so a boolean true (string "True") qualifies as well.
                        if (json.TryGetValue(Constant.kUpdateTagNotify, out version_new) && version_new != null && String.Compare(Convert.ToString(version_new), "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            notify = true;
                        }
                        if (json.TryGetValue(Constant.kUpdateTagMini, out version_new) && version_new != null)
                        {
                            uint ban_version = Convert.ToUInt32(version_new);
                            // This comparison is separate from the one above: with local 120, a
                            // value of 125 sets ban, while 120 or lower leaves it false.
                            if (ban_version > local_version)
                            {
                                ban = true;
                            }
                        }
                        if (json.TryGetValue(Constant.kUpdateTagContent, out version_new) && version_new != null)
                        {
                            content = Convert.ToString(version_new);
                        }
                        if (json.TryGetValue(Constant.kUpdateTagDesc, out version_new) && version_new != null)
                        {
                            desc = Convert.ToString(version_new);
                        }
                        if (json.TryGetValue(Constant.kUpdateTagDLUrl, out version_new) && version_new != null)
                        {
                            url = Convert.ToString(version_new);
                        }
                        if (json.TryGetValue(Constant.kUpdateTagTitle, out version_new) && version_new != null)
                        {
                            title = Convert.ToString(version_new);
                        }
                        success = true;
                    }
                    catch (Exception e)
                    {
                        // On any parse or conversion failure success is false, but flags and
                        // strings assigned before the throw keep their values, so callers must
                        // check Success first.
                        LogHelper.LogErr("Update Response Parse Error . {0}",e.Message );
                        success = false;
                    }
                }
                // remote_version is passed as Version, so it is 0 when the key was missing or the
                // response was empty; CheckUpdateAfterLogin hands this value to SettingHelper.
                handler(this, new UpdateEventArgs(success, new_update, notify, ban, title, desc, content, url, remote_version));
            };
            string uri = prilalix.Common.ServiceAddressManager.GetRemoteAddress(prilalix.Common.ServiceAddrType.Update, "CheckUpdate");
            // Appending the current timestamp as rd makes each request URL differ from earlier
            // ones, so an earlier cached reply is not reused.
            uri += "?rd=" + prilalix.Common.Utilities.TimeUtil.GetCurrentTimeStamp();
            helper.HttpGet(uri, null);
        }
    }
}
