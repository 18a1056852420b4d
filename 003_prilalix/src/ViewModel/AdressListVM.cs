/*
 * Publishes the loaded user data set for binding. Construction takes the UserService from
 * DataCenter, has it load users, and then hands its DataSet to the UsersDataSet property, which
 * raises a change notification.
 */
using nbiz.provider;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Contacts;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Common;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.ViewModel
{
    public class AdressListVM : NotificationObject
    {
        public AdressListVM()
        {
            UserService service = DataCenter.GetService<UserService>();
            // Users are loaded before DataSet is read, so the property receives the service's set
            // after loading has been requested.
            service.LoadUsers();
            UsersDataSet = service.DataSet;
        }

        private UsersDataSet user_data_set_;
        public UsersDataSet UsersDataSet
        {
            get
            {
                return user_data_set_;
            }
            set
            {
                user_data_set_ = value;
                // Notifies on every assignment, even when the same set is assigned again.
                RaisePropertyChanged(() => UsersDataSet);
            }
        }
        public void OnLoaded(object sender, RoutedEventArgs e)
        {

        }

        public void OnUnload(object sender, RoutedEventArgs e)
        {
        }
    }
}
