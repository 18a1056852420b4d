/*
 * Turns the provider's dimen query results into a .NET event. Onload hands DimenProvider a private
 * callback, which copies the seven fields of each QueryDimenPram into a QueryDimenEventArgs. It
 * then raises QureyDimenHandler with the service itself as sender, unlike DataCenter's events,
 * which pass null. OnUnload detaches the callback by passing null, and results that arrive with no
 * subscribers are discarded.
 */
using System;
using nbiz.provider;
namespace prilalix.Service
{
    /// <summary>
    /// 查看黄页的参数并发出通知
    /// </summary>
    public class QueryDimenEventArgs : EventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="channel">type是CHANNEL_URL时，channel=URL_CHANNEL_RELATE表示当前在服务websvr。</param>
        /// <param name="client_type">type是CHANNEL_URL时，client_type具体别填1 表示日常状态，2表示推广状态</param>
        /// <param name="error">出错码</param>
        /// <param name="id">uid或者gid</param>
        /// <param name="state">资源状态，0表示默认状态，1表示为脏资源状态。</param>
        /// <param name="type">type是CHANNEL_P2P时，为uid，type是CHANNEL_TEAM时，为gid，type是CHANNEL_URL时，为url</param>
        /// <param name="url">url地址</param>
        public QueryDimenEventArgs(uint channel, uint client_type, uint error,string id,
             uint state,byte type, string url)
        {
            // A plain copy of the provider values; the private setters keep subscribers from
            // changing the args.
            Channel = channel;
            ClientType = client_type;
            Error = error;
            Id = id;
            State = state;
            Type = type;
            Url = url;
        }
        public uint Channel { get; private set; }
        public uint ClientType { get; private set; }
        public uint Error { get; private set; }
        public string Id { get; private set; }
        public uint State { get; private set; }
        public byte Type { get; private set; }
        public string Url { get; private set; }
    }
    /// <summary>
    /// 黄页服务，主要管理查看黄页与推广
    /// </summary>
    public class DimenService : IService
    {
        /// <summary>
        /// Can only be raised while the provider callback is set, that is, between Onload and
        /// OnUnload.
        /// </summary>
        public event EventHandler<QueryDimenEventArgs> QureyDimenHandler;

        /// <summary>
        /// 加载黄页服务的时候，设置查看黄页的回调函数
        /// </summary>
        /// <returns></returns>
        public bool Onload()
        {
            DimenProvider.SetQueryDimenCallback(QueryDimenCallbackHandler);
            return true;
        }
        /// <summary>
        /// 结束黄页服务的时候，清理设置的回调函数
        /// </summary>
        /// <returns></returns>
        public bool OnUnload()
        {
            DimenProvider.SetQueryDimenCallback(null);
            // Returns false even though the callback was cleared; DataCenter.UnregisterService
            // ignores this value and removes the service anyway.
            return false;
        }

        private void QueryDimenCallbackHandler(QueryDimenPram param)
        {
            if (QureyDimenHandler != null)
            {
                QureyDimenHandler(this, new QueryDimenEventArgs(
                      param.channel_, param.client_type_, param.error_, param.id_,
                      param.state_, param.type_, param.url_));
            }
        }
    }
}
