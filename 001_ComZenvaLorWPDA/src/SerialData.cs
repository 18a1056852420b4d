/*
 * Stores small counters and identifiers in the app's local settings and keeps a metrics text file
 * under the Pictures library, all through one lazily created shared instance. Initialize has to
 * finish creating that folder before readMetric or writeMetric do anything, because both return
 * silently while appFolder is null, and as an async void method it cannot be awaited by callers.
 * writeMetric puts each new batch in front of the file's existing text. readMetric later reads the
 * whole file, empties it and passes the text to HttpSend. The writeEvc methods and readEvc share
 * one lock, so the five settings keys are read or written as a group.
 */
using System;
using Windows.Storage;

namespace Com.ZenvaLor.WPDA
{
    class SerialData
    {
        /// <summary>
        /// Created at most once by getInstance; lockSingleton guards the creation and lockEvcObj
        /// guards every settings read or write.
        /// </summary>
        private static SerialData m_pInstance = null;
        private static object lockSingleton = new object();
        private static object lockEvcObj = new object();
        private ApplicationDataContainer appSettings;

        StorageFolder appFolder;

        
        private string m_sAppKey = string.Empty;

        /// <summary>
        /// Upper bound on the combined text writeMetric will write, counted in string characters
        /// rather than bytes: 1,048,576.
        /// </summary>
        private long MAX_WRITE_SIZE = 1 * 1024 * 1024;

        /// <summary>
        /// Key names under which the five values are stored in LocalSettings; readEvc and the write
        /// methods use the same strings, so renaming one leaves earlier stored values under the old
        /// key.
        /// </summary>
        private string uploadNum = "uploadNum";
        private string persistedTime = "persistedTime";
        private string devID = "devID";
        private string sessionNum = "sessionNum";
        private string lastSessTime = "lastSessTime";

        private SerialData()
        {
            appSettings = ApplicationData.Current.LocalSettings;
        }

        ~SerialData()
        {

        }

        public static SerialData getInstance()
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both passed the outer test from each creating
            // an instance.
            if (m_pInstance == null)
            {
                lock (lockSingleton)
                {
                    if (m_pInstance == null)
                    {
                        m_pInstance = new SerialData();
                    }
                }
            }
            return m_pInstance;
        }

        //对外接口，供其他代码初始化本类数据
        public async void Initialize(string sAppKey)
        {
            // 初始化数据文件和文件目录
            if (sAppKey != null)
            {
                // The key is kept even if the folder creation below fails, in which case appFolder
                // stays null and file operations are skipped.
                m_sAppKey = sAppKey;
                try
                {
                    // The data lives under PicturesLibrary/ZenvaLorWPDA/<app key>, which needs the
                    // Pictures library capability. Without it, the access exception is caught and
                    // appFolder stays null.
                    StorageFolder picturesFolder = Windows.Storage.KnownFolders.PicturesLibrary;
                    StorageFolder rootFolder = await picturesFolder.CreateFolderAsync("ZenvaLorWPDA", CreationCollisionOption.OpenIfExists);

                    //创建或者打开文件夹
                    appFolder = await rootFolder.CreateFolderAsync(m_sAppKey, CreationCollisionOption.OpenIfExists);
                    // The file is created here because readMetric and writeMetric open it with
                    // GetFileAsync, which throws rather than creating it when it is missing.
                    StorageFile appFile = await appFolder.CreateFileAsync(CommonData.RE_DATA_METRICS, CreationCollisionOption.OpenIfExists);
                }
                catch (UnauthorizedAccessException)
                {
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Stores the value as its decimal string and always returns 1, whatever WriteSetting
        /// reports.
        /// </summary>
        public int writeEvc_lst(long llastSessTime)
        {
            lock (lockEvcObj)
            {
                WriteSetting(lastSessTime, llastSessTime.ToString());
            }

            return 1;
        }

        public bool writeEvc_sn(long sessNum)
        {
            bool bResult = false;
            lock (lockEvcObj)
            {
                bResult = WriteSetting(sessionNum, sessNum.ToString());
            }
            return bResult;
        }

        public bool writeEvc_devid(string strDevID)
        {
            bool bResult = false;

            lock (lockEvcObj)
            {
                bResult = WriteSetting(devID, strDevID);
            }
            return bResult;
        }

        public int writeEvc_up(long upNumer)
        {
            lock (lockEvcObj)
            {
                WriteSetting(uploadNum, upNumer.ToString());
            }
            return 1;
        }

        public int writeEvc_pt(long ptTime)
        {
            lock (lockEvcObj)
            {
                WriteSetting(persistedTime, ptTime.ToString());
            }
            return 1;
        }

        //打开时发送数据
        public async void readMetric()
        {
            // Any failure, including a missing file, is caught and ignored, and nothing retries
            // it.
            try
            {
                // 发送上一次未发送成功的数据
                if (appFolder != null)
                {
                    // Open the text file.
                    StorageFile metric_file = await appFolder.GetFileAsync(CommonData.RE_DATA_METRICS);
                    if (metric_file != null)
                    {

                        string strFile = await FileIO.ReadTextAsync(metric_file);
                        // The file is replaced with an empty one before the send begins, so after
                        // this the text exists only in strFile and in the request, which is not
                        // awaited.
                        StorageFile appFile = await appFolder.CreateFileAsync(CommonData.RE_DATA_METRICS, CreationCollisionOption.ReplaceExisting);
                        if (strFile != null && strFile.Length > 0)
                        {
                            HttpSend httpSend = new HttpSend();
                            httpSend.HttpAsyncSend(strFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds a batch in front of what the file already holds and writes the result in one call.
        /// Null or empty input, or a null appFolder, leaves the file as it is.
        /// </summary>
        public async void writeMetric(string strMetrics)
        {
            if (appFolder != null && !string.IsNullOrEmpty(strMetrics))
            {
                try
                {
                    // Open the text file.
                    StorageFile settingFile = await appFolder.GetFileAsync(CommonData.RE_DATA_METRICS);

                    if (settingFile != null)
                    {
                        //打开文件，插入数据后关闭文件
                        string strFile = await Windows.Storage.FileIO.ReadTextAsync(settingFile);
                        if (strFile != null && strFile.Length > 0)
                        {
                            // Example: new "B" with existing "A" gives "B\nA", so the newest batch
                            // comes first.
                            strMetrics += "\n";
                            strMetrics += strFile;
                        }

                        // If the combined text reaches the limit, nothing is written and the new
                        // batch is lost. Example: existing 1,048,570 characters plus a
                        // 10-character batch and a newline gives 1,048,581, which is not below
                        // 1,048,576, so the file keeps its old content.
                        if (strMetrics.Length < MAX_WRITE_SIZE)
                        {
                            await Windows.Storage.FileIO.WriteTextAsync(settingFile, strMetrics);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Copies the five stored values into da_out. A key that is missing leaves the numeric
        /// field unchanged, while devID is set to an empty string. A stored string that is not a
        /// valid number makes Convert throw out of this method.
        /// </summary>
        public bool readEvc(da_io_evc_data da_out)
        {
            bool bResult = true;
            string strRe = string.Empty;

            lock (lockEvcObj)
            {
                strRe = string.Empty;
                bResult = ReadSetting(devID, out strRe);
                da_out.devID = strRe;


                strRe = string.Empty;
                bResult = ReadSetting(uploadNum, out strRe);
                if (strRe.Length != 0)
                {
                    if (bResult)
                    {
                        da_out.uploadNum = Convert.ToInt32(strRe);
                    }
                }

                strRe = string.Empty;
                bResult = ReadSetting(persistedTime, out strRe);
                if (strRe.Length != 0)
                {
                    if (bResult)
                    {
                        da_out.persistedTime = Convert.ToInt64(strRe);
                    }
                }

                strRe = string.Empty;
                bResult = ReadSetting(sessionNum, out strRe);
                if (strRe.Length != 0)
                {
                    if (bResult)
                    {
                        da_out.sessionNum = Convert.ToInt32(strRe);
                    }
                }

                strRe = string.Empty;
                bResult = ReadSetting(lastSessTime, out strRe);
                if (strRe.Length != 0)
                {
                    if (bResult)
                    {
                        da_out.m_lastSessTime = Convert.ToInt64(strRe);
                    }
                }
            }
            // Only the result of the last read is returned; ReadSetting returns false only when
            // appSettings is null.
            return bResult;
        }


        /// <summary>
        /// Writes all five fields under one lock and always returns 0.
        /// </summary>
        public int writeEvc(da_io_evc_data da_in)
        {
            int nResult = 0;
            lock (lockEvcObj)
            {
                WriteSetting(devID, da_in.devID);
                WriteSetting(lastSessTime, da_in.lastSessTime.ToString());
                WriteSetting(persistedTime, da_in.persistedTime.ToString());
                WriteSetting(sessionNum, da_in.sessionNum.ToString());
                WriteSetting(uploadNum, da_in.uploadNum.ToString());
            }
            return nResult;
        }

        /// <summary>
        /// Returns true even when the key is null or empty and nothing is stored; it returns false
        /// only when appSettings is null.
        /// </summary>
        private bool WriteSetting(string settingKey, string settingValue)
        {
            if (appSettings == null)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(settingKey))
            {

                if (appSettings.Values.ContainsKey(settingKey))
                {
                    appSettings.Values[settingKey] = settingValue;
                }
                else
                {
                    appSettings.Values.Add(settingKey, settingValue);
                }
            }


            return true;
        }


        /// <summary>
        /// 读取evc
        /// </summary>
        private bool ReadSetting(string settingKey, out string settingValue)
        {
            // A missing key gives an empty value with a true result, so callers have to test the
            // length rather than the return value.
            settingValue = string.Empty;
            if (appSettings == null)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(settingKey))
            {

                if (appSettings.Values.ContainsKey(settingKey))
                {
                    settingValue = appSettings.Values[settingKey].ToString();
                }
            }

            return true;
        }

    }

}
