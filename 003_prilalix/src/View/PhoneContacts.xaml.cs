using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// A phone book contact who is not a friend, given by phone number: invite, free message or
    /// free call.
    /// </summary>
    public sealed partial class PhoneContacts : AwarePage
    {
        private PhoneContactsVM _vm;

        public PhoneContacts()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is the contact's phone number.
            if (_vm == null)
            {
                _vm = new PhoneContactsVM(e.Parameter as string);
                this.DataContext = _vm;
            }
            base.OnNavigatedTo(e);
        }

        private void OnFreeSmsClick(object sender, RoutedEventArgs e)
        {
            _vm.SendFreeSMSToFriend();
        }

        private void OnFreeCallClick(object sender, RoutedEventArgs e)
        {
            _vm.SendFreePhoneCalling();
        }
    }
}
