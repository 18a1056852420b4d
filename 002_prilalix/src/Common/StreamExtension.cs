/*
 * Converts data between .NET Streams, WinRT random-access streams and IBuffers. Most conversions
 * first drain a Stream into a byte array with ReadStreamAsync. They then write those bytes either
 * into an InMemoryRandomAccessStream through a DataWriter, or into a MemoryStream exposed as an
 * IBuffer.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace prilalix.Common
{
    public static class StreamExtension
    {
        public static async Task<IRandomAccessStream> ConvertStreamToIRandomAccessStream(this Stream inputStream)
        {
            // The whole input is read into memory from its current position, so the input must
            // end.
            byte[] bytes = await ReadStreamAsync(inputStream);
            InMemoryRandomAccessStream randomAccessStream = new InMemoryRandomAccessStream();
            DataWriter writer = new DataWriter(randomAccessStream.GetOutputStreamAt(0));
            writer.WriteBytes(bytes);
            // StoreAsync commits the bytes held by the DataWriter to the in-memory stream; before
            // it completes the returned stream would be empty.
            await writer.StoreAsync();

            return randomAccessStream;
        }


        public static async Task<IRandomAccessStream> ConvertStreamToIRandomAccessStream2(Stream inputStream)
        {
            InMemoryRandomAccessStream randomAccessStream = new InMemoryRandomAccessStream();
            var outStream = randomAccessStream.GetOutputStreamAt(0);

            // Copies straight from the input to the output without an intermediate byte array.
            await RandomAccessStream.CopyAsync(inputStream.AsInputStream(), outStream);

            return randomAccessStream;
        }

        public static Stream ConvertIRandomAccessStreamToStream(this IRandomAccessStream randomStream)
        {
            Stream sourceStream = null;
            // Returns null for an unreadable stream, so callers must check the result.
            if (randomStream.CanRead)
            {
                sourceStream = randomStream.AsStream();
            }
            return sourceStream;
        }

        public static Stream ConvertIBufferToStream(IBuffer buffer)
        {
            Stream randomStream = buffer.AsStream();
            return randomStream;
        }


        public static async Task<IBuffer> ConvertStreamToIBuffer(this Stream inputStream)
        {
            MemoryStream memoryStream = new MemoryStream();

            // A null or empty input gives a zero-length buffer rather than an exception.
            if (inputStream != null)
            {
                byte[] buffer = await ReadStreamAsync(inputStream);

                if (buffer != null)
                {
                    BinaryWriter writer = new BinaryWriter(memoryStream);
                    writer.Write(buffer);
                }
            }
            // The buffer covers exactly the bytes written, so 10 bytes read give a buffer of
            // Length 10.
            return memoryStream.GetWindowsRuntimeBuffer(0, (int)memoryStream.Length);
        }

        public static async Task<IRandomAccessStream> ConvertIBufferToIRandomAccessStream(this IBuffer buffer)
        {
            InMemoryRandomAccessStream randomAccessStream = new InMemoryRandomAccessStream();

            DataWriter writer = new DataWriter(randomAccessStream.GetOutputStreamAt(0));
            writer.WriteBuffer(buffer, 0, buffer.Length);
            await writer.StoreAsync();
            return randomAccessStream;
        }

        public static async Task<IBuffer> ConvertIRandomAccessStreamToIBuffer(IRandomAccessStream inputStream)
        {
            // Reading starts at offset 0 whatever the stream's current position is.
            Stream stream = inputStream.GetInputStreamAt(0).AsStreamForRead();

            MemoryStream memoryStream = new MemoryStream();

            if (stream != null)
            {
                byte[] buffer = await ReadStreamAsync(stream);

                if (buffer != null)
                {
                    BinaryWriter writer = new BinaryWriter(memoryStream);
                    writer.Write(buffer);
                }
            }
            return memoryStream.GetWindowsRuntimeBuffer(0, (int)memoryStream.Length);
        }

        public static async Task<byte[]> ReadStreamAsync(this Stream inputStream)
        {
            // A one-byte buffer makes one ReadAsync call per byte. A 1000-byte stream takes 1001
            // calls, and the final call returning 0 ends the loop.
            byte[] buffer = new byte[1];
            using (MemoryStream memoryStream = new MemoryStream())
            {
                int bytesWritten = await inputStream.ReadAsync(buffer, 0, buffer.Length);
                while (bytesWritten > 0)
                {
                    memoryStream.Write(buffer, 0, bytesWritten);
                    bytesWritten = await inputStream.ReadAsync(buffer, 0, buffer.Length);
                }
                return memoryStream.ToArray();
            }
        }
    }
}
