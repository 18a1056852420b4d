/*
 * Event arguments exposing a Stream property that handlers can read but only the class itself can
 * set.
 */
using System;
using System.IO;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Common.Controls
{
    public class CompletedEventArgs : EventArgs
    {
        public Stream Stream { get; private set; }
        public CompletedEventArgs(Stream stream)
        {
        }
    }
}
