/*
 * Decodes a GIF stream into a list of fully composited frames, each a PNG stream paired with its
 * delay. Parse runs on a pool thread and walks the blocks in order. A graphic control extension
 * fills the _delayTime, _disposalMethod, _hasTransparency and _transparentIndex fields, the next
 * image descriptor consumes them, and ResetGraphicControl clears them. Each image is LZW-decoded
 * to color indices, deinterlaced if needed, and drawn onto one RGBA canvas that persists across
 * frames, so a later frame only paints over part of what came before. _frames is complete only
 * once the task from SetSourceAsync has finished with IsParsed true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace prilalix.Common.Gif
{
    /// <summary>
    /// GIF 解码器：读出 GIF87a/GIF89a 的每一帧（LZW 解压、局部/全局调色板、透明色、隔行、帧处置方式），
    /// 合成到逻辑屏幕上，每帧编码为 PNG 供位图显示。
    /// </summary>
    public class GifDecoder
    {
        /// <summary>
        /// Largest LZW table size: codes are at most 12 bits wide, so there are 4096 entries.
        /// </summary>
        private const int kMaxCodeCount = 4096;

        private readonly List<ImageFrame> _frames = new List<ImageFrame>();

        private int _width;
        private int _height;
        /// <summary>
        /// RGB triples, three bytes per entry; null when the header has no global table, in which
        /// case every image must bring its own.
        /// </summary>
        private byte[] _globalColorTable;

        // Graphic control extension of the next image; reset after each image.
        private int _delayTime;
        private DisposalMethod _disposalMethod;
        private bool _hasTransparency;
        /// <summary>
        /// Reset to -1, which no byte index can equal, so no pixel is skipped unless a GCE has set
        /// an index.
        /// </summary>
        private int _transparentIndex;

        /// <summary>
        /// True once the whole stream has been read up to its trailer (or its end) without error.
        /// </summary>
        public bool IsParsed { get; private set; }

        /// <summary>
        /// Reads every frame on a pool thread. The token is checked before each block, so a
        /// cancelled decode ends with a cancelled task and IsParsed false.
        /// </summary>
        public Task SetSourceAsync(Stream stream, CancellationToken token)
        {
            return Task.Run(() => this.Parse(stream, token), token);
        }

        public int GetFrameCount()
        {
            return _frames.Count;
        }

        /// <summary>
        /// The delay as read from the GCE, in GIF's hundredths of a second; 0 when the image had no
        /// GCE.
        /// </summary>
        public int GetFrameDelayTime(int position)
        {
            return _frames[position].DelayTime;
        }

        public ImageFrame GetFrame(int position)
        {
            return _frames[position];
        }

        private void Parse(Stream stream, CancellationToken token)
        {
            // All state is reset, so one decoder can be reused for another stream; frames decoded
            // before an exception stay in _frames while IsParsed stays false.
            this.IsParsed = false;
            _frames.Clear();
            ResetGraphicControl();

            BinaryReader reader = new BinaryReader(stream);
            ReadHeader(reader);

            // Four bytes per pixel in R, G, B, A order, as DrawFrame writes them; all zeros means
            // the screen starts fully transparent. For example, a 100×50 screen needs 20,000
            // bytes.
            byte[] canvas = new byte[_width * _height * 4];
            byte[] previous = null;
            // Where the last frame drew and how it asked to be disposed of.
            DisposalMethod lastDisposal = DisposalMethod.Unspecified;
            int lastLeft = 0, lastTop = 0, lastWidth = 0, lastHeight = 0;
            // Snapshot of the canvas taken before the last frame was drawn, kept only when that
            // frame asked for restore-to-previous.
            byte[] beforeLast = null;

            while (true)
            {
                token.ThrowIfCancellationRequested();

                // 0x3B is the GIF trailer, 0x21 an extension introducer and 0x2C an image
                // descriptor; any other byte throws, which faults the task.
                int blockType = stream.ReadByte();
                if (blockType == -1 || blockType == 0x3B)
                {
                    // Trailer, or a stream that ends without one.
                    break;
                }

                if (blockType == 0x21)
                {
                    ReadExtension(reader);
                    continue;
                }

                if (blockType != 0x2C)
                {
                    throw new InvalidDataException("Unknown GIF block 0x" + blockType.ToString("X2"));
                }

                // Undo the previous frame as its disposal method asks, before this one is drawn.
                if (lastDisposal == DisposalMethod.RestoreToBackground)
                {
                    // Only the last frame's rectangle is cleared; the rest of the canvas keeps
                    // what earlier frames drew.
                    ClearRect(canvas, lastLeft, lastTop, lastWidth, lastHeight);
                }
                else if (lastDisposal == DisposalMethod.RestoreToPrevious && beforeLast != null)
                {
                    // Whole-canvas copy; the snapshot always matches the canvas size because it
                    // was cloned from it.
                    Buffer.BlockCopy(beforeLast, 0, canvas, 0, canvas.Length);
                }

                int left = reader.ReadUInt16();
                int top = reader.ReadUInt16();
                int width = reader.ReadUInt16();
                int height = reader.ReadUInt16();
                // Packed byte: bit 7 is the local table flag, bit 6 is interlace, and bits 0–2
                // give the table size. For example, 0x81 gives a local table of 2^(1+1) = 4
                // colors, not interlaced.
                int packed = reader.ReadByte();
                bool hasLocalTable = (packed & 0x80) != 0;
                bool interlaced = (packed & 0x40) != 0;
                byte[] colorTable = hasLocalTable ? ReadColorTable(reader, packed & 0x07) : _globalColorTable;
                if (colorTable == null)
                {
                    throw new InvalidDataException("GIF image without a color table");
                }

                byte[] indices = DecodeImageData(reader, width * height);
                if (interlaced)
                {
                    indices = Deinterlace(indices, width, height);
                }

                previous = null;
                // The snapshot must come before DrawFrame: it is the state this frame's disposal
                // restores before the following frame is drawn.
                if (_disposalMethod == DisposalMethod.RestoreToPrevious)
                {
                    previous = (byte[])canvas.Clone();
                }

                DrawFrame(canvas, indices, colorTable, left, top, width, height);
                // Each frame stores the whole composited canvas at this point, not just the image
                // rectangle.
                _frames.Add(new ImageFrame(EncodeCanvas(canvas), _delayTime));

                lastDisposal = _disposalMethod;
                lastLeft = left;
                lastTop = top;
                lastWidth = width;
                lastHeight = height;
                beforeLast = previous;
                // Clearing here means an image without its own GCE gets delay 0, no transparency
                // and unspecified disposal, rather than inheriting the previous image's values.
                ResetGraphicControl();
            }

            this.IsParsed = true;
        }

        private void ReadHeader(BinaryReader reader)
        {
            // A stream shorter than six bytes yields a shorter string and fails this check.
            string signature = System.Text.Encoding.ASCII.GetString(reader.ReadBytes(6));
            if (signature != "GIF87a" && signature != "GIF89a")
            {
                throw new InvalidDataException("Not a GIF stream");
            }

            _width = reader.ReadUInt16();
            _height = reader.ReadUInt16();
            int packed = reader.ReadByte();
            // The background color index and the pixel aspect ratio are not used: disposed areas
            // become transparent.
            reader.ReadByte();
            reader.ReadByte();

            // For example, packed 0xF7 has bit 7 set and size bits 7, so a global table of 256
            // colors (768 bytes) follows the screen descriptor.
            _globalColorTable = (packed & 0x80) != 0 ? ReadColorTable(reader, packed & 0x07) : null;
        }

        /// <summary>
        /// A table of 2^(sizeBits+1) RGB entries.
        /// </summary>
        private static byte[] ReadColorTable(BinaryReader reader, int sizeBits)
        {
            // sizeBits has three bits, so count runs from 2 (sizeBits 0) to 256 (sizeBits 7).
            int count = 1 << (sizeBits + 1);
            byte[] table = reader.ReadBytes(count * 3);
            if (table.Length < count * 3)
            {
                throw new EndOfStreamException();
            }
            return table;
        }

        private void ReadExtension(BinaryReader reader)
        {
            int label = reader.ReadByte();
            if (label == 0xF9)
            {
                // Graphic control extension: applies to the next image.
                int size = reader.ReadByte();
                byte[] block = reader.ReadBytes(size);
                // A GCE block is normally 4 bytes; a shorter one is read and ignored, leaving the
                // reset values in place.
                if (block.Length >= 4)
                {
                    int packed = block[0];
                    // Disposal is bits 2–4. For example, packed 0x09 gives (0x09 >> 2) & 7 = 2,
                    // and bit 0 is set, so transparency is on. Values beyond RestoreToPrevious map
                    // to Unspecified.
                    int disposal = (packed >> 2) & 0x07;
                    _disposalMethod = disposal <= (int)DisposalMethod.RestoreToPrevious ? (DisposalMethod)disposal : DisposalMethod.Unspecified;
                    _hasTransparency = (packed & 0x01) != 0;
                    // Little-endian 16-bit value: bytes 0x0A, 0x00 give 10.
                    _delayTime = block[1] | (block[2] << 8);
                    _transparentIndex = block[3];
                }
            }
            // The GCE's terminator and every other extension (application, comment, plain text)
            // are sub-blocks that are skipped.
            SkipSubBlocks(reader);
        }

        private static void SkipSubBlocks(BinaryReader reader)
        {
            int size;
            // A zero length byte ends the chain; BinaryReader.ReadByte throws EndOfStreamException
            // if the stream ends first.
            while ((size = reader.ReadByte()) > 0)
            {
                reader.ReadBytes(size);
            }
        }

        private void ResetGraphicControl()
        {
            _delayTime = 0;
            _disposalMethod = DisposalMethod.Unspecified;
            _hasTransparency = false;
            _transparentIndex = -1;
        }

        /// <summary>
        /// LZW decompression of one image's data sub-blocks into pixelCount color indices. Pixels
        /// the data leaves out stay 0.
        /// </summary>
        private static byte[] DecodeImageData(BinaryReader reader, int pixelCount)
        {
            // Capping the size at 11 keeps the clear code at most 2048, so codes never need more
            // than 12 bits.
            int minCodeSize = reader.ReadByte();
            if (minCodeSize < 1 || minCodeSize > 11)
            {
                throw new InvalidDataException("Bad LZW code size");
            }

            byte[] indices = new byte[pixelCount];
            // For example, with minCodeSize 8 the clear code is 256, the end code 257, the first
            // new entry 258, and codes start 9 bits wide.
            int clearCode = 1 << minCodeSize;
            int endCode = clearCode + 1;

            short[] prefix = new short[kMaxCodeCount];
            byte[] suffix = new byte[kMaxCodeCount];
            // Room for the longest chain plus the extra KwKwK character.
            byte[] stack = new byte[kMaxCodeCount + 1];
            // Root entries are single characters; the chain walk below stops at them because their
            // codes are below clearCode.
            for (int i = 0; i < clearCode; i++)
            {
                prefix[i] = -1;
                suffix[i] = (byte)i;
            }

            int codeSize = minCodeSize + 1;
            int codeMask = (1 << codeSize) - 1;
            int nextCode = clearCode + 2;
            int oldCode = -1;
            byte firstChar = 0;

            // Bit reservoir: each byte is added above the bits already held and codes are taken
            // from the low end, since GIF packs codes least significant bit first.
            int bits = 0;
            int bitCount = 0;
            int written = 0;
            bool ended = false;

            int blockSize;
            while ((blockSize = reader.ReadByte()) > 0)
            {
                byte[] block = reader.ReadBytes(blockSize);
                if (block.Length < blockSize)
                {
                    throw new EndOfStreamException();
                }
                // Blocks after the end code are still read, so the reader finishes just past this
                // image's terminator.
                if (ended)
                {
                    continue;
                }

                for (int b = 0; b < block.Length && !ended; b++)
                {
                    bits |= block[b] << bitCount;
                    bitCount += 8;

                    while (bitCount >= codeSize)
                    {
                        // For example, with codeSize 9, bits holding 0x1FF03 and bitCount 17, the
                        // code is 0x103 = 259, leaving 0xFF in 8 bits.
                        int code = bits & codeMask;
                        bits >>= codeSize;
                        bitCount -= codeSize;

                        // A clear code resets the width and drops every added entry; the next code
                        // must be a root.
                        if (code == clearCode)
                        {
                            codeSize = minCodeSize + 1;
                            codeMask = (1 << codeSize) - 1;
                            nextCode = clearCode + 2;
                            oldCode = -1;
                            continue;
                        }
                        if (code == endCode)
                        {
                            ended = true;
                            break;
                        }

                        // The first code after a clear has no previous string, so it is written as
                        // is and adds no entry.
                        if (oldCode == -1)
                        {
                            if (code >= clearCode)
                            {
                                throw new InvalidDataException("Bad first LZW code");
                            }
                            if (written < pixelCount)
                            {
                                indices[written++] = (byte)code;
                            }
                            oldCode = code;
                            firstChar = (byte)code;
                            continue;
                        }

                        int inCode = code;
                        int top = 0;
                        if (code >= nextCode)
                        {
                            // The KwKwK case: the code being defined right now.
                            if (code > nextCode)
                            {
                                throw new InvalidDataException("Bad LZW code");
                            }
                            // For example, if the previous string is AB and code equals nextCode,
                            // the output is ABA: A is pushed here and then oldCode's chain is
                            // walked.
                            stack[top++] = firstChar;
                            code = oldCode;
                        }
                        // Walks the chain back to a root code, pushing characters last to first;
                        // the root character becomes firstChar.
                        while (code >= clearCode)
                        {
                            stack[top++] = suffix[code];
                            code = prefix[code];
                        }
                        firstChar = suffix[code];
                        stack[top++] = firstChar;

                        // Once 4096 entries exist, nothing more is added and the width stays at 12
                        // until a clear code arrives.
                        if (nextCode < kMaxCodeCount)
                        {
                            // New entry = the previous string plus the first character of the
                            // current one.
                            prefix[nextCode] = (short)oldCode;
                            suffix[nextCode] = firstChar;
                            nextCode++;
                            // The code width grows once every code of the current width is used,
                            // up to 12 bits.
                            if (nextCode > codeMask && codeSize < 12)
                            {
                                // For example, at width 9 (mask 511), adding entry 511 makes
                                // nextCode 512, so the next code is read with 10 bits.
                                codeSize++;
                                codeMask = (1 << codeSize) - 1;
                            }
                        }
                        // The received code becomes the previous string, not the one substituted
                        // in the KwKwK case.
                        oldCode = inCode;

                        // Popping reverses the pushed order, giving the string first to last;
                        // output past pixelCount is dropped.
                        while (top > 0 && written < pixelCount)
                        {
                            indices[written++] = stack[--top];
                        }
                    }
                }
            }

            return indices;
        }

        /// <summary>
        /// Interlaced rows come in four passes: every 8th row from 0, every 8th from 4, every 4th
        /// from 2, every 2nd from 1.
        /// </summary>
        private static byte[] Deinterlace(byte[] indices, int width, int height)
        {
            byte[] result = new byte[indices.Length];
            // For example, with height 10: pass 0 gives rows 0 and 8, pass 1 row 4, pass 2 rows 2
            // and 6, and pass 3 rows 1, 3, 5, 7 and 9, which are ten source rows in that order.
            int[] starts = { 0, 4, 2, 1 };
            int[] steps = { 8, 8, 4, 2 };
            int sourceRow = 0;
            for (int pass = 0; pass < 4; pass++)
            {
                for (int row = starts[pass]; row < height; row += steps[pass])
                {
                    Buffer.BlockCopy(indices, sourceRow * width, result, row * width, width);
                    sourceRow++;
                }
            }
            return result;
        }

        /// <summary>
        /// Draws the image's pixels onto the canvas at its offset; transparent pixels and pixels
        /// outside the logical screen leave the canvas as it is.
        /// </summary>
        private void DrawFrame(byte[] canvas, byte[] indices, byte[] colorTable, int left, int top, int width, int height)
        {
            // Indices past the end of a smaller table, such as index 9 in a 4-color table, are
            // skipped like transparent pixels.
            int colorCount = colorTable.Length / 3;
            for (int y = 0; y < height; y++)
            {
                int canvasY = top + y;
                // left and top come from unsigned 16-bit values, so only the right and bottom
                // edges need clipping.
                if (canvasY >= _height)
                {
                    break;
                }
                for (int x = 0; x < width; x++)
                {
                    int canvasX = left + x;
                    if (canvasX >= _width)
                    {
                        break;
                    }
                    int index = indices[y * width + x];
                    if ((_hasTransparency && index == _transparentIndex) || index >= colorCount)
                    {
                        continue;
                    }
                    // For example, on a screen 100 wide, the pixel at x 3, y 2 starts at offset (2
                    // × 100 + 3) × 4 = 812.
                    int offset = (canvasY * _width + canvasX) * 4;
                    canvas[offset] = colorTable[index * 3];
                    canvas[offset + 1] = colorTable[index * 3 + 1];
                    canvas[offset + 2] = colorTable[index * 3 + 2];
                    // Drawn pixels are always opaque; only cleared or never-drawn areas have alpha
                    // 0.
                    canvas[offset + 3] = 0xFF;
                }
            }
        }

        /// <summary>
        /// Restore-to-background clears the frame's area to transparent, so whatever lies behind
        /// the image shows through.
        /// </summary>
        private void ClearRect(byte[] canvas, int left, int top, int width, int height)
        {
            // Clipped to the logical screen in the same way DrawFrame clips.
            for (int y = top; y < top + height && y < _height; y++)
            {
                for (int x = left; x < left + width && x < _width; x++)
                {
                    Array.Clear(canvas, (y * _width + x) * 4, 4);
                }
            }
        }

        private Stream EncodeCanvas(byte[] canvas)
        {
            // A new stream for each frame, not disposed here, since it passes to the ImageFrame;
            // it is rewound so reading starts at the PNG's first byte.
            MemoryStream stream = new MemoryStream();
            PngEncoder.Encode(stream, canvas, _width, _height);
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }
    }
}
