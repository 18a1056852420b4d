/*
 * Defines two event-argument types for the recorder. Neither can be changed once built, since
 * every property has a private setter and is set only by the constructor. One carries a finished
 * recording's outcome: the confirm flag, format, file name and path, length in seconds and file
 * size. The other carries a single volume reading as a double.
 */
using System;


namespace prilalix.Common.Controls
{
    /// <summary>
    /// 录音动作完成事件
    /// </summary>
    public class AudioRecordCompletedArgs : EventArgs
    {
        //文件信息
        public AudioRecordCompletedArgs(bool confirm, AudioRecordFormat format, string fileName, string filePath, int second, long fileLength)
        {
            Confirm = confirm;

            Format = format;
            // The constructor takes fileName before filePath, so callers must pass the name first
            // even though the path is assigned first here.
            FilePath = filePath;
            FileName = fileName;
            Second = second;
            FileLength = fileLength;
        }

        /// <summary>
        /// OK|Cancel选项
        /// </summary>
        public bool Confirm { get; private set; }

        /// <summary>
        /// 音频录制的格式
        /// </summary>
        public AudioRecordFormat Format { get; private set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// 持续秒数
        /// </summary>
        public int Second { get; private set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public long FileLength { get; private set; }
    }

    /// <summary>
    /// 音量变化事件
    /// </summary>
    public class AudioRecordVolumeArgs : EventArgs
    {
        /// <summary>
        /// The volume is stored exactly as given, with no range check or rounding.
        /// </summary>
        public AudioRecordVolumeArgs(double volume)
        {
            this.Volume = volume;
        }

        /// <summary>
        /// 音量
        /// </summary>
        public double Volume { get; private set; }
    }
}
