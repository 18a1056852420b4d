/*
 * Keeps one app session's UUIDs, start and close times, sequence number, user ID and queued
 * events, and turns them into JSON text for three kinds of record. Initialize moves the current
 * UUID and start time into the "old" fields. Start sets a new start time and the gap since the
 * last close. Close and BecomeDeactivated record a close time that BecomeActivated compares with
 * SESS_DEACTIVED_TIMEOUT. GetJsonDataS reports the new session, GetJsonDataC the old one, and
 * GetJsonDataE empties the event queue. One static lock, shared by all instances, guards the event
 * list and user ID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Com.ZenvaLor.WPDA
{
    /// <summary>
    /// One queued event. AddEvent fills every field except sessionUuid and always sets lCostTime to
    /// 0.
    /// </summary>
    public class tagSessEventData
    {
        public string sessionUuid;
        public string sEventID;
        public string sCategory;
        public string sLabel;
        public string sUserID;
        public long lOccurTime;
        public long lCostTime;
        public Dictionary<string, string> mapAttr;
    }

    class SessionData
    {
        /// <summary>
        /// Compared with a difference of two getLocalTime values, so it is in whatever unit that
        /// clock returns.
        /// </summary>
        private static int SESS_DEACTIVED_TIMEOUT = 30;   // 会话睡眠时间阈值
        //会话连续编号
        private long m_nSessNum;
        //会话开始时间和会话间隔时间
        private long m_lOldSessStartTime;
        private long m_lSessInterval;

        //会话信息数据
        private string m_sOldSessUUID = string.Empty;
        private string m_sNewSessUUID = string.Empty;
        private long m_lOldSessCloseTime;
        private long m_lNewSessStartTime;
        private string m_sUserID;

        private SessionMg m_pSessMg;

        /// <summary>
        /// Holds only tagSessEventData items, because GetJsonDataE casts every element to that
        /// type.
        /// </summary>
        private List<Object> m_arrayEvents;
        private static object lockSessDataObj = new object();

        public SessionData(SessionMg pMg)
        {
            m_lSessInterval = 0;
            m_lOldSessStartTime = 0;
            m_lOldSessCloseTime = 0;
            m_lNewSessStartTime = 0;
            m_sUserID = string.Empty;
            m_arrayEvents = new List<Object>();
            m_pSessMg = pMg;
        }

        /// <summary>
        /// The first call only creates a UUID and a start time. Later calls move the current ones
        /// into the old fields first, so GetJsonDataC then describes the previous session.
        /// </summary>
        public void Initialize(long nSessNum)
        {
            m_nSessNum = nSessNum;   //会话编号

            if (m_sNewSessUUID.Length == 0)
            {
                CommonInfo.genSessUUID(out m_sNewSessUUID);//会话UUID
            }
            else
            {
                m_sOldSessUUID = m_sNewSessUUID;
                CommonInfo.genSessUUID(out m_sNewSessUUID);//会话UUID
            }
            //第一次启动时默认会话开始时间为应用启动时间
            //会话开始时间
            if (m_lNewSessStartTime == 0)
            {
                m_lNewSessStartTime = CommonInfo.getLocalTime();
            }
            else
            {
                m_lOldSessStartTime = m_lNewSessStartTime;
                m_lNewSessStartTime = CommonInfo.getLocalTime();
            }
        }

        /// <summary>
        /// Overwrites the start time set by Initialize. A last close time of 0 means there was no
        /// previous session, so the interval keeps its earlier value, which starts at 0.
        /// </summary>
        public void Start(long lLastSessClosedTime)
        {
            m_lOldSessCloseTime = lLastSessClosedTime;

            m_lNewSessStartTime = CommonInfo.getLocalTime();

            if (lLastSessClosedTime != 0)
            {
                // Example: closed at 1000 and started at 1300 gives an interval of 300.
                m_lSessInterval = m_lNewSessStartTime - m_lOldSessCloseTime;
            }

        }

        public void AddEvent(string sEventID, string sCategory, string sLabel, Dictionary<string, string> pEventAttr)
        {
            tagSessEventData data = new tagSessEventData();
            data.lOccurTime = CommonInfo.getLocalTime();
            data.sEventID = sEventID;
            data.sCategory = sCategory;
            data.sLabel = sLabel;
            data.lCostTime = 0;
            if (pEventAttr != null && pEventAttr.Count != 0)
            {
                // The caller's dictionary instance is stored by reference, so changes made to it
                // before serialization appear in the output.
                data.mapAttr = pEventAttr;
            }
            else
            {
                data.mapAttr = new Dictionary<string, string>();
                data.mapAttr.Clear();
            }

            lock (lockSessDataObj)
            {
                // The user ID is copied under the same lock that SetUserID uses.
                data.sUserID = m_sUserID;
                m_arrayEvents.Add(data);
            }
        }

        /// <summary>
        /// Saves the close time through SerialData, then moves the new UUID and start time into the
        /// old fields so GetJsonDataC reports the session that just closed.
        /// </summary>
        public void Close()
        {
            m_lOldSessCloseTime = CommonInfo.getLocalTime();

            //写最后一次最关闭时间
            SerialData pSData = SerialData.getInstance();
            if (pSData != null)
            {
                pSData.writeEvc_lst(m_lOldSessCloseTime);
            }

            m_sOldSessUUID = m_sNewSessUUID;
            m_lOldSessStartTime = m_lNewSessStartTime;
        }

        public int GetSessionNum()
        {
            // The cast to int truncates numbers above int.MaxValue.
            return (int)m_nSessNum;
        }

        /// <summary>
        /// If no close time is recorded, neither ref argument is changed. Example: closed at 1000
        /// and now 1040 gives 40, which is at least 30, so bNeedSend becomes true and
        /// lSessCloseTime becomes 1000. At 1020 the gap is 20, so bNeedSend becomes false.
        /// </summary>
        public void BecomeActivated(ref bool bNeedSend, ref long lSessCloseTime)
        {
            long tmp = CommonInfo.getLocalTime();
            if (m_lOldSessCloseTime != 0)
            {
                long lSessActiveTime = tmp - m_lOldSessCloseTime;
                if (lSessActiveTime >= SESS_DEACTIVED_TIMEOUT)
                {
                    lSessCloseTime = m_lOldSessCloseTime;
                    bNeedSend = true;
                }
                else
                {
                    bNeedSend = false;
                }
            }
        }

        /// <summary>
        /// Unlike Close, this does not persist the time or rotate the UUID.
        /// </summary>
        public void BecomeDeactivated()
        {
            m_lOldSessStartTime = m_lNewSessStartTime;
            m_lOldSessCloseTime = CommonInfo.getLocalTime();
        }

        //设置用户ID
        public void SetUserID(string sUserID)
        {
            lock (lockSessDataObj)
            {
                m_sUserID = sUserID;
            }
        }

        //事件写入json
        public int GetJsonDataS(out string sSessS)
        {
            // Reports the current session; the device location is read on every call.
            StartMetrics startMetrics = new StartMetrics();
            lock (lockSessDataObj)
            {
                startMetrics.sessionUuid = m_sNewSessUUID;
                startMetrics.sessionStartTime = m_lNewSessStartTime;
                startMetrics.sessionNum = m_nSessNum;
                startMetrics.sessionInterval = m_lSessInterval;

                double latitude = 0;
                double longitude = 0;
                ConfigHelper.GetDeviceLocation(out latitude, out longitude);
                startMetrics.latitude = latitude;
                startMetrics.longitude = longitude;
            }

            sSessS = startMetrics.Stringify();
            return 0;
        }

        /// <summary>
        /// Turns every queued event into one JSON line, joined with "\n", then empties the queue so
        /// no event is sent twice. Each line's userId is the user ID at serialization time, not the
        /// one stored on the event.
        /// </summary>
        public int GetJsonDataE(out string sSessE)
        {
            string strAllSessE = string.Empty;

            lock (lockSessDataObj)
            {
                foreach (tagSessEventData data in m_arrayEvents)
                {
                    if (strAllSessE.Length > 0)
                    {
                        strAllSessE += "\n";
                    }

                    EventMetrics eventMetrics = new EventMetrics();

                    eventMetrics.sessionUuid = m_sNewSessUUID;
                    eventMetrics.eventId = data.sEventID;
                    eventMetrics.category = data.sCategory;
                    eventMetrics.label = data.sLabel;
                    eventMetrics.occurTime = data.lOccurTime;
                    eventMetrics.costTime = data.lCostTime;
                    eventMetrics.userId = m_sUserID;
                    double latitude = 0;
                    double longitude = 0;
                    ConfigHelper.GetDeviceLocation(out latitude, out longitude);
                    eventMetrics.latitude = latitude;
                    eventMetrics.longitude = longitude;

                    string attrStr = string.Empty;
                    // Builds the attribute object by hand, without escaping: {a:1, b:2} becomes
                    // "a":"1","b":"2", and then, after the braces are added and the trailing comma
                    // is dropped, {"a":"1","b":"2"}.
                    foreach (KeyValuePair<string, string> kv in data.mapAttr)
                    {
                        attrStr += '\"';
                        attrStr += kv.Key;
                        attrStr += '\"';
                        attrStr += ':';
                        attrStr += '\"';
                        attrStr += kv.Value;
                        attrStr += '\"';
                        attrStr += ',';
                    }

                    if (attrStr.Length > 0)
                    {//替换
                        attrStr = attrStr.Insert(0, "{");
                        int removeCommaIndex = attrStr.Length - 1;
                        attrStr = attrStr.Remove(removeCommaIndex, 1);
                        attrStr += "}";
                        eventMetrics.attributes = attrStr;
                    }
                    string eventMetricStr = eventMetrics.Stringify();
                    //引号替换

                    if (attrStr.Length > 0)
                    {
                        string sKey = @"attributes";
                        int nIndex = eventMetricStr.IndexOf(sKey);
                        //引号的转化需要去掉引号，单这个字符串中attributes的值包含引号导致转化异常
                        if (nIndex != -1)
                        {
                            // Assumes text of the form "attributes":"{...}"}: nIndex points at the
                            // a, plus 10 reaches the key's closing quote, and plus 2 reaches the
                            // quote opening the value. The second removal drops the character just
                            // before the final closing brace.
                            int nReplaceIndex = nIndex + sKey.Length + 2;
                            eventMetricStr = eventMetricStr.Remove(nReplaceIndex, 1);
                            nReplaceIndex = eventMetricStr.Length - 2;
                            eventMetricStr = eventMetricStr.Remove(nReplaceIndex, 1);
                        }

                        // "[\]去除
                        int nIndex1 = eventMetricStr.IndexOf(@"\");
                        // Removes every backslash in the whole event line, including any inside
                        // other fields or attribute values.
                        while (nIndex1 != -1)
                        {
                            eventMetricStr = eventMetricStr.Remove(nIndex1, 1);
                            nIndex1 = eventMetricStr.IndexOf(@"\");
                        }

                    }



                    strAllSessE += eventMetricStr;
                }

                m_arrayEvents.Clear();
            }

            sSessE = strAllSessE;
            return 0;
        }



        /// <summary>
        /// Reports the previous session. Example: start 100 and close 160 give a sessionTotalLength
        /// of 60.
        /// </summary>
        public int GetJsonDataC(out string sSessC)
        {
            CloseMetrics closeMetrics = new CloseMetrics();
            closeMetrics.dataType = "c";
            lock (lockSessDataObj)
            {
                closeMetrics.sessionUuid = m_sOldSessUUID;
                closeMetrics.sessionStartTime = m_lOldSessStartTime;
                closeMetrics.sessionCloseTime = m_lOldSessCloseTime;
                closeMetrics.sessionTotalLength = m_lOldSessCloseTime - m_lOldSessStartTime;
                closeMetrics.userId = m_sUserID;
                double latitude = 0;
                double longitude = 0;
                ConfigHelper.GetDeviceLocation(out latitude, out longitude);
                closeMetrics.latitude = latitude;
                closeMetrics.longitude = longitude;
            }

            sSessC = closeMetrics.Stringify();
            return 0;

        }
    }
}
