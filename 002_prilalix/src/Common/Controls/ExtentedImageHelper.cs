/*
 * Opens a readable stream for a URI and tests streams or byte arrays for a six-byte image
 * signature. GetLocalResourceStream returns null instead of throwing when the URI is null or
 * cannot be opened, and returns a stream positioned at its start. The stream overload of IsGif
 * reads the first six bytes, rewinds, and passes them to the array overload for the comparison.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.IO;
using Windows.Storage.Streams;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.ApplicationModel;
using Windows.Storage.Pickers;

namespace prilalix.Common.Controls
{
    internal static class ExtentedImageHelper
    {
        /// <summary>
        /// 获取本地资源的流
        /// </summary>
        /// <param name="uri">uri</param>
        /// <returns></returns>
        public static async Task<IRandomAccessStream> GetLocalResourceStream(Uri uri)
        {
            if (uri == null)
            {
                return null;
            }

            IRandomAccessStreamWithContentType s;

            try
            {
                var streamRef = RandomAccessStreamReference.CreateFromUri(uri);
                s = await streamRef.OpenReadAsync();
            }
            catch
            {
                return null;
            }

            // Rewinds so callers read from the first byte.
            s.Seek(0);
            return s == null ? null : s;
        }

        /// <summary>
        /// Judge whether the stream is gif stream
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static bool IsGif(Stream stream)
        {
            // Streams shorter than the six bytes needed are rejected without reading.
            if (stream == null || stream.Length < 6)
            {
                return false;
            }

            byte[] header = new byte[6];
            stream.Read(header, 0, 6);

            // Rewinds to the beginning, not to the position held before the call, so the caller
            // can read the whole content afterward.
            stream.Seek(0, SeekOrigin.Begin);

            return IsGif(header);
        }

        /// <summary>
        /// Judge whether the header array is gif header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public static bool IsGif(byte[] header)
        {
            var result = false;

            // Arrays shorter than six bytes yield false; byte 4 may take either of two values, so
            // two signature variants match.
            if (header.Length >= 6)
            {
                result = header[0] == 0x47 &&
                         header[1] == 0x49 &&
                         header[2] == 0x46 &&
                         header[3] == 0x38 &&
                         (header[4] == 0x39 || header[4] == 0x37) &&
                         header[5] == 0x61;
            }
            
            return result;

        }
    }
}
