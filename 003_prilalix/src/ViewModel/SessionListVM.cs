/*
 * Exposes the session service's SessionDataSet for binding and provides two commands on session
 * items. Tapping a public-account session navigates the root frame, and deleting a session hands
 * it to SessionHelper on the main view's dispatcher. The data set is read once in the constructor,
 * and the load and unload handlers do nothing.
 */
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
namespace prilalix.ViewModel
{
    using System.Runtime.CompilerServices;
    using System.Windows.Input;
    using prilalix.Data;
    using System;
    using prilalix.Service;
    using prilalix.Service.Helpers;
    using prilalix.View;
    using Common;
    using nbiz.provider;
    using prilalix.Common.Utilities;
    using Common.Controls;

    public class SessionListVM : NotificationObject
    {      
        private SessionDataSet session_data_set;
        public SessionListVM()
        {
            SessionService ss = DataCenter.GetService<SessionService>();
            SessionDataSet = ss.DataSet;
        }       
        public SessionDataSet SessionDataSet
        {
            get { return session_data_set; }
            set
            {
                session_data_set = value;
                RaisePropertyChanged(() => SessionDataSet);
            }
        }
        public ICommand PASessionItemTappedCommand
        {
            get
            {
                return new DelegateCommand<Session>(session =>
                {
                    // Null sessions and sessions whose Object is not a PublicAccountBase are
                    // ignored.
                    if (session == null) return;
                    if (session.Object is PublicAccountBase)
                    {
                        var pa = session.Object as PublicAccountBase;
                        Type page = null;
                        object param = null;
                        
                        // A disabled account opens its card, tagged as coming from the session
                        // list, rather than a chat; any other status opens the session page with
                        // the account's Pid as "id".
                        if (pa.DetailInfo.PAccountStatus == nbiz.provider.PaStatus.PaDisabled)
                        {
                            page = typeof(PublicAccountCard);
                            param = new PaCardNavigationParam { Pid = pa.Pid,
                                Source = PACardPageNavigateSource.SessionList };                           
                        }
                        else
                        {
                            page = typeof(SessionPage);
                            param = new ParameterDictionary { { "id", pa.Pid}, {"stype" ,SessionType.PaSession } };                            
                        }
                        if (page != null)
                        {
                            // Navigates whatever frame is the window's content, so
                            // Window.Current.Content must be a Frame here.
                            var frame = Window.Current.Content as Frame;
                            frame.Navigate(page, param);
                        }
                    }

                });
            }
        }
        public ICommand DeleteSessionCommand
        {
            get
            {
                return new DelegateCommand<Session>(p =>
                {
                 // The removal is queued on the main view's dispatcher and not awaited, so the
                 // command returns before the session is removed.
                 CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, delegate{   
                        SessionHelper.RemoveSession(p, true, true);
                    });
                });
            }
        }

        public void Onloaded(object sender, RoutedEventArgs e)
        {
            
        }

        public void OnUnload(object sender, RoutedEventArgs e)
        {
         
        }

    }
}
