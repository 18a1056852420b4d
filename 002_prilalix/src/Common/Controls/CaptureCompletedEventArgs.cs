/*
 * Carries the result of a capture to event handlers: whether it is a video, its path and its
 * StorageFile, all fixed at construction because the setters are private.
 */
using System;
using Windows.Storage;


namespace prilalix.Common.Controls
{
    public class CaptureCompletedEventArgs : EventArgs
    {
        public CaptureCompletedEventArgs(bool is_video, string file_path, StorageFile file)
            : base()
        {
            IsVideo = is_video;
            FilePath = file_path;
            File = file;
        }

        public string FilePath { get; private set; }

        public StorageFile File { get; private set; }

        public bool IsVideo { get; private set; }
    }
}
