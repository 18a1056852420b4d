/*
 * Checks the converters behind the user and feed pages, and the QR decoder. UserInfoConverter
 * returns a menu name or a panel visibility from a Friend, chosen by the parameter string.
 * ShareFeedVisibilityConverter decides when a share placeholder shows. QrCodeUtil.Decode reads
 * text back out of raw Bgra8 pixels.
 */
using nbiz.provider;
using prilalix.Data;
using prilalix.ViewModel;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml;
using ZXing;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    public class UserAndScanTests
    {
        /// <summary>
        /// Friendship comes from the basic flags and blacklisting from the extern flags; these are
        /// the two inputs the menu converter weighs.
        /// </summary>
        private static Friend User(uint basic, uint ex)
        {
            return new Friend { Uid = "20000001", Name = "Li Lei", BasicType = basic, ExternType = ex };
        }

        [Fact]
        public void UserInfoConverter_MenuFollowsFriendshipThenBlacklist()
        {
            var converter = new UserInfoConverter();
            // UserTypeChanged, passed as a string, selects the menu-name result; the other tests
            // pass names such as DisplayName instead.
            string param = UserInfoConverterParam.UserTypeChanged.ToString();

            Assert.Equal("Friend", converter.Convert(User((uint)FriendBasicFlag.kBeFriend, 0), null, param, null));
            Assert.Equal("Friend", converter.Convert(User((uint)FriendBasicFlag.kStar, 0), null, param, null));
            // Blacklisting is reported on top of friendship: a friend in the blacklist gives
            // FriendInBlacklist, and a stranger in it gives StrangerInBlacklist.
            Assert.Equal("FriendInBlacklist", converter.Convert(User((uint)FriendBasicFlag.kBeFriend, (uint)FriendExFlag.kInBlackList), null, param, null));
            Assert.Equal("StrangerInBlacklist", converter.Convert(User(0, (uint)FriendExFlag.kInBlackList), null, param, null));
            Assert.Equal("Stranger", converter.Convert(User(0, 0), null, param, null));
        }

        [Fact]
        public void UserInfoConverter_PanelsShowOnlyWithTheirData()
        {
            var converter = new UserInfoConverter();
            var friend = User((uint)FriendBasicFlag.kBeFriend, 0);

            Assert.Equal("Li Lei", converter.Convert(friend, null, "DisplayName", null));
            // no alias: no nickname panel
            Assert.Equal(Visibility.Collapsed, converter.Convert(friend, null, "NickNamePanelVisibility", null));
            friend.Alias = "Lei";
            Assert.Equal(Visibility.Visible, converter.Convert(friend, null, "NickNamePanelVisibility", null));
            // The alias alone shows the panel, but adding a UserInfo with an empty nick hides it
            // again while the alias is still set.
            friend.UserInfo = new UserInfo { Nick = string.Empty };
            Assert.Equal(Visibility.Collapsed, converter.Convert(friend, null, "NickNamePanelVisibility", null));

            Assert.Equal(Visibility.Collapsed, converter.Convert(friend, null, "GenderIconVisibility", null));
            friend.UserInfo.Gender = Gender.Female;
            Assert.Equal(Visibility.Visible, converter.Convert(friend, null, "GenderIconVisibility", null));
            // A null user gives Collapsed rather than an exception.
            Assert.Equal(Visibility.Collapsed, converter.Convert(null, null, "GenderIconVisibility", null));

            Assert.Equal(Visibility.Collapsed, converter.Convert(friend, null, "AddFriendVisibility", null));
            Assert.Equal(Visibility.Visible, converter.Convert(User(0, 0), null, "AddFriendVisibility", null));
        }

        [Fact]
        public void ShareFeed_PlaceholderOnlyForAShareWithoutTextOrImages()
        {
            var converter = new ShareFeedVisibilityConverter();
            var share = new SnsFeedContent { Share = new SnsFeedSDKShare(), Text = "not shown for a share" };

            // A share without a post script shows the placeholder even though Text is set, and
            // "Inverse" flips the result. A post script, or a plain post with no Share, hides it.
            Assert.Equal(Visibility.Visible, converter.Convert(share, null, null, null));
            Assert.Equal(Visibility.Collapsed, converter.Convert(share, null, "Inverse", null));
            share.PostScript = "look at this";
            Assert.Equal(Visibility.Collapsed, converter.Convert(share, null, null, null));
            Assert.Equal(Visibility.Collapsed, converter.Convert(new SnsFeedContent { Text = "plain post" }, null, null, null));
        }

        [Fact]
        public void QrCodeUtil_ReadsTheTextOfAScannedCode()
        {
            var writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE };
            writer.Options.Width = 200;
            writer.Options.Height = 200;
            writer.Options.Margin = 2;
            // Encodes a known string with ZXing so Decode's output can be compared with its input.
            var code = writer.Write("prilalix://user/20000001");

            Assert.Equal("prilalix://user/20000001", QrCodeUtil.Decode(code.Pixel, code.Width, code.Heigth, BitmapPixelFormat.Bgra8));
        }

        [Fact]
        public void QrCodeUtil_AnImageWithoutCodeGivesNull()
        {
            var blank = new byte[100 * 100 * 4];
            // Every byte set to 0xff gives a white, opaque Bgra8 image of 100 by 100 pixels at 4
            // bytes each, with no code in it to find.
            for (int i = 0; i < blank.Length; i++) blank[i] = 0xff;

            Assert.Null(QrCodeUtil.Decode(blank, 100, 100, BitmapPixelFormat.Bgra8));
            // a buffer shorter than the size it claims is not read past its end
            Assert.Null(QrCodeUtil.Decode(new byte[16], 100, 100, BitmapPixelFormat.Bgra8));
        }
    }
}
