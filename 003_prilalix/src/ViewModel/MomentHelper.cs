/*
 * Static helpers that turn taps and bound command parameters into page navigations, and that apply
 * emoticon or backspace input to a text box. The command properties wrap cached actions that cast
 * their parameter (a URL string, a Snser or a SnsFeedCommentCollection) and pass it on to the
 * navigation methods. The tap handlers read the same kinds of objects from the sender's
 * DataContext. Home-page and like-detail navigation go through NavigationUtil, while the image
 * viewer navigates the window's root Frame directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.View;

namespace prilalix.ViewModel
{
    public static class MomentHelper
    {
        private static readonly Action<object> arrayer = 
            new Action<object>(
                (p) =>
                {
                    // A parameter that is null, not a string, or blank does nothing.
                    if (p == null) return;
                    string url = p as string;
                    if (string.IsNullOrWhiteSpace(url)) return;
                    Common.Controls.PrilalixWebViewHelper.NavigateToWebView(url);
                });

        public static ICommand HyperLinkCommand
        {
            get
            {
                // Each read builds a new DelegateCommand, but every instance shares the one static
                // action.
                return new DelegateCommand<object>(arrayer);
            }
        }

        private static readonly Action<object> snserable = 
            new Action<object>(
                (p) =>
                {
                    Snser user = p as Snser;
                    if (user != null)
                    {
                        // Any parameter that is not a Snser is ignored.
                        NavigateToHomePage(user.Uid, user.SnserType);
                    }
                });

        public static ICommand HyperLinkSnserCommand
        {
            get
            {
                return new DelegateCommand<object>(snserable);
            }
        }

        private static readonly Action<object> fillable = 
            new Action<object>(
                (p) =>
                {
                    // A parameter of another type becomes null here, and NavigateToMoreLikesPage
                    // then returns without navigating.
                    SnsFeedCommentCollection fcc = p as SnsFeedCommentCollection;
                    NavigateToMoreLikesPage(fcc);
                });
        public static ICommand HyperLinkMoreLikesCommand
        {
            get
            {
                return new DelegateCommand<object>(fillable);
            }
        }

        public static void MoreLikesTap(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            SnsFeedCommentCollection fcc = (sender as Windows.UI.Xaml.FrameworkElement).DataContext as SnsFeedCommentCollection;
            NavigateToMoreLikesPage(fcc);
        }

        private static void NavigateToMoreLikesPage(SnsFeedCommentCollection fc)
        {
            // There must be at least one comment, because the feed id is read from the first one.
            if (fc == null || fc.Comments == null || fc.Comments.Count == 0) return;
            // Only the first comment's Fid is passed, under the key "fid".
            long fid = fc.Comments[0].Fid;
            ParameterDictionary parameters =
                ParameterDictionary.CreateParameters(new KeyValuePair<object, object>("fid", fid));
            NavigationUtil.Navigate(typeof(MomentLikeDetail), parameters);
        }

        public static void SnsHeaderTap(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            if (sender == null) return;
            Windows.UI.Xaml.FrameworkElement element = sender as Windows.UI.Xaml.FrameworkElement;
            if (element == null || element.DataContext == null) return;
            Snser snser = element.DataContext as Snser;
            if (snser != null)
            {
                NavigateToHomePage(snser.Uid, snser.SnserType);
            }
        }


        public static void NavigateToHomePage(string uid, SnserType type)
        {
            // A blank uid cancels navigation; otherwise the uid goes under "sid" and the enum's
            // name string under "type".
            if (string.IsNullOrWhiteSpace(uid)) return;
            ParameterDictionary parameter = new ParameterDictionary();
            parameter["sid"] = uid;
            parameter["type"] = type.ToString();
            NavigationUtil.GoPage(typeof(Moment), parameter);
        }

        public static void NavigateToImageViewer(long fid, int index, MomentViewerType type)
        {
            // The page is reached through the window's root Frame rather than NavigationUtil, with
            // a typed parameter object instead of a ParameterDictionary.
            Windows.UI.Xaml.Controls.Frame frame = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
            MomentViewerNavigationParam param = new MomentViewerNavigationParam();
            param.Fid = fid;
            param.Index = index;
            param.ViewerType = type;
            frame.Navigate(typeof(MomentViewer), param);
        }

        public static void NavigateToSetRights(string uid, SnserType type)
        {
            MomentRightNavigationParam param = new MomentRightNavigationParam();
            param.Uid = uid;
            param.SType = type;
            NavigationUtil.Navigate(typeof(MomentSetRights), param);
        }

        public static void EmotTap(Windows.UI.Xaml.Controls.TextBox textbox, string input)
        {
            if (textbox == null || string.IsNullOrWhiteSpace(input)) return;
            string text = textbox.Text;
            int len = textbox.SelectionLength;
            int index = textbox.SelectionStart;
            // Input equal to "backspace" in any letter case deletes text instead of inserting it.
            if (input.ToLower() == "backspace")
            {
                // With the caret at the start and no selection, there is nothing to delete.
                if (index != 0 || len != 0)
                {
                    if (len == 0)
                    {
                        // Removes the character before the caret, e.g. "abc" with the caret at 2
                        // becomes "ac" with the caret at 1.
                        text = text.Remove(index - 1, 1);
                        --index;
                    }
                    else
                    { 
                        // With a selection, only the selected span is removed, and the caret stays
                        // at its start.
                        text = text.Remove(index, len);
                    }
                }
            }
            else if (input.Length > 0)
            { 
                if (len != 0)
                {
                    // Typed input replaces the selection, e.g. "hello" with "ll" selected from 2
                    // and input ":)" gives "he:)o".
                    text = text.Remove(index, len);
                }
                text = text.Insert(index, input);
                len = 0;
                // The caret moves past the inserted text, to 4 in that example.
                index += input.Length;
            }
            textbox.Text = text;
            // A zero-length selection places the caret without highlighting any text.
            textbox.Select(index, 0);
        }
    }
}
