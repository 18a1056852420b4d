/*
 * Backs a settings page with two optional permission toggles for one public account: sharing the
 * user's location, and sharing the user's friend relationships. The account is looked up by id
 * when the view model is built. A toggle is created only when the account's detail info says it
 * asks for that permission, and it starts from the user's current base-info flag.
 * AuthorizationItemChanged turns a toggle change into a provider call. Enabling location first
 * needs confirmation in a message box, and cancelling reverts the control.
 */
using System;

using Windows.UI.Xaml;

using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;

using nbiz.provider;

namespace prilalix.ViewModel
{
    class AuthorizationSettingVM : NotificationObject
    {
        /// <summary>
        /// Stays null unless the account's details say it requests location, so bindings must
        /// tolerate a missing item.
        /// </summary>
        private SettingItem<AuthorizationType> _provideLocationItem;

        public SettingItem<AuthorizationType> ProvideLocationItem
        {
            get { return _provideLocationItem; }
            set 
            { 
                _provideLocationItem = value;
                RaisePropertyChanged(() => ProvideLocationItem);
            }
        }
        private SettingItem<AuthorizationType> _provideFriendRelationshipItem;

        public SettingItem<AuthorizationType> ProvideFriendRelationshipItem
        {
            get { return _provideFriendRelationshipItem; }
            set
            {
                _provideFriendRelationshipItem = value;
                RaisePropertyChanged(() => ProvideFriendRelationshipItem);
            }
        }

        private string _pid;
        public PublicAccountBase Account
        {
            get;
            set;
        }

        /// <summary>
        /// Expects pid to resolve to an account in the public account collection, because Account
        /// is dereferenced right away.
        /// </summary>
        public AuthorizationSettingVM(string pid)
        {
            _pid = pid;
            var svc = DataCenter.GetService<PublicAccountService>();
            Account = svc.DataSet.PublicAccountCollection.FindPublicAccountByID(pid);
            // The Is* flags on DetailInfo decide whether a toggle exists at all, while the Need*
            // flags on BaseInfo give its initial checked state.
            if (Account.DetailInfo.IsProvideLocation)
            {
                ProvideLocationItem = new SettingItem<AuthorizationType>(AuthorizationType.ProvideLocation, Account.BaseInfo.NeedProvideLocation);
            }

            if(Account.DetailInfo.IsProvideFriendRelationship)
            {
                ProvideFriendRelationshipItem = new SettingItem<AuthorizationType>(AuthorizationType.ProvideFriendRelationship, Account.BaseInfo.NeedProvideFriend);
            }
        }

        /// <summary>
        /// Each get returns a new delegate. The sender's DataContext identifies which setting
        /// changed through its Tag, and e is the control's new checked state.
        /// </summary>
        public EventHandler<bool> AuthorizationItemChanged
        {
            get
            {
               return (s, e) => {
                   var itemCtrl = s as SettingItemControl;
                   var item = (itemCtrl as FrameworkElement).DataContext as SettingItem<AuthorizationType>;
                    switch(item.Tag)
                    {
                        case AuthorizationType.ProvideFriendRelationship:
                            // Friend sharing has no confirmation step, so the new state goes
                            // straight to the provider in both directions.
                            PublicAccountProvider.InvokeSetprovideFriendCfg(_pid, e);
                            break;

                        case AuthorizationType.ProvideLocation:
                            // Turning location on sends nothing yet. The provider is called only
                            // after the user confirms in the dialog.
                            if (e)
                            {
                                CommonMessageBox messageBox = new CommonMessageBox()
                                {
                                    Message = string.Format(AppResources.Current["IsProvideLocaltionToPA"], Account.DetailInfo.Name),

                                    LeftButtonContent = AppResources.Current["Ok"],
                                    RightButtonContent = AppResources.Current["Cancel"],
                                };

                                EventHandler<DismissedEventArgs> dele = (sender, args) =>
                                {
                                    if (args.Result == CustomMessageBoxResult.LeftButton)
                                    {
                                        PublicAccountProvider.InvokeSetProvideLocationCfg(_pid, true);
                                    }
                                    else
                                    {
                                        // Any dismissal other than the left (Ok) button unchecks
                                        // the control, so the UI goes back to the setting that was
                                        // never sent.
                                        itemCtrl.SetChecked(false);
                                    }

                                };

                                messageBox.Dismissed += dele;
                                messageBox.Show();

                            }
                            else
                            {
                                // Turning off sends a request only if the stored flag is currently
                                // true. If unchecking after a cancelled confirmation reaches this
                                // branch, the flag is still false and nothing is sent.
                                if (Account.BaseInfo.NeedProvideLocation == true)
                                {
                                    PublicAccountProvider.InvokeSetProvideLocationCfg(this._pid, false);
                                }
                            }
                            break;

                        // Tags other than the two handled values are ignored.
                        default:
                            break;
                    }
                };
            }
        }
    }
}
