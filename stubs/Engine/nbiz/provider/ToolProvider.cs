// Stands in for the messaging engine's ToolProvider (the maker's native component, which can't be
// had). Helpers the engine offers the app: hashes, ids, DES for the service's web calls, spelling of
// names for search, the app's data folder and version, and the device facts the app hands in (device
// id and name, network kind).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace nbiz.provider
{
    public static class ToolProvider
    {
        private const string kLogFileName = "prilalix_engine.log";
        private static readonly object sync_ = new object();
        private static string device_id_ = string.Empty;
        private static string device_name_ = string.Empty;
        private static NetworkStatus network_ = NetworkStatus.NONET_WIFI;

        public static string GetMD5(string text)
        {
            using (var md5 = MD5.Create())
                return Hex(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)));
        }

        /// <summary>The MD5 of a file's bytes, or "" when it can't be read.</summary>
        public static string GetFileMD5(string path)
        {
            try
            {
                using (var md5 = MD5.Create())
                using (var stream = File.OpenRead(path))
                    return Hex(md5.ComputeHash(stream));
            }
            catch (IOException) { return string.Empty; }
            catch (UnauthorizedAccessException) { return string.Empty; }
            catch (ArgumentException) { return string.Empty; }
        }

        public static string GetGuid()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>DES (ECB, PKCS7) of the UTF-8 text with the first 8 bytes of the key.</summary>
        public static IList<byte> DESEncrypt(string text, string key)
        {
            using (var des = MakeDes(key))
            using (var enc = des.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return enc.TransformFinalBlock(plain, 0, plain.Length).ToList();
            }
        }

        /// <summary>The UTF-8 text DESEncrypt gave these bytes for; "" when they don't decrypt.</summary>
        public static string DESDecrypt(IList<byte> data, string key)
        {
            if (data == null || data.Count == 0) return string.Empty;
            try
            {
                using (var des = MakeDes(key))
                using (var dec = des.CreateDecryptor())
                {
                    byte[] bytes = data.ToArray();
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        /// <summary>Deflates the UTF-8 text and writes the bytes as lower-case hex.</summary>
        public static string CompressDataToHex(string text)
        {
            using (var ms = new MemoryStream())
            {
                using (var z = new DeflateStream(ms, CompressionLevel.Optimal, true))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
                    z.Write(bytes, 0, bytes.Length);
                }
                return Hex(ms.ToArray());
            }
        }

        /// <summary>The text as multi-byte (UTF-8) bytes.</summary>
        public static byte[] UnicodeToMBCS(string text)
        {
            return Encoding.UTF8.GetBytes(text ?? string.Empty);
        }

        /// <summary>"512 B", "1.5 KB", "2.25 MB", "1.01 GB".</summary>
        public static string FormatBytes(double bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            int i = 0;
            double value = Math.Max(0, bytes);
            while (value >= 1024 && i < units.Length - 1)
            {
                value /= 1024;
                i++;
            }
            return i == 0 ? string.Format("{0} {1}", (long)value, units[i]) : string.Format("{0:0.##} {1}", value, units[i]);
        }

        /// <summary>
        /// Spells a name for search: letters and digits as they are, words split at spaces and
        /// punctuation; the short form takes the first letter of each word. Other characters (no
        /// phonetic table here) stand for themselves in both forms.
        /// </summary>
        public static SpellingUnit ConvertToSpellUnit(string name)
        {
            var unit = new SpellingUnit();
            if (string.IsNullOrEmpty(name)) return unit;
            var full = new StringBuilder();
            var simple = new StringBuilder();
            bool word_start = true;
            foreach (char c in name)
            {
                if (char.IsLetterOrDigit(c))
                {
                    bool ascii = c < 128;
                    full.Append(c);
                    if (word_start || !ascii) simple.Append(c);
                    word_start = !ascii;
                }
                else
                {
                    word_start = true;
                }
            }
            unit.fullspell_ = full.ToString();
            unit.simplespell_ = simple.ToString();
            return unit;
        }

        /// <summary>The engine's data folder (ending with a separator), under the system temp folder.</summary>
        public static string GetAppDataPath()
        {
            string dir = Path.Combine(Path.GetTempPath(), "prilalix-engine") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string GetCurrentAppDataPath()
        {
            return GetAppDataPath();
        }

        /// <summary>The engine log's name inside the data folder.</summary>
        public static string GetLogFilePath()
        {
            return kLogFileName;
        }

        /// <summary>The version number of the running application (major*100 + minor*10 + build).</summary>
        public static uint GetAppVersion()
        {
            return GetAppVersionDetail().ver_num_;
        }

        /// <summary>The version flag ("V" + major.minor) and number (major*100 + minor*10 + build).</summary>
        public static AppVersionInfo GetAppVersionDetail()
        {
            Version v = AppVersion();
            return new AppVersionInfo
            {
                ver_flag_ = string.Format("V{0}.{1}", v.Major, v.Minor),
                ver_num_ = (uint)(v.Major * 100 + v.Minor * 10 + Math.Max(0, v.Build)),
            };
        }

        public static void SetDeviceID(string device_id)
        {
            lock (sync_) device_id_ = device_id ?? string.Empty;
        }

        public static void SetDeviceName(string device_name)
        {
            lock (sync_) device_name_ = device_name ?? string.Empty;
        }

        /// <summary>Records the network kind; losing the network drops the link to the servers.</summary>
        public static void SetNetworkStatus(NetworkStatus status)
        {
            lock (sync_) network_ = status;
            if (status == NetworkStatus.NONET) PrilalixCoreProvider.RaiseDisconnect();
        }

        public static bool IsBizNetworkConnected()
        {
            lock (sync_) return network_ != NetworkStatus.NONET;
        }

        internal static string DeviceId
        {
            get { lock (sync_) return device_id_; }
        }

        internal static string DeviceName
        {
            get { lock (sync_) return device_name_; }
        }

        internal static NetworkStatus Network
        {
            get { lock (sync_) return network_; }
        }

        private static Version AppVersion()
        {
            Assembly entry = Assembly.GetEntryAssembly() ?? typeof(ToolProvider).Assembly;
            return entry.GetName().Version ?? new Version(1, 0, 0, 0);
        }

        private static DES MakeDes(string key)
        {
            byte[] k = new byte[8];
            byte[] given = Encoding.UTF8.GetBytes(key ?? string.Empty);
            Array.Copy(given, k, Math.Min(8, given.Length));
            DES des = DES.Create();
            des.Key = k;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }

        private static string Hex(byte[] bytes)
        {
            var sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes) sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
