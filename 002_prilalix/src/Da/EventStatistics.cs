/*
 * Turns InteractionEvent enum values into event labels by scanning an XML declaration file, then
 * reports each label through DaSupport. Every lookup opens the file and reads it again from the
 * start, and nothing is cached. A report is dropped when the version flag is off or no label is
 * found. Any exception from the analytics call is caught and ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace prilalix.Da
{
    /// <summary>
    /// 易信发布的易信Windows Phone端交互事件
    /// </summary>
    public static class EventStatistics
    {
        /// <summary>
        /// 数据报表公共接入版本描述XML文件路径
        /// </summary>
        private static readonly string EventDeclarationFile;

        private static readonly string EventTag;
        private static readonly string EventIDTag;
        private static readonly string EventLabelTag;

        private static bool _versionSupported;

        /// <summary>
        /// Sets the file path and tag names before any member can use them. The version flag starts
        /// true, and nothing shown here sets it to false.
        /// </summary>
        static EventStatistics()
        {
            EventDeclarationFile = @"prilalix.Core/Resources/InteractionEvents.xml";
            EventTag = "Event";
            EventIDTag = "ID";
            EventLabelTag = "Label";

            _versionSupported = true;
        }

        /// <summary>
        /// 获取小易支持的事件描述的最低版本号
        /// </summary>
        /// <returns></returns>
        private static uint GetSupportedVersion()
        {
            // If no InteractionEvent element exists, MaxValue is returned. If the attribute does
            // not parse, TryParse overwrites ret with 0.
            uint ret = uint.MaxValue;

            using (XmlReader reader = XmlReader.Create(EventDeclarationFile))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element
                        && reader.Name == "InteractionEvent")
                    {
                        reader.MoveToAttribute("SupportMinVer");
                        String supportMinVer = reader.Value;
                        uint.TryParse(supportMinVer, out ret);
                        // Only the first InteractionEvent element is read.
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 根据ID查找事件ID
        /// </summary>
        /// <param name="eventID"></param>
        /// <returns></returns>
        private static string GetEventName(string eventID)
        {
            string ret = null;

            using (XmlReader reader = XmlReader.Create(EventDeclarationFile))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element
                        && string.CompareOrdinal(reader.Name, EventTag) == 0
                        && reader.HasAttributes)
                    {
                        reader.MoveToAttribute(EventIDTag);
                        // The match is ordinal and case-sensitive, so the enum member name must
                        // equal the ID attribute exactly.
                        if (string.CompareOrdinal(reader.Value, eventID) == 0)
                        {
                            // Returns the Label attribute of the first matching Event element. If
                            // no element matches, ret stays null.
                            reader.MoveToAttribute(EventLabelTag);
                            ret = reader.Value;
                            break;
                        }
                    }
                }
            }

            return ret;
        }

        private static string GetEventName(Enum eventType)
        {
            // ToString gives only the member name, for example Team.PostTeamBoard gives
            // "PostTeamBoard". Members with the same name in different enums therefore find the
            // same declaration entry.
            return GetEventName(eventType.ToString());
        }

        /// <summary>
        /// 上报交互事件
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="attribDic"></param>
        public static void ReportEvent(Enum eventType, Dictionary<string, string> attribDic = null)
        {
            // A null label for an undeclared event is passed on, and the string overload drops it.
            string eventName = GetEventName(eventType);

            ReportEvent(eventName, attribDic);
        }

        /// <summary>
        /// 上报交互事件
        /// </summary>
        /// <param name="eventName">事件ID</param>
        /// <param name="attribDic">事件属性集</param>
        public static void ReportEvent(string eventName, Dictionary<string, string> attribDic = null)
        {
            // IsNullOrWhiteSpace also catches the null that GetEventName returns when no entry
            // matches.
            if (!_versionSupported
                || string.IsNullOrWhiteSpace(eventName))
            {
                // 判断小易的版本号是否支持事件统计
                // 判断当前事件ID是否能够查找到事件描述项
                return;
            }

            // The catch stops analytics failures from reaching the code that reported the event.
            try
            {
                prilalix.Da.DaSupport.Instance.AppEvent(eventName, attribDic);
            }
            catch
            {
            }
        }
    }
}
