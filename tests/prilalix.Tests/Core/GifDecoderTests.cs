using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using prilalix.Common.Gif;
using Xunit;

namespace prilalix.Tests.Core
{
    public class GifDecoderTests
    {
        // A 2x2 GIF with a red/blue global palette: frame 1 draws R B / B R for 10/100 s; frame 2
        // (20/100 s) draws only the top row, index 1 transparent, so the top right becomes red and
        // the rest of frame 1 stays.
        private static byte[] TwoFrameGif()
        {
            var g = new List<byte>(Encoding.ASCII.GetBytes("GIF89a"));
            g.AddRange(new byte[] { 2, 0, 2, 0, 0x80, 0, 0, 0xFF, 0, 0, 0, 0, 0xFF });
            g.AddRange(new byte[] { 0x21, 0xF9, 4, 0x04, 10, 0, 0, 0 });
            AddImage(g, 2, 2, new[] { 4, 0, 1, 4, 1, 0, 5 });
            g.AddRange(new byte[] { 0x21, 0xF9, 4, 0x01, 20, 0, 1, 0 });
            AddImage(g, 2, 1, new[] { 4, 1, 0, 5 });
            g.Add(0x3B);
            return g.ToArray();
        }

        // LZW data in 3-bit codes (clear = 4, end = 5), cleared every two pixels so the width
        // never grows.
        private static void AddImage(List<byte> g, int width, int height, int[] codes)
        {
            g.AddRange(new byte[] { 0x2C, 0, 0, 0, 0, (byte)width, 0, (byte)height, 0, 0 });
            var data = new List<byte>();
            int bits = 0, count = 0;
            foreach (int code in codes)
            {
                bits |= code << count;
                for (count += 3; count >= 8; count -= 8, bits >>= 8) data.Add((byte)bits);
            }
            if (count > 0) data.Add((byte)bits);
            g.Add(2);
            g.Add((byte)data.Count);
            g.AddRange(data);
            g.Add(0);
        }

        // The RGBA rows of a PNG frame, each after its filter byte.
        private static byte[] PngRows(Stream png)
        {
            var reader = new BinaryReader(png);
            reader.ReadBytes(8);
            var idat = new MemoryStream();
            while (true)
            {
                byte[] l = reader.ReadBytes(4);
                string type = Encoding.ASCII.GetString(reader.ReadBytes(4));
                byte[] data = reader.ReadBytes(l[0] << 24 | l[1] << 16 | l[2] << 8 | l[3]);
                reader.ReadBytes(4);
                if (type == "IDAT") idat.Write(data, 0, data.Length);
                if (type == "IEND") break;
            }
            idat.Position = 0;
            var raw = new MemoryStream();
            new ZLibStream(idat, CompressionMode.Decompress).CopyTo(raw);
            return raw.ToArray();
        }

        [Fact]
        public async Task Decode_ComposesFramesWithDelaysAndTransparency()
        {
            var decoder = new GifDecoder();
            await decoder.SetSourceAsync(new MemoryStream(TwoFrameGif()), CancellationToken.None);

            Assert.True(decoder.IsParsed);
            Assert.Equal(2, decoder.GetFrameCount());
            Assert.Equal(10, decoder.GetFrameDelayTime(0));
            Assert.Equal(20, decoder.GetFrameDelayTime(1));

            byte[] red = { 0xFF, 0, 0, 0xFF }, blue = { 0, 0, 0xFF, 0xFF };
            Assert.Equal(Row(red, blue, blue, red), PngRows(decoder.GetFrame(0).Stream));
            Assert.Equal(Row(red, red, blue, red), PngRows(decoder.GetFrame(1).Stream));
        }

        private static byte[] Row(byte[] a, byte[] b, byte[] c, byte[] d)
        {
            var rows = new List<byte> { 0 };
            rows.AddRange(a); rows.AddRange(b); rows.Add(0); rows.AddRange(c); rows.AddRange(d);
            return rows.ToArray();
        }

        [Fact]
        public async Task Decode_RejectsAStreamThatIsNotAGif()
        {
            var decoder = new GifDecoder();
            await Assert.ThrowsAsync<InvalidDataException>(
                () => decoder.SetSourceAsync(new MemoryStream(Encoding.ASCII.GetBytes("PNG not a gif")), CancellationToken.None));
            Assert.False(decoder.IsParsed);
        }
    }
}
