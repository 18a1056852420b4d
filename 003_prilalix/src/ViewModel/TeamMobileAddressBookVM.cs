/*
 * Builds a team's shared mobile phone book and keeps the current user's own entry and sharing flag
 * in step with that user's per-team misc JSON. The constructor reads the members once, putting
 * other members into AddressBookCollection and the current user into AddressBookOfMine. Changing
 * OpenMyAddressBook, or editing the number through ModifyMyMobileNumber, rebuilds the JSON with
 * MakeUpdateMobileParam and sends it through TeamProvider.InvokeUpdateTeamMisc. The commands take
 * an AddressBookItem and either start a phone call or save the entry as a device contact.
 */
using Json;
using nbiz.provider;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Calls;
using Windows.Storage;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.ViewModel
{
    /// <summary>
    /// One phone book row. Name and Mobile notify only when the value really changes, and ID holds
    /// the member uid that is used to look up the avatar.
    /// </summary>
    public class AddressBookItem : NotificationObject
    {
        private string _name;
        private string _mobile;
        public string Name
        {
            get
            {
                return _name;
            } 
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(() => Name);
                }
            } 
        }
        public string Mobile 
        {
            get
            {
                return _mobile;
            }
            set
            {
                if (_mobile != value)
                {
                    _mobile = value;
                    RaisePropertyChanged(() => Mobile);
                }
            }
        }

        public string ID {get;set;}
    }

    public class TeamMobileAddressBookVM : NotificationObject
    {
        /// <summary>
        /// Holds other members only; the current user's entry is kept apart in AddressBookOfMine.
        /// </summary>
        public ObservableCollection<AddressBookItem> AddressBookCollection { get; private set; }
        //共享电话本中的我的号码
        public AddressBookItem AddressBookOfMine { get; private set; } 

        private string _tid;

        public TeamMobileAddressBookVM(string tid)
        {
            // _tid and the collection must be set before GetTeamMobileAddressBook runs, because it
            // reads the first and fills the second.
            _tid = tid;
            AddressBookCollection = new ObservableCollection<AddressBookItem>();
            GetTeamMobileAddressBook();
        }

        private bool _openMyAddressBook;
        public bool OpenMyAddressBook
        {
            get
            {
                return _openMyAddressBook;
            }
            set{
                
                // Only a real change both notifies and sends the updated misc JSON. The loading
                // code and ModifyMyMobileNumber write _openMyAddressBook directly, so they do not
                // set off this send.
                if (_openMyAddressBook != value)
                {
                    _openMyAddressBook = value;
                    RaisePropertyChanged(() => OpenMyAddressBook);
                    //保存到群资料中。
                    string str = MakeUpdateMobileParam(value);
                    TeamProvider.InvokeUpdateTeamMisc(_tid, str);

                }
            }
        }

        private readonly string MobilKey = "mobile";

        /// <summary>
        /// Members with a null or empty number are left out. The current user counts as sharing
        /// (the flag is true) only when a number is found for them here.
        /// </summary>
        private void GetTeamMobileAddressBook()
        {
            var uidList = new List<string>();
            TeamProvider.GetAllTeamUsers(_tid, uidList);
            foreach (string uid in uidList)
            {
                string mobile = TeamHelper.GetTeamMemberPhoneNumber(_tid, uid);

                if (!string.IsNullOrEmpty(mobile))
                {
                    var item = new AddressBookItem();
                    item.Mobile = mobile;

                    prilalix.Data.TeamMember tm = Data.TeamMember.Create(_tid, uid);
                    item.Name = tm.Name;
                    item.ID = uid;
                    // The user's own row is shown under the localized self name rather than the
                    // member name, and is not added to the list.
                    if (uid == PrilalixCoreProvider.GetUid())
                    {
                        item.Name = AppResources.Current["MySelf"];
                        AddressBookOfMine = item;
                        _openMyAddressBook = true;
                    }
                    else
                    {
                        AddressBookCollection.Add(item);
                    }
                }
            }

            // 如果自己的手机号放在对方的资料库中没有，则默认显示自己的手机号
            if (AddressBookOfMine == null)
            {
                AddressBookOfMine = new AddressBookItem();
                AddressBookOfMine.Name = AppResources.Current["MySelf"];
                prilalix.Service.UserService us = DataCenter.GetService<UserService>();
                AddressBookOfMine.Mobile = us.DataSet.Self.UserInfo.Mobile;
                // The field is written directly, so filling in the fallback does not send a team
                // update.
                _openMyAddressBook = false;
            }
        }

        /// <summary>
        /// Starts from the current user's existing misc JSON for this team, so other keys are kept,
        /// and then only adds or drops the mobile entry. For example, {"a":1} with isOpen true and
        /// Mobile "123" gives {"a":1,"mobile":"123"}; with isOpen false it gives {"a":1}. Null or
        /// empty JSON starts from an empty dictionary.
        /// </summary>
        private string MakeUpdateMobileParam(bool isOpen)
        {
            string uid = nbiz.provider.PrilalixCoreProvider.GetUid();

            var json = nbiz.provider.TeamProvider.GetTeamMiscJsonString(_tid, uid);
            IDictionary<string, object> dic;
            if (string.IsNullOrEmpty(json))
            {
                dic = new Dictionary<string, object>();
            }
            else
            {
                dic = JsonParser.FromJson(json);
            }

            
            if (isOpen)
            {
                dic[MobilKey] = AddressBookOfMine.Mobile;
            }
            else
            {
                if (dic.ContainsKey(MobilKey))
                {
                    dic.Remove(MobilKey);
                }
            }

            var ret = JsonParser.ToJson(dic);
            return ret;
        }

        /// <summary>
        /// Shows an editor pre-filled with the current number. Nothing changes unless the text is
        /// not blank, differs from the current number, and the left button was chosen.
        /// </summary>
        public void ModifyMyMobileNumber()
        {
            EditorMessageBox emb = new EditorMessageBox()
            {
                Caption = AppResources.Current["TeamMobileABMyPhoneNumber"],
                Text = AddressBookOfMine.Mobile
            };

            emb.OnMessageBoxDismissed += (s, e) =>
            {
                if (!string.IsNullOrWhiteSpace(e.Text) && e.Text != AddressBookOfMine.Mobile && e.Result == CustomMessageBoxResult.LeftButton)
                {
                    AddressBookOfMine.Mobile = e.Text;
                    //保存到群资料中。
                    string str = MakeUpdateMobileParam(true);
                    nbiz.provider.TeamProvider.InvokeUpdateTeamMisc(_tid, str);
                    _openMyAddressBook = true;
                    RaisePropertyChanged(() => OpenMyAddressBook);
                }
            };

            emb.Show();
            
        }

        public ICommand CallCommand
        {
            get
            {
                // A new command is made on every get; it passes the row's number and name to the
                // system call UI.
                return new DelegateCommand<AddressBookItem>((AddressBookItem p) =>
                {
                    PhoneCallManager.ShowPhoneCallUI(p.Mobile, p.Name);
                });
            }
        }

        public ICommand CopyCommand
        {
            get
            {
                return new DelegateCommand<AddressBookItem>((AddressBookItem p) =>
                {
                });
            }
        }

        public ICommand AddToPeopleHub
        {
            get
            {
                // The bundled default face is used unless a cached photo exists at the local path
                // computed from the resized photo URL.
                return new DelegateCommand<AddressBookItem>(async(AddressBookItem p) =>
                {
                    string avatarStr = UsersProvider.GetUserPhotoURL(p.ID);

                    string sharePicDir = Package.Current.InstalledLocation.Path;
                    string avatarFilePath = System.IO.Path.Combine(sharePicDir, @"Assets\Faces\default\male_big.png");

                    if (!string.IsNullOrEmpty(avatarStr))
                    {
                        try
                        {
                            string urlStrNot = avatarStr + Constant.kPhotoUrlResize;
                            string path = FileUtil.CalcPhotoFilePath(urlStrNot);
                            // This call throws when the file is missing; the empty catch then
                            // keeps the default avatar path.
                            await StorageFile.GetFileFromPathAsync(path);
                            avatarFilePath = path;
                        }
                        catch
                        { 
                        }
                    }


                    // The contact is saved with whichever avatar path was chosen, and the toast is
                    // shown after the save finishes.
                    await prilalix.Common.Utilities.ContactsManager.SaveContactAsync(p.Name, p.Mobile, avatarFilePath);

                    SlidePrompt.Toast(AppResources.Current["AddToPeopleHubSuccess"], 1000, null);

                });
            }
        }
    }
}
