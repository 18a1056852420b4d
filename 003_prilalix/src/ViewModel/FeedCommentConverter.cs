/*
 * Turns one feed comment into rich-text inlines for binding. The inlines are an optional author
 * link, an optional reply-to part, a colon separator, and then either an audio element or the
 * formatted comment text. The binding parameter selects the display mode, and the result is a list
 * holding a single inline list.
 */
using System;
using System.Collections.Generic;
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
    public class FeedCommentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }

            SnsFeedComment comment = value as SnsFeedComment;
            if (comment == null)
            {
                return null;
            }

            var inlines = new List<Inline>();
            var inlinesCollection = new List<List<Inline>>();
            // The inlines are returned wrapped in an outer list, and this converter only ever
            // fills one inner list.
            inlinesCollection.Add(inlines);

            // Mode 0, which is also used when there is no parameter, shows the author, and other
            // values leave the author out. For example, mode 0 with a reply gives "A ReplyTo B:
            // text", while mode 1 gives "ReplyTo B: text".
            int displayMode = parameter == null ? 0 : System.Convert.ToInt32(parameter);

            if (displayMode == 0)
            {
                var inlineHyperlink = CommentConverterHelper.CreateSnserHyperlink(comment.Snser);
                inlines.Add(inlineHyperlink);
            }

            if (comment.SnserReplyTo != null)
            {
                string description = string.Empty;
                if(displayMode == 0)
                    description += " ";

                description += AppResources.Current["ReplyTo"] + " ";
                inlines.Add(RichTextConverterHelper.CreateText(description));

                var inlineHyperlink = CommentConverterHelper.CreateSnserHyperlink(comment.SnserReplyTo);
                inlines.Add(inlineHyperlink);
            }

            // In mode 0 the colon follows the author or the reply target, and in mode 1 it follows
            // the reply target. In mode 1 without a reply target, and in any other mode, the line
            // starts straight with the content.
            if (displayMode == 0 || (displayMode == 1 && comment.SnserReplyTo != null))
            {
                inlines.Add(RichTextConverterHelper.CreateText(": "));
            }

            if (comment.FeedCommentType == FeedCommentType.kCommentTypeAudio)
            {
                var inlineAudio = RichTextConverterHelper.CreateAudio(comment.Audio, 80, 30, new Thickness(10, 0, 0, -6));
                inlines.Add(inlineAudio);
            }
            else
            {
                RichTextConverterHelper.SetComment(inlines, comment.Text, 20, 20);
            }

            return inlinesCollection;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
