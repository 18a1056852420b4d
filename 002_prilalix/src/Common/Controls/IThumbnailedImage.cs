/*
 * Contract for an image that hands out its thumbnail and its full image as random-access streams,
 * both fetched asynchronously. It also exposes the date the image was taken and raises Completed
 * with CompletedEventArgs.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;

namespace prilalix.Common.Controls
{
    public interface IThumbnailedImage
    {
        Task<IRandomAccessStream> GetThumbnailImage();

        Task<IRandomAccessStream> GetImage();

        DateTime DateTaken { get; }

        event EventHandler<CompletedEventArgs> Completed;
    }
}
