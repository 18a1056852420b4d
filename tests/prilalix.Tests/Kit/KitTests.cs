using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Com.ZenvaLor.WPDA;
using Xunit;

namespace prilalix.Tests.Kit
{
    public class KitTests
    {
        [Theory]
        [InlineData("abc", "A9993E364706816ABA3E25717850C26C9CD0D89D")]
        [InlineData("", "DA39A3EE5E6B4B0D3255BFEF95601890AFD80709")]
        [InlineData("abcdbcdecdefdefgefghfghighijhijkijkljklmklmnlmnomnopnopq", "84983E441C3BD26EBAAE4AA1F95129E5E54670F1")]
        public void Sha1_MatchesTheStandardVectors(string text, string expected)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            Assert.Equal(expected, Com.ZenvaLor.WPDA.SHA1.Compute(new MemoryStream(data), 0, data.Length), ignoreCase: true);
        }

        [Fact]
        public void Sha1_HashesOnlyTheRangeAndRejectsAShortStream()
        {
            byte[] data = Encoding.ASCII.GetBytes("xxabcyy");
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", Com.ZenvaLor.WPDA.SHA1.Compute(new MemoryStream(data), 2, 3), ignoreCase: true);
            Assert.Throws<System.ArgumentException>(() => Com.ZenvaLor.WPDA.SHA1.Compute(new MemoryStream(data), 5, 10));
        }

        [Fact]
        public void ZipData_GzipsOnlyAboveTheThreshold()
        {
            string small = new string('a', 100);
            Assert.Equal(Encoding.UTF8.GetBytes(small), CommonInfo.ZipData(small));

            string big = new string('b', (int)CommonData.g_nZipSize + 1);
            byte[] zipped = CommonInfo.ZipData(big);
            Assert.True(zipped.Length < big.Length);
            using (var gz = new GZipStream(new MemoryStream(zipped), CompressionMode.Decompress))
            using (var reader = new StreamReader(gz))
                Assert.Equal(big, reader.ReadToEnd());
        }

        [Fact]
        public void AesEncrypt_LeadsWithTheSaltAndDecryptsUnderTheAppKey()
        {
            byte[] plain = Encoding.UTF8.GetBytes("report body");
            byte[] sealedData = CommonInfo.AesEncrypt(plain);

            int saltLen = (int)CommonData.g_nAesSaltLen;
            byte[] salt = sealedData[..saltLen];
            byte[] derived = Rfc2898DeriveBytes.Pbkdf2(CommonData.m_sAppKey, salt, 1000, HashAlgorithmName.SHA1, 32);
            using (Aes aes = Aes.Create())
            {
                aes.Key = derived[..16];
                Assert.Equal(plain, aes.DecryptCbc(sealedData[saltLen..], derived[16..], PaddingMode.PKCS7));
            }
            Assert.NotEqual(sealedData, CommonInfo.AesEncrypt(plain));
        }

        [Fact]
        public void SessionData_ReopensOnlyAfterTheTimeout()
        {
            var session = new SessionData(null);
            session.Initialize(1);
            session.BecomeDeactivated();

            bool create = true;
            long closed = -1;
            session.BecomeActivated(ref create, ref closed);
            Assert.False(create);
            Assert.Equal(-1, closed);
        }
    }
}
