using System;
using Windows.UI.Xaml.Data;
using prilalix.Data;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    /// <summary>
    /// The hint of the comment box while a comment is answered: "ReplyTo" and the name of the
    /// comment's author; empty when no comment is answered.
    /// </summary>
    public class CommentReplytoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var comment = value as SnsFeedComment;
            if (comment == null || comment.Snser == null)
            {
                return string.Empty;
            }
            return AppResources.Current["ReplyTo"] + " " + comment.Snser.Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
