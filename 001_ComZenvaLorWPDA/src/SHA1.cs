/*
 * Computes a SHA-1 digest over a byte range of a stream and returns it as 40 uppercase hex
 * characters. Compute skips index bytes and fills a 64-byte buffer with up to count bytes. Each
 * full buffer goes to sha1_transform, which folds it into the static chaining words h0–h4 through
 * eighty rounds built from F1–F4, M and R. Padding and the bit length fill the last one or two
 * blocks, and Rev then puts the word bytes into digest order. Because the chaining words are
 * static, sha1_init must reset them at the start of every Compute.
 */
using System;
using System.Text;

namespace Com.ZenvaLor.WPDA
{
    class SHA1
    {
        // 轮常量 Magic Number用大写16进制
        private const UInt32 K1 = 0x5A827999;
        private const UInt32 K2 = 0x6ED9EBA1;
        private const UInt32 K3 = 0x8F1BBCDC;
        private const UInt32 K4 = 0xCA62C1D6;
        /// <summary>
        /// Chaining words carried from one block to the next; each sha1_transform adds its round
        /// result into them, so after the final block they hold the digest.
        /// </summary>
        static UInt32 h0;
        static UInt32 h1;
        static UInt32 h2;
        static UInt32 h3;
        static UInt32 h4;

        // 逻辑函数0~19轮
        static UInt32 F1(UInt32 x, UInt32 y, UInt32 z)
        {
            // Choose: where x has a 1 the result takes y's bit, otherwise z's, with no complement
            // needed. For x=1100, y=1010, z=0110: y^z=1100, x&1100=1100, z^1100=1010, which is y's
            // top two bits and z's low two.
            return z ^ (x & (y ^ z));
        }

        static UInt32 F2(UInt32 x, UInt32 y, UInt32 z)
        {
            // Parity of the three words, used for rounds 20–39 with K2.
            return x ^ y ^ z;
        }

        static UInt32 F3(UInt32 x, UInt32 y, UInt32 z)
        {
            // Majority: a bit is 1 when at least two inputs have it; x&y covers x and y both set,
            // and z&(x|y) covers z plus one of them.
            return (x & y) | (z & (x | y));
        }

        static UInt32 F4(UInt32 x, UInt32 y, UInt32 z)
        {
            // Same parity as F2, used for rounds 60–79 with K4.
            return x ^ y ^ z;
        }

        // 循环位移操作
        static UInt32 rol(UInt32 x, int n)
        {
            // Callers pass only 1, 5 and 30, so both shift counts stay within 1..31.
            return (x << n) | (x >> (32 - n));
        }

        // 使数组元素循环自增
        static UInt32 M(UInt32[] x, int i)
        {
            // The indices are i-3, i-8, i-14 and i-16 modulo 16, so the new word overwrites the
            // slot of W[i-16], which is no longer needed. For i=16 it XORs x[13], x[8], x[2] and
            // x[0] and stores the result in x[0]. Calls must come in increasing i.
            UInt32 t = x[(i + 13) & 15] ^ x[(i + 8) & 15] ^ x[(i + 2) & 15] ^ x[i & 15];
            return x[i & 15] = rol(t, 1);
        }

        // y,z,w可以看成是32位扩展轮转循环左移5bit后和函数f的mod 2^32自然溢出的加法，
        // 并mod 2^32自然溢出与常量k和W[i]一起的结果产生了循环链接变量的值b,c,d,e
        static void R(UInt32 a, ref UInt32 b, ref UInt32 e, UInt32 f, uint k, UInt32 m)
        {
            // One round: e gains rol(a,5)+f+k+m, wrapping mod 2^32, and b is rotated in place.
            // Instead of moving five values after each round, callers rotate which local they pass
            // as a, b and e, so the pattern repeats every five calls.
            e += rol(a, 5) + f + k + m;
            b = rol(b, 30);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        static void sha1_init()
        {
            h0 = 0x67452301;
            h1 = 0xEFCDAB89;
            h2 = 0x98BADCFE;
            h3 = 0x10325476;
            h4 = 0xC3D2E1F0;
        }

        /// <summary>
        /// 执行变换
        /// </summary>
        /// <param name="block">sha1输入的一个块</param>
        static void sha1_transform(byte[] block)
        {
            UInt32 a, b, c, d, e;

            /* 
             * 16进制的W[16][80]矩阵
             * 0 - a
             * 1 - b
             * 2 - c
             * 3 - d
             * 4 - e
             */
            UInt32[] x = new UInt32[16];

            a = h0;
            b = h1;
            c = h2;
            d = h3;
            e = h4;

            int i = 0;
            int j = 0;
            // 将输入数据的块逐一写入x矩阵
            while (i < 16)
            {
                // On a little-endian platform, reversing each four-byte group before
                // BitConverter.ToUInt32 reads the word big-endian: bytes 01 02 03 04 give
                // 0x01020304.
                x[i] = BitConverter.ToUInt32(new byte[] { block[j + 3], block[j + 2], block[j + 1], block[j] }, 0);
                i++;
                j += 4;
            }

            // 80轮逻辑函数
            R(a, ref b, ref e, F1(b, c, d), K1, x[0]);
            R(e, ref a, ref d, F1(a, b, c), K1, x[1]);
            R(d, ref e, ref c, F1(e, a, b), K1, x[2]);
            R(c, ref d, ref b, F1(d, e, a), K1, x[3]);
            R(b, ref c, ref a, F1(c, d, e), K1, x[4]);
            R(a, ref b, ref e, F1(b, c, d), K1, x[5]);
            R(e, ref a, ref d, F1(a, b, c), K1, x[6]);
            R(d, ref e, ref c, F1(e, a, b), K1, x[7]);
            R(c, ref d, ref b, F1(d, e, a), K1, x[8]);
            R(b, ref c, ref a, F1(c, d, e), K1, x[9]);
            R(a, ref b, ref e, F1(b, c, d), K1, x[10]);
            R(e, ref a, ref d, F1(a, b, c), K1, x[11]);
            R(d, ref e, ref c, F1(e, a, b), K1, x[12]);
            R(c, ref d, ref b, F1(d, e, a), K1, x[13]);
            R(b, ref c, ref a, F1(c, d, e), K1, x[14]);
            R(a, ref b, ref e, F1(b, c, d), K1, x[15]);
            R(e, ref a, ref d, F1(a, b, c), K1, M(x, 16));
            R(d, ref e, ref c, F1(e, a, b), K1, M(x, 17));
            R(c, ref d, ref b, F1(d, e, a), K1, M(x, 18));
            R(b, ref c, ref a, F1(c, d, e), K1, M(x, 19));
            R(a, ref b, ref e, F2(b, c, d), K2, M(x, 20));
            R(e, ref a, ref d, F2(a, b, c), K2, M(x, 21));
            R(d, ref e, ref c, F2(e, a, b), K2, M(x, 22));
            R(c, ref d, ref b, F2(d, e, a), K2, M(x, 23));
            R(b, ref c, ref a, F2(c, d, e), K2, M(x, 24));
            R(a, ref b, ref e, F2(b, c, d), K2, M(x, 25));
            R(e, ref a, ref d, F2(a, b, c), K2, M(x, 26));
            R(d, ref e, ref c, F2(e, a, b), K2, M(x, 27));
            R(c, ref d, ref b, F2(d, e, a), K2, M(x, 28));
            R(b, ref c, ref a, F2(c, d, e), K2, M(x, 29));
            R(a, ref b, ref e, F2(b, c, d), K2, M(x, 30));
            R(e, ref a, ref d, F2(a, b, c), K2, M(x, 31));
            R(d, ref e, ref c, F2(e, a, b), K2, M(x, 32));
            R(c, ref d, ref b, F2(d, e, a), K2, M(x, 33));
            R(b, ref c, ref a, F2(c, d, e), K2, M(x, 34));
            R(a, ref b, ref e, F2(b, c, d), K2, M(x, 35));
            R(e, ref a, ref d, F2(a, b, c), K2, M(x, 36));
            R(d, ref e, ref c, F2(e, a, b), K2, M(x, 37));
            R(c, ref d, ref b, F2(d, e, a), K2, M(x, 38));
            R(b, ref c, ref a, F2(c, d, e), K2, M(x, 39));
            R(a, ref b, ref e, F3(b, c, d), K3, M(x, 40));
            R(e, ref a, ref d, F3(a, b, c), K3, M(x, 41));
            R(d, ref e, ref c, F3(e, a, b), K3, M(x, 42));
            R(c, ref d, ref b, F3(d, e, a), K3, M(x, 43));
            R(b, ref c, ref a, F3(c, d, e), K3, M(x, 44));
            R(a, ref b, ref e, F3(b, c, d), K3, M(x, 45));
            R(e, ref a, ref d, F3(a, b, c), K3, M(x, 46));
            R(d, ref e, ref c, F3(e, a, b), K3, M(x, 47));
            R(c, ref d, ref b, F3(d, e, a), K3, M(x, 48));
            R(b, ref c, ref a, F3(c, d, e), K3, M(x, 49));
            R(a, ref b, ref e, F3(b, c, d), K3, M(x, 50));
            R(e, ref a, ref d, F3(a, b, c), K3, M(x, 51));
            R(d, ref e, ref c, F3(e, a, b), K3, M(x, 52));
            R(c, ref d, ref b, F3(d, e, a), K3, M(x, 53));
            R(b, ref c, ref a, F3(c, d, e), K3, M(x, 54));
            R(a, ref b, ref e, F3(b, c, d), K3, M(x, 55));
            R(e, ref a, ref d, F3(a, b, c), K3, M(x, 56));
            R(d, ref e, ref c, F3(e, a, b), K3, M(x, 57));
            R(c, ref d, ref b, F3(d, e, a), K3, M(x, 58));
            R(b, ref c, ref a, F3(c, d, e), K3, M(x, 59));
            R(a, ref b, ref e, F4(b, c, d), K4, M(x, 60));
            R(e, ref a, ref d, F4(a, b, c), K4, M(x, 61));
            R(d, ref e, ref c, F4(e, a, b), K4, M(x, 62));
            R(c, ref d, ref b, F4(d, e, a), K4, M(x, 63));
            R(b, ref c, ref a, F4(c, d, e), K4, M(x, 64));
            R(a, ref b, ref e, F4(b, c, d), K4, M(x, 65));
            R(e, ref a, ref d, F4(a, b, c), K4, M(x, 66));
            R(d, ref e, ref c, F4(e, a, b), K4, M(x, 67));
            R(c, ref d, ref b, F4(d, e, a), K4, M(x, 68));
            R(b, ref c, ref a, F4(c, d, e), K4, M(x, 69));
            R(a, ref b, ref e, F4(b, c, d), K4, M(x, 70));
            R(e, ref a, ref d, F4(a, b, c), K4, M(x, 71));
            R(d, ref e, ref c, F4(e, a, b), K4, M(x, 72));
            R(c, ref d, ref b, F4(d, e, a), K4, M(x, 73));
            R(b, ref c, ref a, F4(c, d, e), K4, M(x, 74));
            R(a, ref b, ref e, F4(b, c, d), K4, M(x, 75));
            R(e, ref a, ref d, F4(a, b, c), K4, M(x, 76));
            R(d, ref e, ref c, F4(e, a, b), K4, M(x, 77));
            R(c, ref d, ref b, F4(d, e, a), K4, M(x, 78));
            R(b, ref c, ref a, F4(c, d, e), K4, M(x, 79));

            // 重整hx链
            h0 += a;
            h1 += b;
            h2 += c;
            h3 += d;
            h4 += e;
        }

        /// <summary>
        /// 计算sha1值
        /// </summary>
        /// <param name="stream">二进制流</param>
        /// <param name="index">计算起始位置</param>
        /// <param name="count">计算长度</param>
        /// <returns>sha1值</returns>
        public static string Compute(System.IO.Stream stream, long index, long count)
        {
            if (stream == null)
            {
                throw new ArgumentNullException();
            }
            byte[] b = new byte[64];
            UInt64 l = 0;

            sha1_init();

            // 计数器减
            while (index-- > 0 && stream.ReadByte() >= 0) ;

            if (index >= 0)
            {
                throw new ArgumentException("", "index");
            }

            int c;
            // Each byte goes to slot l%64. When l reaches a multiple of 64 the full buffer is
            // transformed and later bytes overwrite it from slot 0. Once count is spent, one
            // further byte is read before the break.
            while ((c = stream.ReadByte()) != -1)
            {
                //  l % 64 代表了64个字节块中有效位数
                if (count-- > 0)
                {
                    b[l++ % 64] = (byte)c;
                    // 每次会覆盖64字节
                    if (l % 64 == 0)
                    {
                        sha1_transform(b);
                    }
                }
                else
                {
                    break;
                }
            }

            // A positive count here means the stream ended before count bytes were read.
            if (count > 0)
            {
                throw new ArgumentException("", "count");
            }

            // 使整个比特长度满足mod(2^64)
            ulong i = l % 64;

            // 以byte对齐
            b[i++] = 0x80;
            // 右边补0
            // 最后8个字节放置的是侧文长度(单位是比特)
            if (i > 56)
            {
                while (i < 64)
                {
                    b[i++] = 0;
                }

                sha1_transform(b);

                for (int x = 0; x < 56; x++)
                {
                    b[x] = 0;
                }
            }
            else
            {
                while (i < 56)
                {
                    b[i++] = 0;
                }
            }


            // The length field counts bits and is stored big-endian in bytes 56–63: hashing 3
            // bytes gives l=24, so b[63]=0x18 and the other seven are zero.
            l *= 8;
            b[56] = (byte)(l >> 56);
            b[57] = (byte)((l >> 48) & 0xff);
            b[58] = (byte)((l >> 40) & 0xff);
            b[59] = (byte)((l >> 32) & 0xff);
            b[60] = (byte)((l >> 24) & 0xff);
            b[61] = (byte)((l >> 16) & 0xff);
            b[62] = (byte)((l >> 8) & 0xff);
            b[63] = (byte)(l & 0xff);

            sha1_transform(b);

            // GetBytes yields each word little-endian on such platforms, and the words are listed
            // h4 first. Reversing the 20 byte pairs therefore yields h0..h4, each big-endian.
            return Rev(string.Format("{0}-{1}-{2}-{3}-{4}",
                BitConverter.ToString(BitConverter.GetBytes(h4)),
                BitConverter.ToString(BitConverter.GetBytes(h3)),
                BitConverter.ToString(BitConverter.GetBytes(h2)),
                BitConverter.ToString(BitConverter.GetBytes(h1)),
                BitConverter.ToString(BitConverter.GetBytes(h0))).Replace("-", ""));
        }

        private static string Rev(string str)
        {
            // Prepends each two-character pair, so "0A0B0C" becomes "0C0B0A"; only the first 40
            // characters are used.
            string retStr = string.Empty;
            for (int i = 0; i < 40; i += 2)
            {
                retStr = str.Substring(i, 2) + retStr;
            }
            return retStr;
        }
    }
}
