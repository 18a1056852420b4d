using System.Collections.Concurrent;
using System.Linq;
using nbiz.provider;
using prilalix.Service;
using prilalix.Service.Helpers;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// Answers of the engine's replacement that carry a job on: a friend request from the user card,
    /// a changed mobile at the next start, quiet hours switched off and on again.
    /// </summary>
    [Collection("Engine")]
    public class EngineAnswersTests
    {
        // FriendRegistration's calls and comparisons (its handlers and editor need the host's dispatcher).
        [Fact]
        public void CardRequest_OpensTheNoteEditor_AndReachesTheOtherUser()
        {
            string other_mobile = EngineAccounts.NewMobile();
            string other = EngineAccounts.SignUp(other_mobile, "pw2");
            string me = EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw1");
            var service = new UserService();
            service.Onload();
            try
            {
                var answers = new BlockingCollection<AddFriendEventArgs>();
                service.AddFriendWithVerifyHandler += (s, e) => answers.Add(e);
                service.VerifyHandler += (s, e) => answers.Add(e);
                AddFriendEventArgs add, verify;

                UsersProvider.InvokeAddFriendNewWithVerify(other, FriendSource.ManIn, string.Empty);
                Assert.True(answers.TryTake(out add, 5000));
                Assert.Equal((uint)ResponseCode.ALREADY_FRIEND, add.Error); // opens the note editor
                UsersProvider.InvokeVerify(other, "hi, Lei here", (FriendSource)CandidateProvider.GetCandidateSourceType(add.Idn));
                Assert.True(answers.TryTake(out verify, 5000));
                Assert.Equal(200u, verify.Error);
            }
            finally
            {
                service.OnUnload();
            }

            LoginProvider.DoLogin(other_mobile, "pw2");
            EngineAccounts.Until(() => PrilalixCoreProvider.GetUid() == other);
            Assert.Equal("hi, Lei here", CandidateHelper.GetCandidateFriends().Single(c => c.Uid == me).Reason);
        }

        // ChangeBindingVM's last two steps (the VM reads the host's resources), then the next start's sign-in.
        [Fact]
        public void ChangedMobile_SignsInAtTheNextStart()
        {
            string me = EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            string mobile = EngineAccounts.NewMobile();
            AuthProvider.InvokeQueryBindMobileCode(MobileType.MOBILE_BIND, mobile);
            AuthProvider.InvokeVerifyBindMobileCode(MobileType.MOBILE_BIND, mobile, EngineAccounts.LastCode(mobile, "BindMobile"));
            LogoutProvider.DoLogout(LogoutType.NoMsgboxInfo);
            EngineAccounts.Drain();

            Assert.Equal(mobile, LoginProvider.GetCurrentLoginData().user_name_);
            LoginProvider.DoAutoReloginOnce();
            EngineAccounts.Until(() => PrilalixCoreProvider.IsLogin() && PrilalixCoreProvider.GetUid() == me);
        }

        // NotificationSettingVM's sends: off is { 1: 0 }, on { 1: 1, 2: hours }, sent only when the hours
        // differ from GetDDConfig's (the VM's settings data set reads the host's resources).
        [Fact]
        public void QuietHours_SwitchedOffAndOnAgain_StayOn()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            var on = new Property();
            on.put_int32(1u, 1);
            on.put_string(2u, "22:00-08:00");
            var off = new Property();
            off.put_int32(1u, 0);

            PushProvider.InvokeUpdateMetaData(on);
            PushProvider.InvokeUpdateMetaData(off);
            Assert.False(PushProvider.GetDDConfig().is_opend_);
            Assert.NotEqual("22:00-08:00", PushProvider.GetDDConfig().time_span_);
            PushProvider.InvokeUpdateMetaData(on);
            Assert.True(PushProvider.GetDDConfig().is_opend_);
            Assert.Equal("22:00-08:00", PushProvider.GetDDConfig().time_span_);
        }
    }
}
