using System;
using System.Collections.Generic;
using prilalix.Common.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;

namespace prilalix.Data
{
    /// <summary>
    /// Text of a tip line in a session, as one paragraph for RichTextBlockBehavior.Paragraphs: a
    /// "&lt;command&gt;type#label&lt;/command&gt;" part becomes a link to the tip's command (SetTipComment).
    /// </summary>
    public class SessionTipTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var inlines = new List<Inline>();
            inlines.SetTipComment(value as string, 20, 20);
            return new List<List<Inline>> { inlines };
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
