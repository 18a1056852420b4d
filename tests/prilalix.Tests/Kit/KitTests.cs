/*
 * Checks the kit's SHA1.Compute over a byte range of a stream, and checks when SessionData starts
 * a new session on becoming active again.
 */
using System.IO;
using System.Text;
using Com.ZenvaLor.WPDA;
using Xunit;

namespace prilalix.Tests.Kit
{
    public class KitTests
    {
        [Fact]
        public void Sha1_PadsIntoASecondBlockPastFiftyFiveBytes()
        {
            // These 56 ASCII bytes exceed the 55 that fit in one 64-byte SHA-1 block with the 0x80
            // pad byte and the 8-byte length, so the padding spills into a second block.
            byte[] data = Encoding.ASCII.GetBytes("abcdbcdecdefdefgefghfghighijhijkijkljklmklmnlmnomnopnopq");
            Assert.Equal("84983E441C3BD26EBAAE4AA1F95129E5E54670F1", Com.ZenvaLor.WPDA.SHA1.Compute(new MemoryStream(data), 0, data.Length), ignoreCase: true);
        }

        [Fact]
        public void Sha1_HashesOnlyTheRangeAndRejectsAShortStream()
        {
            byte[] data = Encoding.ASCII.GetBytes("xxabcyy");
            // Offset 2 with length 3 selects abc from xxabcyy, so the digest must equal that of
            // abc alone; a range ending past the 7-byte stream throws ArgumentException.
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", Com.ZenvaLor.WPDA.SHA1.Compute(new MemoryStream(data), 2, 3), ignoreCase: true);
            Assert.Throws<System.ArgumentException>(() => Com.ZenvaLor.WPDA.SHA1.Compute(new MemoryStream(data), 5, 10));
        }

        [Fact]
        public void SessionData_ReopensOnlyAfterTheTimeout()
        {
            // Started as SessionMg.Init starts it, the last session closed the kit's 30 s ago.
            var session = new SessionData(null);
            session.Initialize(1);
            long closedAt = CommonInfo.getLocalTime() - 30;
            session.Start(closedAt);

            bool create = false;
            long closed = -1;
            // Both are ref outputs: create tells whether a new session begins, and closed receives
            // the earlier session's close time, here closedAt.
            session.BecomeActivated(ref create, ref closed);
            Assert.True(create);
            Assert.Equal(closedAt, closed);

            // Deactivated just now: the session goes on.
            session.BecomeDeactivated();
            // closed is reset to -1 so the assert can show it was left untouched when no new
            // session starts right after deactivation.
            closed = -1;
            session.BecomeActivated(ref create, ref closed);
            Assert.False(create);
            Assert.Equal(-1, closed);
        }
    }
}
