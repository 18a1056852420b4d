/*
 * Compresses or decompresses a whole stream with Deflate or GZip, holding all data in memory. Both
 * entry points read their input into a byte array, wrap a MemoryStream in the stream chosen by
 * GetCompressStreamByMethod, and return a new MemoryStream positioned at its start.
 */
using System;
using System.Linq;
using System.IO.Compression;
using System.IO;
using System.Threading.Tasks;

namespace prilalix.Common
{
  internal class CompressUtil
  {
    public async static Task<Stream> CompressStream(Stream inputStream, CompressMethod method)
    {
      byte[] inputBytes = await inputStream.ReadStreamAsync();
      using (MemoryStream m = new MemoryStream())
      {
        Stream compressionStream = GetCompressStreamByMethod(m, method, CompressionMode.Compress);
        await compressionStream.WriteAsync(inputBytes, 0, inputBytes.Length);
        // Disposing before ToArray flushes the compressor's final block into m; reading m earlier
        // would yield truncated output.
        compressionStream.Dispose();
        // ToArray copies the bytes, so the returned stream stays usable after m is disposed.
        return new MemoryStream(m.ToArray());
      }
    }


    public async static Task<Stream> DecompressStream(Stream compressedStream, CompressMethod method)
    {
      byte[] compressedBytes = await compressedStream.ReadStreamAsync();
      MemoryStream outStream = new MemoryStream();

      using (var compressStream = new MemoryStream(compressedBytes))
      using (var decompressionStream = GetCompressStreamByMethod(compressStream, method, CompressionMode.Decompress))
      {
        byte[] buffer = new byte[1024];
        int byteRead = 0;
        while ((byteRead = decompressionStream.Read(buffer, 0, 1024)) > 0)
        {
          outStream.Write(buffer, 0, byteRead);
        }
      }
      // Rewinds so the caller reads from the beginning instead of the end.
      outStream.Seek(0, SeekOrigin.Begin);
      return outStream;


    }

    /// <summary>
    /// Provides a compression stream based on specified method.
    /// Note that users should dispose the return stream manually.
    /// </summary>
    public static Stream GetCompressStreamByMethod(Stream inputStream, CompressMethod method, CompressionMode mode)
    {
      Stream stream = null;
      switch (method)
      {
        case CompressMethod.Deflate:
          stream = new DeflateStream(inputStream, mode);
          break;
        case CompressMethod.GZip:
          stream = new GZipStream(inputStream, mode);
          break;
      }
      // Any enum value besides Deflate or GZip leaves stream null.
      if (stream == null)
      {
        throw new InvalidOperationException("invalid CompressMethod:" + method.ToString());
      }
      return stream;
    }


  }
}
