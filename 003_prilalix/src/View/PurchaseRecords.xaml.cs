/*
 * Code-behind for the purchase records page; its only work is building the page and binding it to
 * a new view model.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;
using Windows.UI.Xaml.Media.Animation;
using prilalix.Service.Helpers;



namespace prilalix.View
{
    /// <summary>
    /// 购买记录页面
    /// </summary>
    public sealed partial class PurchaseRecords : AwarePage
    {
        public PurchaseRecords()
        {
            InitializeComponent();
            // Each page instance gets its own PurchaseRecordsVM, which bindings in the markup
            // resolve against.
            this.DataContext = new PurchaseRecordsVM();

        }

    }
}
