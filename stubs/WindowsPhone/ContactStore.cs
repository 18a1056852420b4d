// Stands in for Windows.Phone.PersonalInformation.ContactStore of the Windows Phone 8.1 host (not
// in the Windows 10 SDK projection; Windows.ApplicationModel.Contacts.ContactStore is another
// thing): the app's own store of contacts that the phone's people hub shows. Here the store lives
// in memory for the run: one per app, opened with the access modes of its first opening.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Windows.Phone.PersonalInformation
{
    public sealed class ContactStore
    {
        private static readonly object gate_ = new object();
        private static ContactStore current_;

        private readonly List<StoredContact> contacts_ = new List<StoredContact>();
        private int lastId_;

        private ContactStore(ContactStoreSystemAccessMode access, ContactStoreApplicationAccessMode sharing)
        {
            SystemAccessMode = access;
            ApplicationAccessMode = sharing;
        }

        public ContactStoreSystemAccessMode SystemAccessMode { get; private set; }

        public ContactStoreApplicationAccessMode ApplicationAccessMode { get; private set; }

        public static Task<ContactStore> CreateOrOpenAsync()
        {
            return CreateOrOpenAsync(ContactStoreSystemAccessMode.ReadOnly, ContactStoreApplicationAccessMode.LimitedReadOnly);
        }

        public static Task<ContactStore> CreateOrOpenAsync(ContactStoreSystemAccessMode access, ContactStoreApplicationAccessMode sharing)
        {
            lock (gate_)
            {
                if (current_ == null)
                {
                    current_ = new ContactStore(access, sharing);
                }
                return Task.FromResult(current_);
            }
        }

        internal void Save(StoredContact contact)
        {
            lock (gate_)
            {
                if (string.IsNullOrEmpty(contact.Id))
                {
                    lastId_++;
                    contact.Id = lastId_.ToString();
                    contacts_.Add(contact);
                }
            }
        }
    }
}
