/*
 * Builds the clickable user-name link used in comment and like text: it returns null for a missing
 * user, and otherwise returns a link that shows the user's Name in the app's green theme brush and
 * runs MomentHelper.HyperLinkSnserCommand with the user as its argument.
 */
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

namespace prilalix.ViewModel
{
    public static class CommentConverterHelper
    {
        public static Inline CreateSnserHyperlink(prilalix.Data.Snser snser)
        {
            if (snser == null)
                return null;

            SolidColorBrush greenThemeBrush = Application.Current.Resources["CustomGreenThemeBrush"] as SolidColorBrush;
            var inlineHyperlink = prilalix.Common.RichTextBlockBehavior.CreateLink(null,
                snser.Name, greenThemeBrush, greenThemeBrush, MomentHelper.HyperLinkSnserCommand, snser, false);

            return inlineHyperlink;
        }
    }
}
