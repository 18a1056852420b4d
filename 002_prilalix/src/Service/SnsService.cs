using System;
using System.Collections.Generic;
using nbiz.provider;
using prilalix.Service.Sns.DB;
using System.Threading.Tasks;
using prilalix.Common;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Data;
using prilalix.Common.Utilities;
using prilalix.Service.Sns.Protocol;
using prilalix.Service.Sns.Manager;

namespace prilalix.Service
{
    /// <summary>
    /// Result of adding a post, passed to screens through NotifyUIHandler.
    /// </summary>
    public class AddFeedEventArgs : EventArgs
    {
        public SnsError SnsError
        {
            get;
            private set;
        }
        public SnsFeed Feed
        {
            get;
            private set;
        }
        public AddFeedEventArgs(SnsError error, SnsFeed feed)
        {
            Feed = feed;
            SnsError = error;
        }

    }

    /// <summary>
    /// Result of deleting the post with id Fid.
    /// </summary>
    public class DeleteFeedEventArgs : EventArgs
    {
        public SnsError SnsError
        {
            get;
            private set;
        }
        public long Fid
        {
            get;
            private set;
        }

        public DeleteFeedEventArgs(SnsError error, long fid)
        {
            SnsError = error;
            Fid = fid;
        }
    }

    public class AddFeedDraftEventArgs : EventArgs
    {
        public SnsFeedDraft SnsFeedDraft
        {
            get;
            private set;
        }

        public AddFeedDraftEventArgs(SnsFeedDraft draft)
        {
            SnsFeedDraft = draft;
        }
    }

    public class DeleteFeedDraftEventArgs : EventArgs
    {
        public long Fid
        {
            get;
            private set;
        }
        public DeleteFeedDraftEventArgs(long fid)
        {
            Fid = fid;
        }

    }


    public class SnsService : IService
    {
        private SnsDataSet sns_dataset_ = new SnsDataSet();
        private SnsDraftManager draft_manager_ = new SnsDraftManager();
        public Data.SnsDataSet DataSet => sns_dataset_;

        public SnsDataBase SnsDB
        {
            get;
            private set;
        }
        public SnsAudioDataBase SnsAudioDB
        {
            get;
            private set;
        }

        public event EventHandler<AddFeedEventArgs> AddFeedHandler;
        public event EventHandler<DeleteFeedEventArgs> DeleteFeedHandler;
        public event EventHandler<AddFeedDraftEventArgs> AddFeedDraftHandler;
        public event EventHandler<DeleteFeedDraftEventArgs> DeleteFeedDraftHandler;
        public SnsDraftManager SnsDraftManager => draft_manager_;

        public bool Onload()
        {
            SnsProvider.SetNotifyCallback(OnSnsNotifyCallbackHandler);
            DataCenter.UListHandler += DataChangedHanlder;
            DataCenter.UInfoHandler += DataChangedHanlder;

            return true;
        }

        /// <summary>
        /// The callback is cleared first so no notification reopens the databases while they are
        /// being closed.
        /// </summary>
        public bool OnUnload()
        {
            SnsProvider.SetNotifyCallback(null);
            SnsDraftManager.Cancel();
            CloseDBs();
            return true;
        }

        /// <summary>
        /// Opens each database only if not already open, so repeated calls are cheap and open
        /// nothing twice.
        /// </summary>
        public void InitDBs()
        {
            if (SnsDB == null)
            {
                SnsDB = new SnsDataBase();
                SnsDB.Init(SnsHelper.SnsDBFilePath());
            }

            if (SnsAudioDB == null)
            {
                SnsAudioDB = new SnsAudioDataBase();
                SnsAudioDB.Init(SnsHelper.SnsAudioDBFilePath());
            }
        }

        /// <summary>
        /// The properties are nulled afterwards so a later InitDBs opens fresh databases.
        /// </summary>
        private void CloseDBs()
        {
            if (SnsDB != null)
            {
                SnsDB.Close();
            }

            if (SnsAudioDB != null)
            {
                SnsAudioDB.Close();
            }

            SnsDB = null;
            SnsAudioDB = null;
        }

        /// <summary>
        /// Args are cast with "as", so args of the wrong type reach the handler as null. Unknown
        /// event types are ignored.
        /// </summary>
        public void NotifyUIHandler(SnsEventType type, object sender, EventArgs e)
        {
            switch (type)
            {
                case SnsEventType.kAddFeed:
                    if (AddFeedHandler != null)
                    {
                        AddFeedHandler(sender, e as AddFeedEventArgs);
                    }
                    break;

                case SnsEventType.kDeleteFeed:
                    if (DeleteFeedHandler != null)
                    {
                        DeleteFeedHandler(sender, e as DeleteFeedEventArgs);
                    }
                    break;

                case SnsEventType.kAddFeedDraft:
                    if (AddFeedDraftHandler != null)
                    {
                        AddFeedDraftHandler(sender, e as AddFeedDraftEventArgs);
                    }
                    break;

                case SnsEventType.kDeleteFeedDraft:
                    if (DeleteFeedDraftHandler != null)
                    {
                        DeleteFeedDraftHandler(sender, e as DeleteFeedDraftEventArgs);
                    }
                    break;

                default:
                    return;
            }

        }

        // DataCenter
        private void DataChangedHanlder(object Sender, DocChangedEventArgs e)
        {
            string data_id = e.DataId;
            string item_id = e.ItemId;
            IList<uint> tags = e.Tags;
            DocChangeType doc_change_type = e.DocChangeType;

            // 联系人的相关变化导致sns侧需要更新通讯录
            if (sns_dataset_ == null || sns_dataset_.SnserCollection == null)
            {
                return;
            }

            if (doc_change_type == DocChangeType.kDocItemChanged || doc_change_type == DocChangeType.kDocItemPropChanged)
            {
                // Only these list and info tags affect a contact's shown name.
                if (data_id == Constant.DN_ULIST && tags.Contains(3u)
                    || data_id == Constant.DN_UINFO && tags.Contains(6u))
                {
                    // The dispatch is not awaited, so this handler returns before the name is
                    // updated.
                    Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                        Windows.UI.Core.CoreDispatcherPriority.Normal,
                        () =>
                        {
                            // Contacts not already in the collection are skipped; only known
                            // entries get their name refreshed.
                            string sid = Snser.CreateSid(item_id, SnserType.kSNSerTYpeUser);
                            Snser snser = Utils.TryGetValue(DataSet.SnserCollection, sid);
                            if (snser == null)
                            {
                                return;
                            }
                            snser.Name = UsersProvider.GetUserShowname(item_id);
                        }
                    );
                }
            }
        }

        private void OnSnsNotifyCallbackHandler(SNSNotifyNewMsgParam param)
        {
            // Notifications can arrive before any screen has opened the databases, so they are
            // opened here first.
            InitDBs();
            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                Windows.UI.Core.CoreDispatcherPriority.Normal,
                () =>
                {
                    // The unread check runs on the UI thread, but its task is not awaited.
                    SnsHelper.CheckUnreadFeeds().ConfigureAwait(true);
                }
            );
        }
    }
}
