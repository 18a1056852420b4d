using System;
using System.Collections.Generic;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

using Windows.Storage;
using Windows.Storage.Streams;

#if NETFX_CORE
using System.Runtime.InteropServices.WindowsRuntime;
#endif


namespace prilalix.Common.Controls
{
    public static class AudioRecordHelper
    {
        /// <summary>
        /// 获取音频音量
        /// </summary>
        public static double GetMicrophoneVolume(List<byte> data)
        {
            double result = 0;

            ushort LowByte = 0;
            ushort HightByte = 0;

            short x = (short)(LowByte & 0x00ff | HightByte << 8 & 0xff00);
            result = x;
            for (int i = 0; i < data.Count - 1; i += 2)
            {
                LowByte = data[i];
                HightByte = data[i + 1];

                x = (short)(LowByte & 0x00ff | HightByte << 8 & 0xff00);
                result += Math.Pow(x, 2);
            }
            result /= (data.Count / 2);

            return Math.Floor(Math.Sqrt(result));
        }
    }
}
