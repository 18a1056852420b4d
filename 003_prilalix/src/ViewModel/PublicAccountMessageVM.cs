/*
 * Declares an internal view model for public account messages. It holds no state and has only an
 * empty constructor.
 */
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.View;
using prilalix.Service;
using nbiz.provider;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Navigation;
using prilalix.Da;

namespace prilalix.ViewModel
{
    class PublicAccountMessageVM
    {
        public PublicAccountMessageVM()
        { }       
    }
}
