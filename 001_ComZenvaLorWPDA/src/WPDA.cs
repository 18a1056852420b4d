/*
 * Public entry point for applications: the constructor wires a CommonInfo built from this object
 * into a SessionMg, and AppLaunch must succeed before any event is accepted. Event calls funnel
 * into the four-argument AppEvent, which checks the launched and exit flags, starts a location
 * refresh and hands the event to SessionMg.
 */
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;

using System.Resources;


namespace Com.ZenvaLor.WPDA
{
	public class WPDA
	{
		private SessionMg m_pSessionMg;
		private CommonInfo m_pCommInfo;
		private bool m_bExit;
		private bool m_bLaunched;


		public WPDA ()
		{
			ConfigHelper.handleOSVer();
			m_bExit = false;
			m_bLaunched = false;
			m_pCommInfo = new CommonInfo (this);
			m_pSessionMg = new SessionMg (m_pCommInfo);
		}

		~WPDA ()
		{

		}

		public void AppLaunch (string sAppKey, string sAppVersion, string sAppChannel)
		{
			// Setup runs only once; a repeated AppLaunch skips it and only logs another launch
			// event, ignoring the new key, version and channel.
			if (!m_bLaunched)
			{	
				// A null or empty key leaves the object unlaunched and returns before logging, so
				// later events are dropped as well.
				if (sAppKey == null || sAppKey.Length == 0)
					return;

				SerialData sd = SerialData.getInstance ();
				if (sd != null)
					sd.Initialize (sAppKey);

				m_pCommInfo.LoadInfo ();
				m_pSessionMg.Init ();
				m_pSessionMg.SetAppInfo (sAppKey, sAppVersion, sAppChannel);
				m_bExit = false;
				m_bLaunched = true;
			}

			AppEvent (CommonData.RE_LAUNCH_EVENT, null);
		}

		public void AppSetUserID (string sUserID)
		{
			if (m_bExit || !m_bLaunched)
				return;

			m_pSessionMg.SetUserID (sUserID);

			Dictionary<string, string> dicAttr = new Dictionary<string, string>();
			dicAttr.Add("sUserID", sUserID);
			AppEvent (CommonData.RE_LOGIN_EVENT, dicAttr);
		}

		public void AppEvent (string sEventID, Dictionary<string, string> pDicAttr)
		{
			if (m_bExit || !m_bLaunched)
				return;

			AppEvent (sEventID, null, null, pDicAttr);
		}

		public void AppEvent (string sEventID, string sCategory, string sLabel, Dictionary<string, string> pDicAttr)
		{
			if (m_bExit || !m_bLaunched || sEventID == null || sEventID.Length == 0)
				return;
			
			// start update location info
			ConfigHelper.sharedInstance().fetchLocationInfo();
			
			if (m_pSessionMg != null)
			{
				string category = "";
				string label = "";
				// Null or empty category and label become empty strings, so SessionMg never
				// receives null for them.
				if (sCategory != null && sCategory.Length != 0)
					category += sCategory;
				if (sLabel != null && sLabel.Length != 0)
					label += sLabel;
				m_pSessionMg.AddEvent (sEventID, category, label, pDicAttr);
			}
		}

		/// <summary>
		/// Unlike the event methods, this does not check the launched flag.
		/// </summary>
		public void AppActivated ()
		{
			m_pSessionMg.BecomeActivated ();
		}

		public void AppDeactivated ()
		{
			m_pSessionMg.BecomeDeactivated ();
		}
	}

}
