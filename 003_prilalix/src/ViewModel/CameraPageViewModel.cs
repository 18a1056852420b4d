/*
 * Declares the camera states and scan modes; both enums are internal to the assembly.
 */
using System.Windows;
using Windows.Media.Capture;
using Windows.Phone.UI.Input;
using Windows.Media.MediaProperties;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace prilalix.ViewModel
{
    enum CameraState
    {
        kInit,
        kInitializing,
        kInitialized,
        kFailed
    }

    internal enum ScanMode
    {
        kCamera,
        kPhoto,
        /// <summary>
        /// kNone is value 2, so an unassigned ScanMode is kCamera, not kNone.
        /// </summary>
        kNone
    }
}
