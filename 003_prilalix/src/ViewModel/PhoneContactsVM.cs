/*
 * Backs a page for one phone-book contact, identified by phone number. It looks up the contact,
 * opens the system SMS composer with an invite text, and navigates to a session page for free SMS
 * or free calls with that number.
 */
using System;
using prilalix.Data;
using prilalix.Common.Controls;
using Windows.UI.Xaml.Controls;
using System.Dynamic;
using Windows.UI.Popups;
using System.Windows.Input;
using prilalix.Common;
using prilalix.Service;
using prilalix.View;
using prilalix.Common.Utilities;
using prilalix.Resources;
using Windows.ApplicationModel.Chat;
using nbiz.provider;

namespace prilalix.ViewModel
{
    public class PhoneContactsVM        
    {
        private string _phoneNumber;

        public Stranger Contact { get; private set; }

        public PhoneContactsVM(string phoneNumber)
        {
            _phoneNumber = phoneNumber;
            UserService service = DataCenter.GetService<UserService>();
            UsersDataSet dataset = service.DataSet;
            if (dataset.PhoneBookCollection != null)
            {
                // Contact stays null when the phone book has not been loaded; otherwise it holds
                // whatever FindByMobile returns for the number.
                Contact = dataset.PhoneBookCollection.FindByMobile(_phoneNumber);
            }
           

        }
       
        public ICommand InviteFriendCommand
        {
            get
            {
                // A new command object is built on each get. The recipient comes from the command
                // parameter, not from _phoneNumber.
                return new DelegateCommand<string>(async (number) =>
                {
                    SessionService sessionServce = DataCenter.GetService<SessionService>();

                    // Uses the invite text from session data when it has non-whitespace content,
                    // and otherwise the localized resource.
                    string isc = string.IsNullOrWhiteSpace(sessionServce.DataSet.InviteSmsContent) ? 
                        AppResources.Current["FrienInviteSmsContent"] : 
                        sessionServce.DataSet.InviteSmsContent;
                
                    string body = isc;
                
                    ChatMessage chatMsg = new ChatMessage();
                    chatMsg.Body = body;
                    chatMsg.Recipients.Add(number);
                    try
                    {
                        // Opens the system compose UI with the text filled in. Failures are shown
                        // in a message box instead of escaping the async lambda.
                        await ChatMessageManager.ShowComposeSmsMessageAsync(chatMsg);
                    }
                    catch (Exception e)
                    {
                        YxMessageBox.ShowConfirmBox(e.Message);    
                    }
                });
            }
        }
        private void NavigateToSession(SessionType type)
        {
            ParameterDictionary parameters = new ParameterDictionary();
            // The phone number serves as both the number and the session id; stype selects an SMS
            // or a phone session.
            parameters["phonenumber"] = _phoneNumber;
            parameters["id"] = _phoneNumber;
            parameters["stype"] = type;
            NavigationUtil.Navigate(typeof(SessionPage), parameters);

        }

        public void SendFreeSMSToFriend()
        {

            NavigateToSession(SessionType.SessionCtcSms);
        }
        public void SendFreePhoneCalling()
        {
            NavigateToSession(SessionType.SessionCtcPhone);
        }
    }
}
