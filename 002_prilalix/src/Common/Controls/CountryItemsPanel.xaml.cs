/*
 * Loads the XAML layout whose root grid and named list view CountrySelector later uses.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    public sealed partial class CountryItemsPanel: UserControl
    {
        public CountryItemsPanel()
        {
            this.InitializeComponent();
        }
    }
}
