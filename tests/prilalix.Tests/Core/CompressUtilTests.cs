/*
 * Checks that CompressUtil gives back its input after a GZip or Deflate round trip, that its GZip
 * output can be read by the framework's own GZipStream, and that it refuses a method value it does
 * not handle.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using prilalix.Common;
using Xunit;

namespace prilalix.Tests.Core
{
    public class CompressUtilTests
    {
        [Theory]
        [InlineData((int)CompressMethod.GZip)]
        [InlineData((int)CompressMethod.Deflate)]
        public async Task CompressThenDecompress_GivesTheInputBack(int methodValue)
        {
            var method = (CompressMethod)methodValue;
            // The 5000 repeated 'x' characters make the input compress well, so the length check
            // below holds; the trailing word adds bytes that are not a repeat.
            byte[] text = Encoding.UTF8.GetBytes(new string('x', 5000) + "prilalix");

            Stream compressed = await CompressUtil.CompressStream(new MemoryStream(text), method);
            Assert.True(compressed.Length < text.Length);

            Stream restored = await CompressUtil.DecompressStream(compressed, method);
            // The restored stream must come back rewound to position 0, so a caller can read it
            // without seeking first.
            Assert.Equal(0, restored.Position);
            Assert.Equal(text, ((MemoryStream)restored).ToArray());
        }

        [Fact]
        public async Task CompressStream_WritesARealGzipStream()
        {
            Stream compressed = await CompressUtil.CompressStream(new MemoryStream(Encoding.UTF8.GetBytes("hello")), CompressMethod.GZip);
            using (var reader = new StreamReader(new GZipStream(compressed, CompressionMode.Decompress)))
            {
                Assert.Equal("hello", reader.ReadToEnd());
            }
        }

        [Fact]
        public void GetCompressStreamByMethod_RejectsAnUnknownMethod()
        {
            // The value 7 is expected to match neither GZip nor Deflate.
            Assert.Throws<InvalidOperationException>(
                () => CompressUtil.GetCompressStreamByMethod(new MemoryStream(), (CompressMethod)7, CompressionMode.Compress));
        }
    }
}
