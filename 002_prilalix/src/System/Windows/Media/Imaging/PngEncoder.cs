/*
 * Produces PNG bytes from a raw RGBA buffer without any imaging library. Encode fixes the header
 * fields, then writes the signature and three chunks in the order PNG requires. Every chunk goes
 * through WriteChunk, which frames the data with a big-endian length from WriteInt, the
 * four-letter type, and a CRC-32 computed with the table that CreateCrcTable builds once.
 */
#pragma warning disable 1591

using System.IO;
using System.IO.Compression;

namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// Writes 8-bit RGBA pixels as a PNG image: signature, IHDR (from a PngHeader), one IDAT of
    /// zlib-compressed rows with filter type 0, and IEND.
    /// </summary>
    internal static class PngEncoder
    {
        /// <summary>
        /// Color type 6 in PNG means four samples per pixel (red, green, blue and alpha), which
        /// matches the layout Encode expects.
        /// </summary>
        private const byte kColorTypeRgba = 6;

        /// <summary>
        /// Every PNG file must begin with these eight fixed bytes.
        /// </summary>
        private static readonly byte[] Signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

        private static readonly uint[] CrcTable = CreateCrcTable();

        /// <summary>
        /// pixels holds width * height * 4 bytes, rows top to bottom, each pixel R, G, B, A.
        /// </summary>
        public static void Encode(Stream output, byte[] pixels, int width, int height)
        {
            PngHeader header = new PngHeader();
            header.Width = width;
            header.Height = height;
            header.BitDepth = 8;
            header.ColorType = kColorTypeRgba;
            // Zero is the only compression method and the only filter method PNG defines, and
            // interlace method zero stores rows in plain order.
            header.CompressionMethod = 0;
            header.FilterMethod = 0;
            header.InterlaceMethod = 0;

            output.Write(Signature, 0, Signature.Length);
            WriteHeaderChunk(output, header);
            WriteDataChunk(output, pixels, width, height);
            WriteChunk(output, "IEND", new byte[0]);
        }

        private static void WriteHeaderChunk(Stream output, PngHeader header)
        {
            // IHDR holds 13 bytes: width and height as four-byte big-endian integers, followed by
            // the five one-byte fields.
            byte[] data = new byte[13];
            WriteInt(data, 0, header.Width);
            WriteInt(data, 4, header.Height);
            data[8] = header.BitDepth;
            data[9] = header.ColorType;
            data[10] = header.CompressionMethod;
            data[11] = header.FilterMethod;
            data[12] = header.InterlaceMethod;
            WriteChunk(output, "IHDR", data);
        }

        private static void WriteDataChunk(Stream output, byte[] pixels, int width, int height)
        {
            // Example: width 3 gives 12 pixel bytes per row, and each row enters the compressed
            // stream as 13 bytes including its leading filter byte. pixels must hold at least
            // height times rowLength bytes, or Write throws.
            int rowLength = width * 4;
            using (MemoryStream compressed = new MemoryStream())
            {
                // ZLibStream adds the zlib header and Adler-32 checksum that IDAT data needs.
                // leaveOpen keeps compressed usable, and disposing zlib flushes the final block
                // before ToArray reads it.
                using (ZLibStream zlib = new ZLibStream(compressed, CompressionLevel.Fastest, true))
                {
                    for (int y = 0; y < height; y++)
                    {
                        // Filter type 0 (None): the row's bytes follow unchanged.
                        zlib.WriteByte(0);
                        zlib.Write(pixels, y * rowLength, rowLength);
                    }
                }
                WriteChunk(output, "IDAT", compressed.ToArray());
            }
        }

        private static void WriteChunk(Stream output, string type, byte[] data)
        {
            byte[] length = new byte[4];
            // The length counts only the data, for example 13 for IHDR and 0 for IEND.
            WriteInt(length, 0, data.Length);
            output.Write(length, 0, 4);

            byte[] typeBytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                // Each character is cast to a byte, so type must be four ASCII letters.
                typeBytes[i] = (byte)type[i];
            }
            output.Write(typeBytes, 0, 4);
            output.Write(data, 0, data.Length);

            // The CRC covers the chunk type and data, not the length.
            uint crc = UpdateCrc(0xFFFFFFFFu, typeBytes);
            // Starting from all ones and inverting at the end is the standard CRC-32 form that PNG
            // uses.
            crc = UpdateCrc(crc, data) ^ 0xFFFFFFFFu;
            byte[] crcBytes = new byte[4];
            // The cast keeps all 32 bits, and WriteInt stores them most significant byte first.
            WriteInt(crcBytes, 0, (int)crc);
            output.Write(crcBytes, 0, 4);
        }

        private static void WriteInt(byte[] buffer, int offset, int value)
        {
            // PNG integers are big-endian.
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        private static uint UpdateCrc(uint crc, byte[] bytes)
        {
            foreach (byte b in bytes)
            {
                // Each byte picks a table entry using the low byte of crc xor the input, which
                // replaces eight single-bit steps.
                crc = CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return crc;
        }

        private static uint[] CreateCrcTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    // Eight shift-and-xor steps per entry compute the reflected CRC-32 remainder
                    // of n.
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }
    }
}
