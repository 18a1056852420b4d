/*
 * Holds small contracts: an object that can be cleared and one that builds its tag map. It also
 * defines a remote image that extends IThumbnailedImage with a URL, a default image, a downloading
 * flag and a download-completed event.
 */
using Windows.Storage.Streams;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public interface IClearable
    {
        void Clear();
    }

    public interface IDocTagMapInitialization
    {
        void InitTagMap();
    }

    public interface IRemoteThumbnailedImage : IThumbnailedImage
    {
        string ImageUrl { get; set; }

        string DefaultImage { get; set; }

        bool Downloading { get; }

        event System.EventHandler<DownloadCompletedArgs> OnImageDownloadCompleted;
    }
}
