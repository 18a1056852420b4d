// Stands in for Windows.Phone.PersonalInformation.StoredContact of the Windows Phone 8.1 host (not
// in the Windows 10 SDK projection): one contact of the app's ContactStore, its names, its picture
// and its property set (KnownContactProperties keys). SaveAsync puts it into its store.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Windows.Phone.PersonalInformation
{
    public sealed class StoredContact
    {
        private readonly ContactStore store_;
        private readonly IDictionary<string, object> properties_ = new Dictionary<string, object>();

        public StoredContact(ContactStore store)
        {
            store_ = store;
        }

        public string Id { get; internal set; }

        public string GivenName { get; set; }

        public string DisplayName { get; set; }

        public byte[] DisplayPicture { get; private set; }

        public Task<IDictionary<string, object>> GetPropertiesAsync()
        {
            return Task.FromResult(properties_);
        }

        public async Task SetDisplayPictureAsync(IInputStream stream)
        {
            using (var picture = new MemoryStream())
            {
                await stream.AsStreamForRead().CopyToAsync(picture);
                DisplayPicture = picture.ToArray();
            }
        }

        public Task SaveAsync()
        {
            store_.Save(this);
            return Task.CompletedTask;
        }
    }
}
