/*
 * Parses a public-account session message's JSON body into date, subtype, sender id and a typed
 * sub-message. ParseMessage reads "date", then "subtype", then "data". The order matters because
 * PASubMessageFactory dispatches on the SubType set just before. SetRichTextMessage instead wraps
 * the whole body as rich-text content. GetPAMessageSubType is a static peek at the subtype alone.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public class PublicAccountMessage
    {
        public PublicAccountMessage()
        {
            // A missing or unparsable subtype leaves NotSupported, which the factory maps to a
            // null sub-message.
            SubType = PAMessageSubtype.NotSupported;
        }
        public int Date { get; set; }
        public PAMessageSubtype SubType { get; set; }
        public PASubMessageBase SubMessage { get; set; }

        public string SenderID { get; set; }
        public static PAMessageSubtype GetPAMessageSubType(string msgBody)
        {
            IDictionary<string, object> tag2Value = Json.JsonParser.FromJson(msgBody);
            object value;
            PAMessageSubtype subtype = PAMessageSubtype.NotSupported;
            if (tag2Value.TryGetValue("subtype", out value))
            {
                // Enum.TryParse accepts any integer string, so an undefined number such as 999
                // still yields a value outside the named members. A non-numeric subtype makes
                // Convert.ToInt32 throw.
                Enum.TryParse<PAMessageSubtype>(Convert.ToInt32(value).ToString(), out subtype);
            }
            return subtype;
        }

        public void ParseMessage(SessionMsgData msgData)
        {
            //反序列化message
            string json = msgData.MsgBody;
            //反序列化为键值对
            IDictionary<string, object> tag2Value = Json.JsonParser.FromJson(json);
            
            object value;
            if (tag2Value.TryGetValue("date", out value))
            {
                // Date stays 0 when absent. A non-numeric value makes Convert.ToInt32 throw.
                Date = Convert.ToInt32(value);
            }


            if (tag2Value.TryGetValue("subtype", out value))
            {
                int subType = Convert.ToInt32(value);
                PAMessageSubtype subtype;
                if (Enum.TryParse<PAMessageSubtype>(subType.ToString(), out subtype))
                {
                    SubType = subtype;
                }
            }


            // An absent "data" key leaves SubMessage as it was, while an explicit null clears it.
            if(tag2Value.TryGetValue("data", out value))
            {
                if (value == null)
                {
                    SubMessage = null;
                }
                else
                {
                    PASubMessageFactory subMessageFac = new PASubMessageFactory();
                    SubMessage = subMessageFac.CreateSubMessage(SubType, value, msgData.SenderID);
                }
            }
            SenderID = msgData.SenderID;
        }

        /// <summary>
        /// Treats the whole body as text: it is wrapped under "content" so CreatePARichTextMsg
        /// produces a PARichTextMsg from it.
        /// </summary>
        public void SetRichTextMessage(SessionMsgData msgData)
        {
            string json = msgData.MsgBody;
           
            SubType = PAMessageSubtype.RichText;
            SenderID = msgData.SenderID;
            PASubMessageFactory subMessageFac = new PASubMessageFactory();
            IDictionary<string, object> paDic = new Dictionary<string, object>()
            {
                {"content", json}
            };
            SubMessage = subMessageFac.CreateSubMessage(SubType, paDic, SenderID);
        }
    }

}
