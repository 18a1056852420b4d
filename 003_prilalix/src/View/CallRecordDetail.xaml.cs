/*
 * Code-behind for an AwarePage subclass whose constructor only builds the XAML-declared element
 * tree; it adds no fields, handlers or other logic.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Resources;
using prilalix.ViewModel;

namespace prilalix.View
{
    public sealed partial class CallRecordDetail : AwarePage
    {
        public CallRecordDetail()
        {
            // Named elements from the markup exist only after this call.
            this.InitializeComponent();
        }
    }
}
