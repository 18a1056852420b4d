/*
 * Bundles a ResponseCode and an untyped payload into an EventArgs subclass so that event handlers
 * receive both together.
 */
using nbiz.provider;
using System;

namespace prilalix.Service
{
    /// <summary>
    /// VoIP回调消息
    /// </summary>
    public class VoipEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored exactly as passed, and null is accepted for param. Handlers must
        /// cast Param to the type that the raiser supplied.
        /// </summary>
        public VoipEventArgs(ResponseCode code, object param)
        {
            this.Code = code;
            this.Param = param;
        }

        /// <summary>
        /// 操作结果
        /// </summary>
        public ResponseCode Code { get; set; }

        /// <summary>
        /// 操作消息
        /// </summary>
        public object Param { get; set; }
    }
}
