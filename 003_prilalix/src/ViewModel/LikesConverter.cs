/*
 * Renders the likes of a feed item as rich-text inlines in one of two forms. One form is a
 * comma-separated list of user-name links followed by a count sentence. The other is a row of
 * portrait headers followed by a "more" element when not all likes are shown. A string parameter
 * chooses the mode and how many likes to show, and the total in likes.Count decides whether the
 * "more" link or element appears.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using prilalix.Data;
using prilalix.Common.Controls;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    public class LikesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }

            SnsFeedCommentCollection likes = value as SnsFeedCommentCollection;
            // An empty like list yields null, so nothing is rendered instead of a count sentence
            // with no names.
            if (likes == null || likes.Comments.Count == 0)
            {
                return null;
            }

            ObservableCollection<SnsFeedComment> comments = likes.Comments;
            var inlines = new List<Inline>();
            var inlinesCollection = new List<List<Inline>>();
            inlinesCollection.Add(inlines);

            int portraitSize = 40;
            int outterContainerHeight = 40;
            Thickness normalMargin = new Thickness(0, 0, 10, 10);
            Thickness tailMargin = new Thickness(0, 0, 2, 10);

            int displayMode = 0; //0,userName; 1,header
            int lastIndex = int.MaxValue;
            // The parameter is split on the characters of Constant.kSeparator. The first item is
            // the mode and the optional second item is the largest number of likes to show. With
            // no parameter, every loaded like is shown as a name.
            if (parameter != null)
            {
                string parameterSetting = parameter as string;
                string[] items = parameterSetting.Split(Constant.kSeparator.ToCharArray());
                if (items.Length >= 1)
                {
                    displayMode = System.Convert.ToInt32(items[0]);
                }

                if (items.Length >= 2)
                {
                    lastIndex = System.Convert.ToInt32(items[1]);
                }
            }

            // The limit is clamped to the loaded comments so the loop never indexes past them; for
            // example, a limit of 8 with 5 loaded comments shows 5.
            lastIndex = Math.Min(lastIndex, comments.Count);
            for (int i = 0; i < lastIndex; ++i)
            {
                var comment = comments[i];

                if (displayMode == 0)
                {
                    var inlineHyperlink = CommentConverterHelper.CreateSnserHyperlink(comment.Snser);
                    inlines.Add(inlineHyperlink);

                    // A comma separates the names, but none follows the last one shown.
                    if (i != (lastIndex - 1))
                    {
                        inlines.Add(RichTextConverterHelper.CreateText(","));
                    }
                }
                else
                {
                    // Only the final header of a complete list gets the narrower tail margin. When
                    // some likes stay hidden, the "more" element appended below takes that tail
                    // margin instead.
                    var inlineUIContainer = RichTextConverterHelper.CreateSnerHeader(comment.Snser, portraitSize, outterContainerHeight
                        , (i == (lastIndex - 1) && lastIndex >= likes.Count) ? tailMargin : normalMargin, comment.Snser, MomentHelper.SnsHeaderTap);
                    inlines.Add(inlineUIContainer);
                }
            }

            if (displayMode == 0)
            {
                string format = AppResources.Current["Likes2Formatter"];
                // For example, 3 names shown out of a likes.Count of 7 uses LikesFormatter and
                // becomes a link that runs HyperLinkMoreLikesCommand with the whole collection.
                // When every like is shown, the Likes2Formatter sentence is added as plain text.
                if (lastIndex < likes.Count)
                    format = AppResources.Current["LikesFormatter"];
                string content = string.Format(format, likes.Count);
                if (lastIndex < likes.Count)
                {
                    SolidColorBrush whiteTextForegroundThemeBrush = Application.Current.Resources["CustomNormalTextForegroundThemeBrush"] as SolidColorBrush;
                    var inlineHyperlink = prilalix.Common.RichTextBlockBehavior.CreateLink(null, content, whiteTextForegroundThemeBrush, whiteTextForegroundThemeBrush, MomentHelper.HyperLinkMoreLikesCommand, likes, false);
                    inlines.Add(inlineHyperlink);
                }
                else
                {
                    inlines.Add(RichTextConverterHelper.CreateText(content));
                }
            }
            else
            {
                if (lastIndex < likes.Count)
                {
                    var templateHeader = Application.Current.Resources["CustomLikesMoreDataTemplate"] as DataTemplate;
                    var inlineUIContainer = RichTextConverterHelper.CreateContentUI(null, templateHeader, null, portraitSize, outterContainerHeight, tailMargin, likes, MomentHelper.MoreLikesTap);
                    inlines.Add(inlineUIContainer);
                }
            }

            return inlinesCollection;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
