/*
 * Serves as a static hub with two jobs. It keeps a registry of loaded services keyed by their
 * concrete type, and it relays data-exchange notifications from DocCenterProvider to public static
 * events. RegisterService runs a service's Onload and stores the service only when that succeeds;
 * GetService and UnregisterService look it up by exact type. Initialize has to run before any
 * event can fire, because it is the only place the private handlers are attached as doc watchers.
 * Each handler wraps the provider's four arguments in a DocChangedEventArgs and raises its event
 * with a null sender, and does nothing when the event has no subscribers.
 */
using System;
using System.Collections.Generic;
using nbiz.provider;
using System.Collections;
using prilalix.Service;

namespace prilalix.Service
{
    /// <summary>
    /// 资源交换信息参数列表
    /// </summary>
    public sealed class DocChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data_id">资源数据id</param>
        /// <param name="item_id">小区id</param>
        /// <param name="tags">tag数组</param>
        /// <param name="doc_change_type">数据交换类型</param>
        public DocChangedEventArgs(string data_id, string item_id,
                                    IList<uint> tags, DocChangeType doc_change_type)
        {
            // Properties have private setters, so subscribers cannot alter the args, but the tag
            // list is stored by reference and later changes to the caller's list show through
            // Tags.
            DataId = data_id;
            ItemId = item_id;
            Tags = tags;
            DocChangeType = doc_change_type;
        }

        /// <summary>
        /// 资源数据id
        /// </summary>
        public string DataId { get; private set; }
        /// <summary>
        /// 小区id
        /// </summary>
        public string ItemId { get; private set; }
        /// <summary>
        /// tag标记
        /// </summary>
        public IList<uint> Tags { get; private set; }
        /// <summary>
        /// 数据交换类型
        /// </summary>
        public DocChangeType DocChangeType { get; private set; }
    }

    /// <summary>
    /// All state here is static, so the registry and every event subscription are shared by the
    /// whole app and last until removed explicitly.
    /// </summary>
    public static class DataCenter
    {
        /// <summary>
        /// Path of the signed-in user's feed database file.
        /// </summary>
        public static string SnsDB
        {
            // Evaluated on every read, not cached, so it returns whatever SnsHelper gives at that
            // moment.
            get { return prilalix.Service.Helpers.SnsHelper.SnsDBFilePath(); }
        }

        /// <summary>
        /// 注册service服务
        /// </summary>
        /// <param name="service">继承自IService的服务</param>
        /// <returns></returns>
        public static bool RegisterService(IService service)
        {
            // The key is the runtime type of the instance, so callers of GetService must ask for
            // that concrete class; asking by IService or a base class finds nothing.
            Type type = service.GetType();
            bool bRet = false;
            // Onload runs before the service is stored. When it returns false the service is not
            // registered and nothing it did is undone here. A second service of the same type
            // overwrites the first without calling the first one's OnUnload.
            bRet = service.Onload();
            if (bRet == true)
            {
                Services[type] = service;
            }
            return bRet;
        }
        /// <summary>
        /// 取消注册，删除service服务
        /// </summary>
        /// <param name="type">service的类型</param>
        public static void UnregisterService(Type type)
        {
            // Types that were never registered, or were already removed, make this return without
            // calling anything.
            if (Services.ContainsKey(type) == false)
            {
                return;
            }
            if (Services[type] != null)
            {
                // The result of OnUnload is ignored, and the entry is removed either way;
                // DimenService, for one, returns false here.
                Services[type].OnUnload();
            }
            Services.Remove(type);
        }
        /// <summary>
        /// 获取已经安装的Service
        /// </summary>
        /// <typeparam name="T">继承自IService接口的类型</typeparam>
        /// <returns></returns>
        public static T GetService<T>() where T : IService
        {
            Type type = typeof(T);
            // Gives null when nothing is registered under exactly T.
            return (T)(Services.ContainsKey(type) ? Services[type] : null);
        }

        #region 数仓的事件
        //好友数据交换完成的回调
        public static event EventHandler<DocChangedEventArgs> UListHandler;
        /// <summary>
        /// Each handler below has the same shape. Initialize wires it to one notification, it
        /// copies the four arguments into a new DocChangedEventArgs, and it raises the matching
        /// event with a null sender. Subscribers therefore cannot identify the source from the
        /// sender and must use the args. When the event has no subscribers the notification is
        /// dropped, not stored for later.
        /// </summary>
        private static void DataChangedHanlderForUList(string data_id, string item_id,
               IList<uint> tags, DocChangeType doc_change_type)
        {
            if (UListHandler != null)
            {
                UListHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        //好友信息数据交换完成的回调
        public static event EventHandler<DocChangedEventArgs> UInfoHandler;
        private static void DataChangedHanlderForUInfo(string data_id, string item_id,
               IList<uint> tags, DocChangeType doc_change_type)
        {
            if (UInfoHandler != null)
            {
                UInfoHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        //头像数据交换完成的回调
        public static event EventHandler<DocChangedEventArgs> PhotoHandler;
        /// <summary>
        /// Like the other handlers, this one creates a fresh args object per notification, so
        /// subscribers of one event never share an instance with another event.
        /// </summary>
        private static void DataChangedHanlderForPhoto(string data_id, string item_id,
               IList<uint> tags, DocChangeType doc_change_type)
        {
            if (PhotoHandler != null)
            {
                PhotoHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        //群列表信息数据交换完成的回调
        public static event EventHandler<DocChangedEventArgs> TListHandler;
        private static void DataChangedHanlderForTList(string data_id, string item_id,
               IList<uint> tags, DocChangeType doc_change_type)
        {
            if (TListHandler != null)
            {
                TListHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        //群信息数据交换完成的回调
        public static event EventHandler<DocChangedEventArgs> TInfoHandler;
        private static void DataChangedHanlderForTInfo(string data_id, string item_id,
               IList<uint> tags, DocChangeType doc_change_type)
        {
            if (TInfoHandler != null)
            {
                TInfoHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        //用户黄页列表交换完成的回调
        public static event EventHandler<DocChangedEventArgs> UDimenHandler;
        private static void DataChangedHandlerForMyDimen(string data_id, string item_id,
               IList<uint> tags, DocChangeType doc_change_type)
        {
            if (UDimenHandler != null)
            {
                UDimenHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        //群聊黄页交换完成回调
        public static event EventHandler<DocChangedEventArgs> TDimenHandler;
        private static void DataChangedHandlerForTeamDimen(string data_id, string item_id,
               IList<uint> tags, DocChangeType doc_change_type)
        {
            if (TDimenHandler != null)
            {
                TDimenHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        //公众账号订阅列表交换完成回调
        public static event EventHandler<DocChangedEventArgs> PublicAccountsListHandler;
        private static void DataChangedHandlerForPList(string data_id, string item_id,
               IList<uint> tags, DocChangeType doc_change_type)
        {
            if (PublicAccountsListHandler != null)
            {
                PublicAccountsListHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        //公众账号(企业账号)消息交换完成回调
        public static event EventHandler<DocChangedEventArgs> PublicAccountInfoHandler;
        private static void DataChangedHandlerForPInfo(string data_id, string item_id,
               IList<uint> tags, DocChangeType doc_change_type)
        {
            if (PublicAccountInfoHandler != null)
            {
                PublicAccountInfoHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        /// <summary>
        /// 订阅相关消息交换完成的回调
        /// </summary>
        public static event EventHandler<DocChangedEventArgs> PushInfoHandler;
        /// <summary>
        /// Push, voip and star-coin notifications follow the same pattern; they are attached at the
        /// end of Initialize after the list and info watchers.
        /// </summary>
        private static void DataChangedHandlerForPush(string data_id, string item_id,
             IList<uint> tags, DocChangeType doc_change_type)
        {
            if (PushInfoHandler != null)
            {
                PushInfoHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        /// <summary>
        /// 通话消息交换完成的回调
        /// </summary>
        public static event EventHandler<DocChangedEventArgs> VoipInfoHandler;
        private static void DataChangedHandlerForVoip(string data_id, string item_id,
             IList<uint> tags, DocChangeType doc_change_type)
        {
            if (VoipInfoHandler != null)
            {
                VoipInfoHandler(null, new DocChangedEventArgs(data_id, item_id,
                          tags, doc_change_type));
            }
        }
        /// <summary>
        /// 星币消息交换完成的回调
        /// </summary>
        public static event EventHandler<DocChangedEventArgs> StarCoinInfoHandler;
        private static void DataChangedHandlerForStarCoinInfo(string data_id, string item_id,
            IList<uint> tags, DocChangeType doc_change_type)
        {
            if (StarCoinInfoHandler != null)
            {
                StarCoinInfoHandler(null, new DocChangedEventArgs(data_id, item_id,
                    tags, doc_change_type));
            }
        }
        #endregion



        //初始化，初始化过程中注册dataChanged事件的回调
        public static void Initialize()
        {
            // Attaches one watcher per notification type, twelve in all, each to its own handler.
            // A new event needs both a handler and a line here, or it will never be raised.
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_U_LIST, DataChangedHanlderForUList);
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_U_INFO, DataChangedHanlderForUInfo);
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_PHOTO, DataChangedHanlderForPhoto);
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_T_LIST, DataChangedHanlderForTList);
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_T_INFO, DataChangedHanlderForTInfo);
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_U_DIMEN, DataChangedHandlerForMyDimen);
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_T_DIMEN, DataChangedHandlerForTeamDimen);
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_PUBLICACCOUNTS_LIST, DataChangedHandlerForPList);
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_PUBLIC_INFO, DataChangedHandlerForPInfo);

            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_PUSH_INFO, DataChangedHandlerForPush);
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_VOIP_INFO, DataChangedHandlerForVoip);

            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_STARCOIN_INFO, DataChangedHandlerForStarCoinInfo);
        }

        /// <summary>
        /// 当前注册的service列表
        /// </summary>
        private static Dictionary<Type, IService> services_ = new Dictionary<Type, IService>();
        /// <summary>
        /// Only RegisterService adds entries and only UnregisterService removes them; GetService
        /// reads without changing anything.
        /// </summary>
        private static Dictionary<Type, IService> Services { get { return services_; } }
    }
}
