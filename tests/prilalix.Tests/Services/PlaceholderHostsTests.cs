using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Http;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Tests.ViewModels;
using Xunit;

namespace prilalix.Tests.Services
{
    /// <summary>
    /// The picture whose first-commit address named a placeholder file host: one's icon, reached at
    /// the setting the engine's replacement fills.
    /// </summary>
    [Collection("Engine")]
    public class PlaceholderHostsTests
    {
        private static async Task<byte[]> Bytes(string url)
        {
            var ms = new MemoryStream();
            (await new PrilalixWebClient().GetStreamAsync(url)).CopyTo(ms);
            return ms.ToArray();
        }

        [Fact]
        public void TheIcon_AnswersAtTheAddressShown_InThisStartAndTheNext()
        {
            // two starts on one fresh engine folder, each a process of its own (Main below)
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            foreach (string start in new[] { "first", "next" })
            {
                var run = Process.Start(new ProcessStartInfo("dotnet", new[] { "exec", typeof(PlaceholderHostsTests).Assembly.Location, folder, start }) { RedirectStandardError = true });
                string errors = run.StandardError.ReadToEnd();
                run.WaitForExit();
                Assert.True(run.ExitCode == 0, start + " start: " + errors);
            }
        }

        /// <summary>
        /// One start of the engine on the folder given. The first signs up, uploads a picture and makes it its
        /// icon as MyDetailInfoVM.UploadHeadIcon does; the next signs in with the kept data (AutoLoginProcessor).
        /// Each fetches the picture from the icon MyDetailInfo shows (UserService's Self).
        /// </summary>
        private static void Main(string[] args)
        {
            Environment.SetEnvironmentVariable("TMPDIR", args[0]);
            new BizWPRTComponent().Init();
            byte[] picture = { 137, 80, 78, 71 };
            if (args[1] == "first")
                EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            else
                LoginProvider.DoAutoReloginOnce();
            EngineAccounts.Until(PrilalixCoreProvider.IsLogin);
            if (args[1] == "first")
            {
                string url = Utils.PraseUploadResponseString(new PrilalixWebClient().PostStringAsync(Utils.GetNosUploadUrl(), new MemoryStream(picture)).Result);
                var icon = new Property();
                icon.put_string((uint)InfoTag.ICON, url);
                UsersProvider.InvokeUpdateUInfo(icon);
            }
            EngineAccounts.Drain();
            // MyDetailInfo's icon: UserService's Self, made as LoadUsers makes it (the rest of LoadUsers needs the host)
            DataCenter.RegisterService(new UserService());
            Assert.Equal(picture, Bytes(UsersHelper.Create(PrilalixCoreProvider.GetUid()).Icon).Result);
        }
    }
}
