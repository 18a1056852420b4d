/*
 * Reads phone contacts and writes contacts into the app's own contact store. Two overloads query
 * the system contact store, optionally filtered by search text. SaveContactAsync stores one named
 * contact with a phone number and an optional picture. For the hotline,
 * SavePrilalixCallPhoneContactsAsync calls ReadPrilalixCallPhoneNumAsync to parse a packaged XML
 * file. It then passes the result to SavePrilalixCallerNumbersAsync, which writes one or more
 * contacts. A local setting marks success, so later calls skip the work.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Contacts;
using Windows.Data.Xml.Dom;
using Windows.Phone.PersonalInformation;
using ContactStore = Windows.Phone.PersonalInformation.ContactStore;
using Windows.Storage;
using prilalix.Service.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace prilalix.Common.Utilities
{
    public class ContactsManager
    {

        /// <summary>
        /// Returns every contact visible in the system store that RequestStoreAsync opens.
        /// </summary>
        public async static Task<IReadOnlyList<Contact>> LoadPhoneContactsAsync()
        {
            // Ask for access to the contact store.
            var store = await ContactManager.RequestStoreAsync();

            // Get a list of contacts - this will prompt the user
            // for permission to access contact data.
            var contacts = await store.FindContactsAsync();

            return contacts;
        }

        /// <summary>
        /// Same as the parameterless overload, but only contacts matching searchText are returned.
        /// </summary>
        public async static Task<IReadOnlyList<Contact>> LoadPhoneContactsAsync(string searchText)
        {
            // Ask for access to the contact store.
            var store = await ContactManager.RequestStoreAsync();

            // Get a list of contacts - this will prompt the user
            // for permission to access contact data.
            var contacts = await store.FindContactsAsync(searchText);

            return contacts;
        }

        public async static Task SaveContactAsync(string name, string phoneNum,string fullIconpath = null)
        {
            // The alias makes this the phone-specific store owned by the app, not the one opened
            // by ContactManager above. The system may read and write it, while other apps get
            // read-only access.
            var store = await ContactStore.CreateOrOpenAsync(ContactStoreSystemAccessMode.ReadWrite,
                    ContactStoreApplicationAccessMode.ReadOnly);
            // Create a new stored contact object in the store.
            var storedContact = new StoredContact(store);

            // Give the user's name to the contact.
            storedContact.GivenName = name;
            storedContact.DisplayName = name;

            // The same number goes into both the mobile and the plain telephone property, so it
            // shows under both kinds.
            var fullContactProperties = await storedContact.GetPropertiesAsync();
            fullContactProperties.Add(KnownContactProperties.MobileTelephone, phoneNum);
            fullContactProperties.Add(KnownContactProperties.Telephone, phoneNum);
            // A null, empty or whitespace path leaves the contact without a picture. Any other
            // path must name a readable file, or GetFileFromPathAsync throws before the contact is
            // saved.
            if (!string.IsNullOrWhiteSpace(fullIconpath))
            {
                var file = await StorageFile.GetFileFromPathAsync(fullIconpath);
                // Get a stream referencing the image from storage.
                using (var imageStream = await file.OpenReadAsync())
                {
                    // Set the content of the contact DisplayPicture property
                    // from the stream.
                    await storedContact.SetDisplayPictureAsync(imageStream);
                }
            }
            // Save the contact to the contact store.
            await storedContact.SaveAsync();
        }

        /// <summary>
        /// A contact holds at most one value per property, so the numbers are spread across seven
        /// telephone properties. A new contact is started for each further group of up to seven.
        /// </summary>
        public async static Task SavePrilalixCallerNumbersAsync(PrilalixCallerInfo info)
        {
            var store = await ContactStore.CreateOrOpenAsync(Windows.Phone.PersonalInformation.ContactStoreSystemAccessMode.ReadWrite,
             ContactStoreApplicationAccessMode.ReadOnly);

            List<string> numList = new List<string>();
            numList.Add(KnownContactProperties.MobileTelephone);
            numList.Add(KnownContactProperties.Telephone);
            numList.Add(KnownContactProperties.AlternateMobileTelephone);
            numList.Add(KnownContactProperties.AlternateTelephone);
            numList.Add(KnownContactProperties.AlternateWorkTelephone);
            numList.Add(KnownContactProperties.CompanyTelephone);
            numList.Add(KnownContactProperties.WorkTelephone);
            // index is the first number not yet stored, and saveCount is the end of the current
            // chunk, clamped to the list size. For example, with 10 numbers the first pass stores
            // 0-6, and the second clamps saveCount from 14 to 10 and stores 7-9 in the first three
            // slots. An empty list saves no contact.
            int index = 0;
            int saveCount = 0;
            while (index < info.PhoneNumberList.Count && saveCount < info.PhoneNumberList.Count)
            {
                saveCount += numList.Count;
                if (saveCount > info.PhoneNumberList.Count)
                {
                    saveCount = info.PhoneNumberList.Count;
                }
                // Each chunk becomes its own contact, and all of them share the display name, the
                // packaged logo and the notes.
                var storedContact = new StoredContact(store);
                storedContact.DisplayName = info.DisplayName;
                var file = await StorageFile.GetFileFromApplicationUriAsync(new Uri("ms-appx:///Assets/Logo/300x300.png"));
                // Get a stream referencing the image from storage.
                using (var imageStream = await file.OpenReadAsync())
                {
                    // Set the content of the contact DisplayPicture property
                    // from the stream.
                    await storedContact.SetDisplayPictureAsync(imageStream);
                }
                var fullContactProperties = await storedContact.GetPropertiesAsync();
                for (var i = 0; i < saveCount - index; i++)
                {
                    fullContactProperties.Add(numList[i], info.PhoneNumberList[index + i]);
                }
                fullContactProperties.Add(KnownContactProperties.Notes, info.Description);

                // Advancing index to the clamped end also makes the while condition fail once
                // every number has been stored.
                index = saveCount;
                // Save the contact to the contact store.
                await storedContact.SaveAsync();
            }
        }

        /// <summary>
        /// Reads the group's DisplayName attribute, its Notes element and every List/Contact
        /// element's text, keeping the numbers in document order. If the group, the attribute or
        /// Notes is missing, the code throws a NullReferenceException.
        /// </summary>
        public async static Task<PrilalixCallerInfo> ReadPrilalixCallPhoneNumAsync()
        {
            var file = await StorageFile.GetFileFromApplicationUriAsync(new Uri("ms-appx:///prilalix.Core/Common/Utilities/System/PrilalixCallCantacts.xml"));
            string xml = await FileIO.ReadTextAsync(file);
            var document = new XmlDocument();
            document.LoadXml(xml);
            var groupNode = document.SelectSingleNode("PrilalixCallContacts/Group");
            var displayNameNode = groupNode.SelectSingleNode("@DisplayName");
            XmlNodeList numberNodes = groupNode.SelectNodes("List/Contact");
            var notesNode = groupNode.SelectSingleNode("Notes");

            PrilalixCallerInfo info = new PrilalixCallerInfo();
            info.DisplayName = displayNameNode.InnerText;
            info.Description = notesNode.InnerText;
            info.PhoneNumberList = new List<string>();
            foreach (IXmlNode node in numberNodes)
            {
                info.PhoneNumberList.Add(node.InnerText);
            };

            return info;
        }

        /// <summary>
        /// Runs at most once successfully per install, because the flag is only written after both
        /// reading and saving finish.
        /// </summary>
        public async static Task SavePrilalixCallPhoneContactsAsync()
        {
            var settingY = "PrilalixCallPhoneKey";
            var settings = Windows.Storage.ApplicationData.Current.LocalSettings;
            if (!settings.Values.ContainsKey(settingY))
            {
                try
                {
                    //从文件中获取客服热线数据
                    PrilalixCallerInfo info = await ReadPrilalixCallPhoneNumAsync();
                    await ContactsManager.SavePrilalixCallerNumbersAsync(info);
                    // If an exception occurs, the flag stays unset, so the next call retries. A
                    // partial failure can therefore store some chunk contacts twice.
                    settings.Values[settingY] = true;
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so callers never see a failure here.
                    LogHelper.LogErr("SavePrilalixCallPhoneContactsAsync Error:{0}", ex.ToString());
                }
            }
        }


    }
}
