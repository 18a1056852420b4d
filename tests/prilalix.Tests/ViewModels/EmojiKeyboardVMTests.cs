using System.Collections.Generic;
using System.Linq;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Service;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The sticker keyboard's page (EmojiKeyboard.xaml binds its FlipView to CurrentStickerIndex)
    /// follows the page StickerService picks. The keyboard's pages are made up here as
    /// StickerService.UpdateData leaves them; UpdateData itself reads Constant, whose first use
    /// needs the host's resources. The sticker service is registered only while the test runs, so
    /// it shares the collection of the other test that registers one.
    /// </summary>
    [Collection("Engine")]
    public class EmojiKeyboardVMTests
    {
        [Fact]
        public void TheKeyboardPage_FollowsThePageOfAPacksSendButton_AfterTheUserSwipedOn()
        {
            var service = new StickerService();
            DataCenter.RegisterService(service);
            try
            {
                var pages = new[] { "recent", "emoji", "prx", "mochi" }.Select(name => new StickerLogoData { StickerName = name, EmojiPageCount = 1 });
                foreach (var page in pages.ToList())
                {
                    service.StickerDataSet.StickerKBFlipViewSource.Add(page);
                    service.StickerDataSet.StickerKBLogoSource.Add(page);
                }
                var vm = new EmojiKeyboardVM();
                var raised = new List<string>();
                vm.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

                // a pack's send button (StickerDetailControl) shows its page; after the user swipes
                // on (the FlipView's two-way binding), the same button shows that page again
                service.ReposStickerFlipview("prx");
                Assert.Equal(2, vm.CurrentStickerIndex);
                Assert.Equal(new[] { "CurrentStickerIndex" }, raised);
                vm.CurrentStickerIndex = 3;
                raised.Clear();
                service.ReposStickerFlipview("prx");
                Assert.Equal(2, vm.CurrentStickerIndex);
                Assert.Equal(new[] { "CurrentStickerIndex" }, raised);
            }
            finally
            {
                DataCenter.UnregisterService(typeof(StickerService));
            }
        }
    }
}
