/*
 * Exposes the followed public accounts for binding. OnLoaded takes the account service's data set
 * and publishes its collection through AccountsCollection with change notification. The view
 * command opens the card page for the tapped account. Each construction reports one statistics
 * event.
 */
using System.Collections.Generic;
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
using System.Windows.Input;
using prilalix.Da;

namespace prilalix.ViewModel
{
    public class PublicAccountListVM : NotificationObject
    {
        private PaDataSet _paDataSet;
        private PublicAccountCollection _publicAccountCollection;
       
        public PublicAccountCollection AccountsCollection
        {
            get
            {
                return _publicAccountCollection;
            }

            // The setter is private and goes through SetProperty, so bindings refresh when
            // OnLoaded assigns the collection.
            private set
            {
                SetProperty(ref _publicAccountCollection, value);
            }
        }

        /// <summary>
        /// Null until OnLoaded has run.
        /// </summary>
        public PaDataSet PublicAccountDataSet 
        {
            get
            {
                return _paDataSet;
            }
        }

        public PublicAccountListVM()
        {
            EventStatistics.ReportEvent(InteractionEvent.PublicAccount.PAlistfollowPublicAccount, null);
        }

        public ICommand ViewPaCardCommand
        {
            get
            {
                // Each read of the property builds a new command instance.
                return new DelegateCommand<PublicAccountBase>((account) =>
                {
                    var param = new PaCardNavigationParam();
                    param.Pid = account.Pid;
                    // The source value tells the card page that it was opened from the account
                    // list.
                    param.Source = PACardPageNavigateSource.PublicAccountList;
                    var frame = Window.Current.Content as Frame;
                    frame.Navigate(typeof(PublicAccountCard),param);
                });
            }
        }

        public void OnLoaded()
        {
            var paService = DataCenter.GetService<PublicAccountService>();
            _paDataSet = paService.DataSet;
            // Assigned through the property, not the field, so the change notification is raised.
            AccountsCollection = _paDataSet.PublicAccountCollection;
        }

        public void OnUnload()
        {

        }
    }
}
