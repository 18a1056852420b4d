/*
 * Turns the "data" part of a public-account message into a typed sub-message. CreateSubMessage
 * stores the sender id in a field, casts the value to a dictionary, and dispatches on subtype to a
 * builder. Each builder stamps that sender id as Pid. Image-text and send-code bodies are mapped
 * by JsonUtil.CreateObjectFromJson, while button and rich-text bodies are built by hand from
 * "buttons", "name", "cmd" and "content". Because _senderID is per-call instance state, one
 * factory must not serve concurrent calls.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Data;
using System.Collections;
using prilalix.Common.Utilities;
using Windows.ApplicationModel.Resources;
using Newtonsoft.Json;
using Json = Newtonsoft.Json;

namespace prilalix.Data
{
    public class PASubMessageFactory
    {
        /// <summary>
        /// If value is not a string-keyed dictionary, data is null and the builders that call
        /// data.TryGetValue throw. Subtypes not listed below return null.
        /// </summary>
        public PASubMessageBase CreateSubMessage(PAMessageSubtype subtype, object value, string senderID)
        {
            _senderID = senderID;
            IDictionary<string, object> data = value as IDictionary<string, object>;
            switch (subtype)
            {
                case PAMessageSubtype.SingleButton:
                    return CreatePASingleButtonMsg(data);
                case PAMessageSubtype.MultiButtons:
                    return CreatePAMultiButtonMsg(data);
                case PAMessageSubtype.SingleImageText:
                // Both subtypes share one builder; the number of items, not the subtype, decides
                // between single and multi.
                case PAMessageSubtype.MultiImageTexts:
                    return CreateImageTextMsg(data);
                case PAMessageSubtype.SingleActivity:
                    return CreateSingleActivityMsg(data);
				case PAMessageSubtype.SendCode: //每日签到talk同学会账号信息格式
					return CreateColorTouchMsg(data);	
                case PAMessageSubtype.RichText:
                    return CreatePARichTextMsg(data);
                default:
                    break;
            }
            return null;
        }

        #region 构造推送消息体
        /// <summary>
        /// Returns null for a null item. Otherwise the mapped object gets Pid overwritten with the
        /// sender id.
        /// </summary>
        private PASingleImageTextMsg CreateImageTextMsgItem(IDictionary<string, object> msg, string pid)
        {
            if(msg == null)
            {
                return null;
            }
            PASingleImageTextMsg imagetext = JsonUtil.CreateObjectFromJson(msg, typeof(PASingleImageTextMsg)) as PASingleImageTextMsg;
            imagetext.Pid = pid;
            return imagetext;
        }

        private PASubMessageBase CreateImageTextMsg(IDictionary<string, object> data)
        {
            object obj;
            if (data.TryGetValue("items", out obj))
            {
                IList<object> list = obj as IList<object>;
                // Example: 1 item gives a PASingleImageTextMsg, while 0 or 3 items give a
                // PAMultiImageTextMsg holding 0 or 3 entries. Entries that are not objects are
                // added as null.
                if (list.Count == 1)
                {
                    return CreateImageTextMsgItem(list[0] as IDictionary<string, object>, _senderID);
                }
                else
                {
                    PAMultiImageTextMsg multiImageText = new PAMultiImageTextMsg();
                    foreach (object imageTextItem in list)
                    {
                        PASingleImageTextMsg item = CreateImageTextMsgItem(imageTextItem as IDictionary<string, object>, _senderID);
                        multiImageText.AddMessage(item);
                    }
                    return multiImageText;

                }
            }
            return null;
        }

        /// <summary>
        /// yixin的图文消息里面包含了正文以及活动的开始和结束时间（如果有的话）
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>

        private PASubMessageBase CreateSingleActivityMsg(IDictionary<string, object> data)
        {
            object obj;
            if (data.TryGetValue("items", out obj))
            {
                // get the item.
                
                if (obj != null)
                {
                    PASingleActivityMsg msg = new PASingleActivityMsg();
                    IList<object> list = obj as IList<object>;
                    PASingleImageTextMsg msgBase = CreateImageTextMsgItem(list[0] as IDictionary<string, object>, _senderID);

                    msg.Description = msgBase.Description;
                    msg.End = msgBase.End;
                    msg.Image = msgBase.Image;
                    msg.LinkUrl = msgBase.LinkUrl;
                    msg.Pid = msgBase.Pid;
                    msg.Start = msgBase.Start;
                    msg.SubsubType = msgBase.SubsubType;
                    msg.SubTitle = msgBase.SubTitle;
                    msg.Title = msgBase.Title;
                    // "summary" is read from the outer data, not from the item, and a null summary
                    // leaves Summary unset.
                    if (data.ContainsKey("summary"))
                    {
                        object summary = data["summary"];
                        if (summary != null)
                        {
                            msg.Summary = summary.ToString();
                        }
                    }
                    return msg;
                }
                return null;

            }
            return null;
        }

        /// <summary>
        /// Returns null when "content" is absent. A present but null content throws on ToString.
        /// </summary>
        private PASubMessageBase CreatePARichTextMsg(IDictionary<string, object> data)
        {
            PARichTextMsg message = null;
            object obj;
            if (data.TryGetValue("content", out obj))
            {//点击多图文子消息且为文本消息的时候，会用到此处的逻辑
                message = new PARichTextMsg();
                message.Content = obj.ToString();
                message.Pid = _senderID;
            }
            return message;
        }



        /// <summary>
        /// A missing "name" or "cmd" leaves that property at its default. Pid comes from the
        /// current _senderID.
        /// </summary>
        private PAButtonInMsg CreatePAButtonItem(IDictionary<string, object> button)
        {
            PAButtonInMsg buttonMessage = new PAButtonInMsg();
            object obj;
            if (button.TryGetValue("name", out obj))
            {
                buttonMessage.Name = obj.ToString();
            }

            if (button.TryGetValue("cmd", out obj))
            {
                buttonMessage.Command = obj.ToString();
            }

            buttonMessage.Pid = _senderID;
            return buttonMessage;
        }

        /// <summary>
        /// Without "buttons" the result falls back to plain rich text. PASingleButtonMsg is
        /// assigned to a PARichTextMsg variable, so both paths share the Content and Pid steps
        /// below. An empty buttons list throws when index 0 is read.
        /// </summary>
        private PASubMessageBase CreatePASingleButtonMsg(IDictionary<string, object> data)
        {
            object obj;

            PARichTextMsg message = null;
            if (data.TryGetValue("buttons", out obj))
            {
                IList<object> buttons = obj as IList<object>;

                //现网具有一个按钮的都作为button message对待，即使出现多个按钮
                message = new PASingleButtonMsg();
                (message as PASingleButtonMsg).ButtonMsg = CreatePAButtonItem(buttons[0] as IDictionary<string, object>);
            }
            else
            {
                message = new PARichTextMsg();
            }
            
            if (data.TryGetValue("content", out obj))
            {
                message.Content = obj.ToString();
            }
          
            message.Pid = _senderID;
            return message;
        }

        /// <summary>
        /// Each entry of "buttons" becomes a PAButtonInMsg appended to ButtonMsgCollection in array
        /// order. Without "buttons" the result is plain rich text.
        /// </summary>
        private PASubMessageBase CreatePAMultiButtonMsg(IDictionary<string, object> data)
        {
            PARichTextMsg message = null;
            object obj;
            if (data.TryGetValue("buttons", out obj))
            {
                IList<object> buttons = obj as IList<object>;
                message = new PAMultiButtonMsg();

                foreach (object button in buttons)
                {
                    PAButtonInMsg buttonMessage = CreatePAButtonItem(button as IDictionary<string, object>);
                    (message as PAMultiButtonMsg).ButtonMsgCollection.Add(buttonMessage);
                }
            }
            else
            {
                message = new PARichTextMsg();
            }

            if (data.TryGetValue("content", out obj))
            {
                message.Content = obj.ToString();
            }

            message.Pid = _senderID;
            return message;
        }
        #endregion


        /// <summary>
        /// 构造每日签到talk账号正文Messages 内容格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private PASubMessageBase CreateColorTouchMsg(IDictionary<string, object> data)
        {
            object ob = JsonUtil.CreateObjectFromJson(data, typeof(PASendCodeMsg));
            return ob as PASendCodeMsg;
        }
        
        /// <summary>
        /// Overwritten by every CreateSubMessage call and read by all builders during that call.
        /// </summary>
        private string _senderID;
    }
}
