/*
 * Mutable record of five values: upload count, persisted time, device ID, session count and last
 * session time.
 */
namespace Com.ZenvaLor.WPDA
{
	class da_io_evc_data
	{
		/// <summary>
		/// Fields are public, so the properties add no checks and code may use either one.
		/// uploadNum is an int here, unlike the long in CommonMetrics.
		/// </summary>
		public int m_uploadNum;
        public long m_persistedTime;
        public string m_devID;
        public int m_sessionNum;
        public long m_lastSessTime;

		public int uploadNum 
		{
             get { return m_uploadNum; }
             set { m_uploadNum = value; }
        }
		
		public long persistedTime 
        {
            get { return m_persistedTime; }
            set { m_persistedTime = value; }
        }

        public string devID 
		{
             get { return m_devID; }
             set { m_devID = value; }
        }
		
		public int sessionNum 
        {
            get { return m_sessionNum; }
            set { m_sessionNum = value; }
        }
		
		public long lastSessTime 
        {
            get { return m_lastSessTime; }
            set { m_lastSessTime = value; }
        }
	}
}
