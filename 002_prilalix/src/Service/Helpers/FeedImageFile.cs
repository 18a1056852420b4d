using System;
using Windows.Storage.Streams;
using prilalix.Data;

namespace prilalix.Service.Helpers
{
    /// <summary>
    /// An image of a queued post with its local file opened (Stream is null for an image already
    /// uploaded). Disposing closes the file.
    /// </summary>
    public sealed class FeedImageFile : IDisposable
    {
        public FeedImageFile(SnsFeedImage image, IRandomAccessStream stream)
        {
            Image = image;
            Stream = stream;
        }

        public SnsFeedImage Image { get; private set; }

        public IRandomAccessStream Stream { get; private set; }

        public void Dispose()
        {
            if (Stream != null)
            {
                Stream.Dispose();
                Stream = null;
            }
        }
    }
}
