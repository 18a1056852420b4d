using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using Com.ZenvaLor.WPDA;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Http;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;
using prilalix.Tests.ViewModels;
using Xunit;

namespace prilalix.Tests.Services
{
    /// <summary>
    /// The jobs whose first-commit addresses named a placeholder host: feedback, the analytics kit's
    /// upload, a sticker's public picture, a moment's picture and one's icon, reached at the settings
    /// the engine's replacement fills.
    /// Where the caller's own request goes through the host (HttpRequestHelper's headers read the
    /// network state, the kit posts with the host's HttpClient), the request is made with the
    /// caller's address and body and its answer read by the caller's code.
    /// </summary>
    [Collection("Engine")]
    public class PlaceholderHostsTests
    {
        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        private static async Task<byte[]> Bytes(string url)
        {
            var ms = new MemoryStream();
            (await new PrilalixWebClient().GetStreamAsync(url)).CopyTo(ms);
            return ms.ToArray();
        }

        [Fact]
        public async Task FeedbackWithALog_IsSent_AndAnEmptyBodyIsRefused()
        {
            new BizWPRTComponent().Init();
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            var feedback = new FeedBackUtil();
            var results = new System.Collections.Generic.List<bool>();
            feedback.FeebbackResultAction = results.Add;
            feedback.FeedbackData.Problem.Value = "the call dropped";
            // SendFeedback's log upload, read as PraseUploadResponse reads it
            feedback.FeedbackData.LogExternUrl.Value = Utils.PraseUploadResponseString(
                await new PrilalixWebClient().PostStringAsync(Utils.GetNosUploadUrl(), new MemoryStream(new byte[] { 80, 75, 5, 6 })));
            // MakeRequestJsonParam's body: the user's and the app's fields (the device's and the network's are the host's)
            Call(feedback, "SetUserInfo");
            Call(feedback, "SetAppInfo");
            string json = Json.JsonParser.ToJson(typeof(FeedbackDataInfo).GetFields().Select(f => (FeedbackDataItem)f.GetValue(feedback.FeedbackData))
                .Where(item => item.Value != null).ToDictionary(item => item.JsonTagName, item => item.Value));
            string url = Environment.ExpandEnvironmentVariables((string)typeof(FeedBackUtil).GetField("FeedbackUrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(feedback));
            // null: PraseUploadResponse's body when neither the upload nor the log text came through
            foreach (string body in new[] { json, null })
                Call(feedback, "ParaseResponse", await new PrilalixWebClient().PostStringAsync(url, new MemoryStream(ToolProvider.UnicodeToMBCS(body))));
            Assert.Equal(new[] { true, false }, results);
        }

        [Fact]
        public async Task TwoAnalyticsBatches_AreAnsweredAsDelivered()
        {
            new BizWPRTComponent().Init();
            // HttpClientSend's address as its code holds it
            MethodInfo send = typeof(HttpSend).GetNestedTypes(BindingFlags.NonPublic).Single(t => t.Name.Contains("HttpClientSend"))
                .GetMethod("MoveNext", BindingFlags.NonPublic | BindingFlags.Instance);
            byte[] il = send.GetMethodBody().GetILAsByteArray();
            string address = Enumerable.Range(0, il.Length - 4).Where(i => il[i] == 0x72 && il[i + 4] == 0x70)
                .Select(i => send.Module.ResolveString(BitConverter.ToInt32(il, i + 1))).Single(s => s.EndsWith("receiver"));
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("x-upload-time", CommonInfo.GetUploadTime().ToString());
                client.DefaultRequestHeaders.Add("SDK-Ver", CommonInfo.GetVersion());
                client.DefaultRequestHeaders.Add("Hashed-APPKEY", CommonInfo.GetAppKeySha());
                // a small batch, and one past the size the kit gzips
                foreach (string batch in new[] { "{\"events\":[]}", new string('e', 60000) })
                {
                    var content = new ByteArrayContent(CommonInfo.AesEncrypt(CommonInfo.ZipData(batch)));
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/x-gzip") { CharSet = "UTF-8" };
                    HttpResponseMessage answer = await client.PostAsync(Environment.ExpandEnvironmentVariables(address), content);
                    // what HttpClientSend takes as delivered
                    Assert.Equal((200, "OK", "application/json", "{\"code\":200}"),
                        ((int)answer.StatusCode, answer.ReasonPhrase, answer.Content.Headers.GetValues("Content-Type").Single(), await answer.Content.ReadAsStringAsync()));
                }
            }
        }

        [Fact]
        public async Task AStickersPublicAddress_AnswersWithThePacksPicture()
        {
            new BizWPRTComponent().Init();
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            var stickers = new StickerService();
            string picture = (await stickers.RequestChartletInfoFromServer("paperfox")).PreviewsUrl[0].NormalUrl;
            // the address SessionPageVM's sticker message and MomentPublishVM's emoticon carry, for a sticker of the pack
            string url;
            Assert.True(stickers.QueryStickerUrl("paperfox/" + Path.GetFileName(picture), out url));
            Assert.Equal(await Bytes(picture), await Bytes(url));
        }

        [Fact]
        public void AMomentsPictureAndTheIcon_AnswerAtTheAddressesShown_InThisStartAndTheNext()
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
        /// icon as MyDetailInfoVM.UploadHeadIcon does, and a moment's picture (SnsDownloadTask names the upload
        /// the same way, on Constant's host, whose other strings need the host here); the next signs in with
        /// the kept data (AutoLoginProcessor). Each fetches the picture from the icon MyDetailInfo shows
        /// (UserService's Self) and from the moment's picture Url the feed server lists.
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
            DataCenter.RegisterService(new SnsService()); // the poster's entry known beforehand, as in FeedServerTests
            DataCenter.GetService<SnsService>().DataSet.SnserCollection[Snser.CreateSid(PrilalixCoreProvider.GetUid(), SnserType.kSNSerTYpeUser)]
                = new Snser { Uid = PrilalixCoreProvider.GetUid(), SnserType = SnserType.kSNSerTYpeUser };
            if (args[1] == "first")
            {
                string url = Utils.PraseUploadResponseString(new PrilalixWebClient().PostStringAsync(Utils.GetNosUploadUrl(), new MemoryStream(picture)).Result);
                var icon = new Property();
                icon.put_string((uint)InfoTag.ICON, url);
                UsersProvider.InvokeUpdateUInfo(icon);
                SnsProtocol.AddFeed(new SnsFeedContent { Images = new List<SnsFeedMedia> { new SnsFeedImage { Url = url } } }, 0, 0, 0, 0).Wait();
            }
            EngineAccounts.Drain();
            // MyDetailInfo's icon: UserService's Self, made as LoadUsers makes it (the rest of LoadUsers needs the host)
            DataCenter.RegisterService(new UserService());
            var feeds = (GetFeedsResult)SnsProtocol.GetFeeds(new Snser { Uid = "0", SnserType = SnserType.kSNSerTYpeUser }, 0, 0, 0, 0, 20).Result;
            Assert.Equal(picture, Bytes(UsersHelper.Create(PrilalixCoreProvider.GetUid()).Icon).Result);
            Assert.Equal(picture, Bytes(feeds.Feeds.Single().FeedContent.Images.Single().Url).Result);
        }
    }
}
