/*
 * Fills a SubscribedAccountBasicInfo from a Property keyed by tag numbers, as the account list
 * does, then applies a single-tag Update to it.
 */
using nbiz.provider;
using prilalix.Data;
using Xunit;

namespace prilalix.Tests.Data
{
    /// <summary>
    /// A public account's basic info filled from the engine's tagged data, as the account list
    /// builds it.
    /// </summary>
    public class SubscribedAccountInfoTests
    {
        [Fact]
        public void Create_FillsTheMappedFields_AndDecodesTheConfigBits_UpdateChangesOnlyItsTag()
        {
            var prop = new Property();
            prop.put_string((uint)PaMetaFieldTagEditable.meta_field_pid, "pa_42");
            prop.put_uint32((uint)PaMetaFieldTagEditable.meta_field_focust, (uint)PublicFollowStatusTag.FOLLOWED);
            // Only the remind and friend bits are set: with the remind bit set MsgRemind reads
            // false and ReceieveingMessage true, the friend bit sets NeedProvideFriend, and the
            // unset location bit leaves NeedProvideLocation false.
            prop.put_uint32((uint)PaMetaFieldTagReadonly.meta_field_configBits,
                (uint)PaConfigTag.kUser_Config_Account_Msg_Remind_Bit | (uint)PaConfigTag.kUser_Config_Account_Friend_Bit);

            var info = new SubscribedAccountBasicInfo();
            info.Create(prop);

            Assert.Equal("pa_42", info.Pid);
            Assert.Equal(PublicFollowStatusTag.FOLLOWED, info.FollowStatus);
            Assert.False(info.MsgRemind);
            Assert.True(info.ReceieveingMessage);
            Assert.True(info.NeedProvideFriend);
            Assert.False(info.NeedProvideLocation);

            var change = new Property();
            change.put_string((uint)PaMetaFieldTagEditable.meta_field_pid, "pa_43");
            // Update reads only the named tag from change, so FollowStatus, which change does not
            // hold, keeps its earlier value.
            info.Update((uint)PaMetaFieldTagEditable.meta_field_pid, change);

            Assert.Equal("pa_43", info.Pid);
            Assert.Equal(PublicFollowStatusTag.FOLLOWED, info.FollowStatus);
        }
    }
}
