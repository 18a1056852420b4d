/*
 * Shows one public account's card. On first navigation the page reads a PaCardNavigationParam,
 * builds a PublicAccountCardVM from it and binds it. Each button then calls either a view-model
 * method or a frame navigation that carries the account info or its Pid. The message-reminder
 * switch keeps the account's config bits and the view model in step.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;
using prilalix.Data;
using nbiz.provider;

namespace prilalix.View
{
    /// <summary>
    /// A public account's card, given by a PaCardNavigationParam: its name and description,
    /// following it, its chat, teams and settings.
    /// </summary>
    public sealed partial class PublicAccountCard : AwarePage
    {
        private PublicAccountCardVM _vm;

        public PublicAccountCard()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // This block runs only while no view model exists, so navigating to the same page
            // instance again does not build a second one or subscribe the events twice.
            if (_vm == null)
            {
                // The navigation parameter must be a PaCardNavigationParam; the constructor that
                // takes a channel is used only when the parameter reports a valid channel.
                var param = e.Parameter as PaCardNavigationParam;
                _vm = param.HasValidChanel() ? new PublicAccountCardVM(param.Pid, param.Chanel) : new PublicAccountCardVM(param.Pid);
                _vm.NavigationSource = param.Source;
                this.DataContext = _vm;
                this.Loaded += (s, a) => _vm.OnLoaded();
                this.Unloaded += (s, a) => _vm.OnUnload();
                // The switch shows the value OnMsgRemindStatusChanded sends (ReceieveingMessage); its config bit,
                // from which that value is read, is set before that handler runs.
                this.MsgRemindSwitch.Toggled += (s, a) =>
                {
                    var info = (PublicAccountBasicInfo)_vm.PublicAccountInfo.BaseInfo;
                    uint tips = (uint)PaConfigTag.kUser_Config_Account_Msg_Tips_Bit;
                    // Turning the switch on clears the tips bit and turning it off sets it. For
                    // example, turning it on while the bit is set ANDs ConfigBits with the bit's
                    // complement, which leaves every other bit as it was.
                    info.ConfigBits = this.MsgRemindSwitch.IsOn ? info.ConfigBits & ~tips : info.ConfigBits | tips;
                };
                this.MsgRemindSwitch.Toggled += _vm.OnMsgRemindStatusChanded;
            }
            base.OnNavigatedTo(e);
        }

        private void OnSessionClick(object sender, RoutedEventArgs e)
        {
            _vm.NavigateToSessionPage();
        }

        private void OnTeamsClick(object sender, RoutedEventArgs e)
        {
            _vm.ViewInteractionTeams();
        }

        private void OnSendCardClick(object sender, RoutedEventArgs e)
        {
            _vm.SendPaCardToFriends();
        }

        private void OnShareToSnsClick(object sender, RoutedEventArgs e)
        {
            _vm.OnShareCardToSnsMenuItemClick();
        }

        private void OnHistoryClick(object sender, RoutedEventArgs e)
        {
            // History receives the whole account info object, while the authorization and report
            // pages below receive only its Pid.
            this.Frame.Navigate(typeof(HistoryMessage), _vm.PublicAccountInfo);
        }

        private void OnAuthorizationClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(AuthorizationSetting), _vm.PublicAccountInfo.Pid);
        }

        private void OnClearMessagesClick(object sender, RoutedEventArgs e)
        {
            _vm.ClearPAMessages();
        }

        private void OnReportClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(ReportPublicAccount), _vm.PublicAccountInfo.Pid);
        }

        private void OnSubscribeClick(object sender, RoutedEventArgs e)
        {
            // Subscribing goes through the account info itself, whereas unsubscribing goes through
            // the view model.
            _vm.PublicAccountInfo.SubscribeAccount();
        }

        private void OnUnsubscribeClick(object sender, RoutedEventArgs e)
        {
            _vm.UnsubscribePublicAccount();
        }

        private void OnAuthDescClick(object sender, RoutedEventArgs e)
        {
            _vm.ShowPAAuthDesc();
        }
    }
}
