/*
 * Checks three Visibility converters. FollowedStatusConverter maps a follow status onto two
 * controls chosen by parameter. AliasNameVisibilityConverter shows aliases for friend flags.
 * EnumVisibleConverter is tested with the same parameter the shipped LoginedClient.xaml passes it.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using nbiz.provider;
using prilalix.ViewModel;
using Windows.UI.Xaml;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    public class ViewModelConverterTests
    {
        [Fact]
        public void FollowedStatus_TheTwoControlsNeverShowTogether()
        {
            var converter = new FollowedStatusConverter();

            Assert.Equal(Visibility.Visible, converter.Convert(PublicFollowStatusTag.FOLLOWED, null, "Followed", null));
            Assert.Equal(Visibility.Collapsed, converter.Convert(PublicFollowStatusTag.FOLLOWED, null, "UnFollowed", null));
            Assert.Equal(Visibility.Collapsed, converter.Convert(PublicFollowStatusTag.NOT_FOLLOW, null, "Followed", null));
            Assert.Equal(Visibility.Visible, converter.Convert(PublicFollowStatusTag.NOT_FOLLOW, null, "UnFollowed", null));
            // A parameter other than Followed or UnFollowed gives null, not a Visibility.
            Assert.Null(converter.Convert(PublicFollowStatusTag.FOLLOWED, null, "Other", null));
        }

        [Fact]
        public void AliasName_ShownForFriendsOnly()
        {
            var converter = new AliasNameVisibilityConverter();

            Assert.Equal(Visibility.Visible, converter.Convert((int)FriendBasicFlag.kStarFriend, null, null, null));
            Assert.Equal(Visibility.Visible, converter.Convert((int)FriendBasicFlag.kNormalFriend, null, null, null));
            Assert.Equal(Visibility.Collapsed, converter.Convert(0, null, null, null));
            // A value that is not a number, here a string, is collapsed rather than throwing.
            Assert.Equal(Visibility.Collapsed, converter.Convert("not a flag", null, null, null));
        }

        [Fact]
        public void LoginedClient_ShowsAFailedSignInOnly()
        {
            // LoginedClient.xaml's failure line, with the parameter the shipped page gives it;
            // kLoginFailed's text may be kLoginForbidden, which shares its number.
            var converter = new EnumVisibleConverter();
            // Reads the page from the test's output folder, so LoginedClient.xaml must be copied
            // there for this test to run.
            string page = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "View", "LoginedClient.xaml"));
            // Takes the first single-quoted ConverterParameter after an EnumVisibleConverter
            // binding on the page, so the test follows the page if its parameter changes.
            string failed = Regex.Match(page, @"StaticResource EnumVisibleConverter\}, ConverterParameter='([^']*)'").Groups[1].Value;

            Assert.Equal(Visibility.Visible, converter.Convert(MultiLoginState.kLoginFailed, null, failed, null));
            Assert.Equal(Visibility.Collapsed, converter.Convert(MultiLoginState.kLogined, null, failed, null));
            Assert.Equal(Visibility.Collapsed, converter.Convert(MultiLoginState.kLoginConfirm, null, failed, null));
        }
    }
}
