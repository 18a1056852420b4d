/*
 * Defines the fields sent as feedback JSON. Each FeedbackDataItem pairs a JSON key with a value,
 * and FeedbackDataInfo holds one item per key, each starting with a null value until FeedBackUtil
 * fills it.
 */
using System;

namespace prilalix.Common.Utilities
{
    /// <summary>
    /// 反馈数据Item
    /// </summary>
    public class FeedbackDataItem
    {
        //JSON tag名称
        public string JsonTagName { get; set; }
        //JSON tag名对应的值
        public object Value { get; set; }
        /// <summary>
        /// Value stays null, which keeps the item out of the JSON until it is set.
        /// </summary>
        public FeedbackDataItem(string tag)
        {
            JsonTagName = tag;
        }
        public FeedbackDataItem(string tag, object v)
            : this(tag)
        {
            Value = v;
        }
    }

    /// <summary>
    /// 反馈数据信息
    /// </summary>
    public class FeedbackDataInfo
    {  
        /// <summary>
        /// These must stay public fields, because FeedBackUtil collects items by reflecting over
        /// declared fields and would ignore a property. Example: Problem set to "crash" yields
        /// "problem":"crash".
        /// </summary>
        public FeedbackDataItem Action = new FeedbackDataItem("action");
        //产品
        public FeedbackDataItem Product = new FeedbackDataItem("product");
        //uid
        public FeedbackDataItem Uid = new FeedbackDataItem("uid");
        //客户端信息
        public FeedbackDataItem Version = new FeedbackDataItem("ver");
        //问题
        public FeedbackDataItem Problem = new FeedbackDataItem("problem");
        //联系方式
        public FeedbackDataItem Contact = new FeedbackDataItem("contact");
        //反馈的网络情况
        public FeedbackDataItem NetworkType = new FeedbackDataItem("feedback_net_type");
        //操作系统版本号
        public FeedbackDataItem OSVersion = new FeedbackDataItem("os_version");
        //本机系统Bit数
        public FeedbackDataItem OSBit = new FeedbackDataItem("os_bit");
        //机器标识
        public FeedbackDataItem MacAddress = new FeedbackDataItem("mac");
        //用户位置信息
        public FeedbackDataItem Location = new FeedbackDataItem("location");
        //日志文件
        public FeedbackDataItem LogFile = new FeedbackDataItem("log_file");
        //Dump文件
        public FeedbackDataItem DumpFile = new FeedbackDataItem("dump_file");
        //外部日志存储路径
        public FeedbackDataItem LogExternUrl = new FeedbackDataItem("log_url");
    }
}
