/*
 * Turns a share, such as a URL share, into a JSON message body and back, using reflection over
 * properties marked with ShareData. ConvertToMsgBody writes the content type as an int under
 * "subtype", next to a "data" map of field name to string value. ConvertFromMsgBody reads the
 * subtype back and assigns whichever data fields are present.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Json;

namespace prilalix.Data
{
    //目前分享内容自定义属性方式（子类赋值很方便）
    //而android采用json方式（子类赋值比较费劲）

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ShareDataAttribute : Attribute
    {
        /// <summary>
        /// The key this property's value is stored under inside the message body's data map.
        /// </summary>
        public string MsgBodyField { get; set; }
    }

    public abstract class ShareContent
    {
        private readonly string MsgDataTag = "data";
        private readonly string MsgDataSubtypeTag = "subtype";

        public string AdditionalWords { get; set; }

        public ShareContentType ContentType { get; set; }

        public ThumbInfo Thumb { get; set; }

        public string ConvertToMsgBody()
        {
            Type type = this.GetType();

            var dicWrapper = new Dictionary<string, object>();
            var dicData = new Dictionary<string, object>();
            dicWrapper[MsgDataTag] = dicData;
            dicWrapper[MsgDataSubtypeTag] = (int)this.ContentType;


            // DeclaredProperties lists only the runtime subclass's own properties, so
            // AdditionalWords, ContentType and Thumb are never written, and each listed property
            // needs a ShareData attribute for its key. Values go out as strings, with null
            // becoming an empty string. A UrlShareContent with Title "News" and nothing else set
            // gives data {title:"News", source:"", desc:"", url:""}.
            IEnumerable<PropertyInfo> pps = type.GetTypeInfo().DeclaredProperties;
            foreach (var item in pps)
            {
                var dataAttri = item.GetCustomAttribute<ShareDataAttribute>();
                dicData[dataAttri.MsgBodyField] = item.GetValue(this) == null ? string.Empty : item.GetValue(this).ToString();
            }

            return JsonParser.ToJson(dicWrapper);
        }

        public void ConvertFromMsgBody(string msgBody)
        {
            var dicWrapper = JsonParser.FromJson(msgBody);

            object subType = dicWrapper[MsgDataSubtypeTag];
            this.ContentType = (ShareContentType)subType;


            object dataObj;
            // With no data map, the subtype is still applied and every property keeps its current
            // value.
            if (dicWrapper.TryGetValue(MsgDataTag, out dataObj) == false)
                return;

            var dicData = dataObj as IDictionary<string, object>;

            Type type = this.GetType();
            IEnumerable<PropertyInfo> pps = type.GetTypeInfo().DeclaredProperties;

            foreach (var item in pps)
            {
                var dataAttri = item.GetCustomAttribute<ShareDataAttribute>();
                object val;
                // A key absent from the data map leaves its matching property unchanged.
                if (dicData.TryGetValue(dataAttri.MsgBodyField, out val))
                {
                    item.SetValue(this, val);
                }
            }
        }
    }

    public class ThumbInfo
    {
        public string FileName { get; set; }
        public string FileMd5 { get; set; }
        public string FileUrl { get; set; }
        public uint FileSize { get; set; }

        /// <summary>
        /// Starts with empty strings and a zero size rather than nulls.
        /// </summary>
        public ThumbInfo()
        {
            FileSize = 0;
            FileName = "";
            FileMd5 = "";
            FileUrl = "";
        }
    }

    public class UrlShareContent : ShareContent
    {
        public UrlShareContent()
        {
            this.ContentType = ShareContentType.Url;
        }

        [ShareData(MsgBodyField = "title")]
        public string Title { get; set; }

        [ShareData(MsgBodyField = "source")]
        public string Source { get; set; }

        [ShareData(MsgBodyField = "desc")]
        public string Description { get; set; }

        [ShareData(MsgBodyField = "url")]
        public string Url { get; set; }
    }
}
