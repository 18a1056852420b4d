/*
 * Keeps one live analytics session, the current user ID and a running event count, and turns them
 * into JSON payloads that go to HttpSend or to SerialData storage. Init restores the last session
 * number and close time, starts the first session and a periodic timer that calls readMetric. The
 * other public calls add events, switch users, react to activation changes and set app
 * information. SignalSend asks GetSendSessionData for a payload of a given type, built from the
 * CommonInfo header and the session's JSON parts. Public calls other than Init and the payload
 * builders take one static lock shared by all instances.
 */
using System;
using System.Threading;
using Windows.System.Threading;
using System.Resources;
using Windows.ApplicationModel;
using System.Collections.Generic;

namespace Com.ZenvaLor.WPDA
{
    class SessionMg
    {
        /// <summary>
        /// Number of added events that triggers an event payload send.
        /// </summary>
        private static long EVENT_TO_SEND = 5;
        /// <summary>
        /// Static, so shared by every instance; seeded in Init and advanced only through
        /// IncrSessNumber.
        /// </summary>
        private static long g_SessNum = 0;
        private SessionData m_pCurSession;
        private string m_sUserID;
        private long m_lLastSessClosedTime;
        //事件数量
        private long eventNnum;
        static readonly object lockSessMgObj = new object();
        /// <summary>
        /// A payload is sent only when it is shorter than this many characters (1024×1024); the
        /// check counts string length, not encoded bytes.
        /// </summary>
        private long MAX_SEND_ONEDADA_SIZE = 1048576;

        public static ThreadPoolTimer PeriodicTimer;

        private CommonInfo m_pCommInfo;
        public static ulong PeriodicTimerMilliseconds = 120000;

        /// <summary>
        /// Stores state only; no session exists until Init runs, and the payload builders need that
        /// session.
        /// </summary>
        public SessionMg(CommonInfo pComm)
        {
            m_pCurSession = null;
            m_lLastSessClosedTime = 0;
            m_sUserID = string.Empty;
            m_pCommInfo = pComm;
        }

        ~SessionMg()
        {
        }

        /// <summary>
        /// Returns true only when a saved session record was read. With a saved sessionNum of 7,
        /// the first session here gets 8. Takes no lock.
        /// </summary>
        public Boolean Init()
        {
            SerialData pSerData = SerialData.getInstance();
            bool bLstSessExit = false;

            if (pSerData != null)
            {
                da_io_evc_data pEvc = new da_io_evc_data();
                if (pSerData.readEvc(pEvc))
                {
                    //统计当前的session序列号应从evc中读取,因为sessionNum涉及到唯一标识session
                    g_SessNum = pEvc.sessionNum;
                    m_lLastSessClosedTime = pEvc.lastSessTime;
                    bLstSessExit = true;
                }
            }

            m_pCurSession = new SessionData(this);
            m_pCurSession.Initialize(IncrSessNumber());
            m_pCurSession.Start(m_lLastSessClosedTime);
            m_pCurSession.SetUserID(m_sUserID);

            //启动一个轮询线程
            StartHistoryThread();

            return bLstSessExit;
        }

        /// <summary>
        /// GetStartData uses the current session without a null check, so this needs Init first;
        /// exceptions here propagate.
        /// </summary>
        public void SetAppInfo(string sAppKey, string sAppVersion, string sAppChannel)
        {          
            lock(lockSessMgObj)
            {
                m_pCommInfo.SetAppInfo(sAppKey, sAppVersion, sAppChannel);
                SignalSend(SendSessionDataStatus.eSessionData_Start);
            }
        }

        public void SetUserID(string sUsrID)
        {
            if(lockSessMgObj == null)
            {
                return;
            }
            try
            {               
                lock (lockSessMgObj)
                {
                    // Switching users first records a logout event with the previous non-empty ID.
                    // A null argument keeps the current ID, but the event is still added.
                    if (m_sUserID != null && m_sUserID.Length > 0 && m_pCurSession != null)
                    {
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        dic.Add("sUserID", m_sUserID);
                        m_pCurSession.AddEvent(CommonData.RE_LOGINOUT_EVENT, null, null, dic);
                    }

                    if (sUsrID != null)
                    {
                        m_sUserID = sUsrID;
                    }

                    if (m_pCurSession != null)
                    {
                        m_pCurSession.SetUserID(m_sUserID);
                    }
                }          
            }
            catch(Exception e)
            {
            }
        }

        public void AddEvent(String sEventID, string sCategory, string sLabel, Dictionary<string, string> pMapEv)
        {
            if (lockSessMgObj == null)
            {
                return;
            }
            {
                try
                {
                    lock (lockSessMgObj)
                    {
                        if (m_pCurSession != null)
                        {
                            m_pCurSession.AddEvent(sEventID, sCategory, sLabel, pMapEv);
                            eventNnum++;
                            //每5条提交一次
                            if ((eventNnum >= EVENT_TO_SEND) && (sEventID != CommonData.RE_EXECEPT_EVENT))
                            {
                                eventNnum = 0;
                                SignalSend(SendSessionDataStatus.eSessionData_Event);
                            }
                        }
                    }                
                }
                catch (Exception e)
                {
                }
            }
        }

        public void BecomeActivated()
        {
            if (lockSessMgObj == null)
            {
                return;
            }
            lock (lockSessMgObj)
            {
                try
                {
                    ConfigHelper.GetDeviceNetwork();
                    Boolean pCreateSession = false;
                    long lSessCloseTime = 0;
                    if (m_pCurSession != null)
                    {
                        // The session reports through the two refs whether a new session is due
                        // and when the old one closed. If so, the same SessionData object is
                        // reinitialized with a new number rather than replaced.
                        m_pCurSession.BecomeActivated(ref pCreateSession, ref lSessCloseTime);

                        if (pCreateSession)
                        {
                            m_pCurSession.Initialize(IncrSessNumber());
                            m_pCurSession.Start(lSessCloseTime);
                            m_pCurSession.SetUserID(m_sUserID);

                            // SessionClosed takes lockSessMgObj again, which does not block
                            // because C# locks are reentrant on the same thread. It persists the
                            // close time and sends the reopen payload.
                            SessionClosed(lSessCloseTime);
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
        }

        public void BecomeDeactivated()
        {
            if (lockSessMgObj == null)
            {
                return;
            }
            {
                try
                {
                    lock (lockSessMgObj)
                    {
                        if (m_pCurSession != null)
                        {
                            m_pCurSession.BecomeDeactivated();

                            SerialData pSerData = SerialData.getInstance();

                            if (pSerData != null)
                            {
                                string sSessionJson = string.Empty;
                                // The event payload goes to writeMetric instead of HttpSend,
                                // whatever its length, empty included.
                                GetSendSessionData(SendSessionDataStatus.eSessionData_Event, out sSessionJson);
                                pSerData.writeMetric(sSessionJson);
                            }
                        }
                    }                 
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Returns true whenever it completes; a failing write propagates as an exception.
        /// </summary>
        public Boolean SessionClosed(long lSessCloseTime)
        {
            Boolean qSuc = false;
            {
                lock (lockSessMgObj)
                {
                    m_lLastSessClosedTime = lSessCloseTime;
                    SerialData.getInstance().writeEvc_lst(m_lLastSessClosedTime);
                    qSuc = true;                 
                    SignalSend(SendSessionDataStatus.eSessionData_Reopen);
                }
            }
            return qSuc;
        }

        /// <summary>
        /// Sends only when the payload length is between 1 and MAX_SEND_ONEDADA_SIZE - 1. Each
        /// caller shown holds lockSessMgObj while calling.
        /// </summary>
        private void SignalSend(SendSessionDataStatus nType)
        {
            string sSessionJson = string.Empty;

            int nSize = GetSendSessionData(nType, out sSessionJson);

            if (nSize > 0 && nSize < MAX_SEND_ONEDADA_SIZE)
            {
                {
                    HttpSend pSend = new HttpSend();
                    pSend.HttpAsyncSend(sSessionJson);
                }
            }
        }
  
        // NOTE: The timer runs on the ThreadPool, not the UI thread,
        // so code within the Tick handler must interop with the UI thread accordingly.
        private void StartHistoryThread()
        {
            // Each call replaces the static PeriodicTimer. The first tick comes one period after
            // creation, and the callback runs on the thread pool.
            PeriodicTimer = ThreadPoolTimer.CreatePeriodicTimer((timer) =>
            {
                SerialData pSerData = SerialData.getInstance();
                if (pSerData != null)
                {
                    pSerData.readMetric();
                }

            }, TimeSpan.FromMilliseconds(PeriodicTimerMilliseconds));
        }

        private long IncrSessNumber()
        {
            // Increment returns the new value, so the number used and the one persisted are the
            // same.
            long lSessNum = Interlocked.Increment(ref g_SessNum);
            SerialData.getInstance().writeEvc_sn(lSessNum);
            return lSessNum;
        }

        /// <summary>
        /// A type value that matches no case leaves the payload empty and returns 0, which
        /// SignalSend treats as nothing to send.
        /// </summary>
        public int GetSendSessionData(SendSessionDataStatus nType, out string sSessionJson)
        {
            int nLen = 0;
            string sSess = string.Empty;

            switch (nType)
            {
                case SendSessionDataStatus.eSessionData_Start:
                    {
                        nLen = GetStartData(out sSess);
                        break;
                    }
                case SendSessionDataStatus.eSessionData_Event:
                    {
                        nLen = GetEventData(out sSess);
                        break;
                    }
                case SendSessionDataStatus.eSessionData_Reopen:
                    {
                        nLen = GetReopenData(out sSess);
                        break;
                    }
                case SendSessionDataStatus.eSessionData_Exit:
                    {
                        nLen = GetExitData(out sSess);
                        break;
                    }
            }

            sSessionJson = sSess;

            return nLen;
        }

        /// <summary>
        /// Joins header and session with a newline and returns the character count. If either part
        /// is empty the result is empty and 0; a 10-character header and 20-character session give
        /// 31.
        /// </summary>
        public int GetStartData(out string sSessionJson)
        {
            int nLen = 0;
            string sHeader = string.Empty;
            string sSession = string.Empty;

            m_pCommInfo.GetJsonDataH(out sHeader);
            m_pCurSession.GetJsonDataS(out sSession);

            if (sHeader.Length != 0 && sSession.Length != 0)
            {
                sSessionJson = sHeader + "\n" + sSession;
            }
            else
            {
                sSessionJson = string.Empty;
            }

            nLen = sSessionJson.Length;

            return nLen;
        }

        public int GetEventData(out string sSessionJson)
        {
            int nLen = 0;

            string sHeader = string.Empty;
            string sEvent = string.Empty;

            m_pCommInfo.GetJsonDataH(out sHeader);
            m_pCurSession.GetJsonDataE(out sEvent);

            if (sHeader.Length != 0 && sEvent.Length != 0)
            {
                sSessionJson = sHeader + "\n" + sEvent;
            }
            else
            {
                sSessionJson = string.Empty;
            }

            nLen = sSessionJson.Length;

            return nLen;
        }

        /// <summary>
        /// Order is header, closed part, then session part; all three must be non-empty, or the
        /// result is empty.
        /// </summary>
        public int GetReopenData(out string sSessionJson)
        {
            int nLen = 0;

            string sHeader = string.Empty;
            string sSession = string.Empty;
            string sClosed = string.Empty;

            m_pCommInfo.GetJsonDataH(out sHeader);
            m_pCurSession.GetJsonDataS(out sSession);
            m_pCurSession.GetJsonDataC(out sClosed);

            if (sHeader.Length != 0 
                && sSession.Length != 0
                && sClosed.Length != 0)
            {
                sSessionJson = sHeader + "\n" + sClosed + "\n" + sSession;
            }
            else
            {
                sSessionJson = string.Empty;
            }

            nLen = sSessionJson.Length;

            return nLen;
        }

        /// <summary>
        /// Order is header, event part, then closed part, with the same all-or-empty rule.
        /// </summary>
        public int GetExitData(out string sSessionJson)
        {
            int nLen = 0;

            string sHeader = string.Empty;
            string sEvent = string.Empty;
            string sClosed = string.Empty;

            m_pCommInfo.GetJsonDataH(out sHeader);
            m_pCurSession.GetJsonDataE(out sEvent);
            m_pCurSession.GetJsonDataC(out sClosed);

            if (sHeader.Length != 0 
                && sEvent.Length != 0
                && sClosed.Length != 0)
            {
                sSessionJson = sHeader + "\n" + sEvent + "\n" + sClosed;
            }
            else
            {
                sSessionJson = string.Empty;
            }

            nLen = sSessionJson.Length;

            return nLen;
        }
    }

    /// <summary>
    /// Values start at 1, so the default 0 matches no case in GetSendSessionData.
    /// </summary>
    enum SendSessionDataStatus
    {
        eSessionData_Start = 1,
        eSessionData_Event = 2,
        eSessionData_Reopen = 3,
        eSessionData_Exit = 4
    }
}
