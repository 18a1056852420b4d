/*
 * Reads and writes values in a named container inside the app's local settings, creating the
 * container if it does not exist.
 */
using Windows.Storage;

namespace prilalix.Data
{
    public class UserIsolatedStorageSettings
    {
        Windows.Storage.ApplicationDataContainer _dataContainer;

        public UserIsolatedStorageSettings(string key)
        {
            _dataContainer = ApplicationData.Current.LocalSettings.CreateContainer(key, Windows.Storage.ApplicationDataCreateDisposition.Always);
        }

        public bool ExistKey(string key)
        {
            return _dataContainer.Values.ContainsKey(key);
        }

        public object GetValue(string key)
        {
            return _dataContainer.Values[key];
        }

        public void SetValue(string key, object value)
        {
            _dataContainer.Values[key] = value;
        }

        public bool IsSettingOpend(string key)
        {
            // Returns false when the key is absent; a stored value that is not a bool throws
            // InvalidCastException.
            return ExistKey(key) && (bool)GetValue(key);
        }

        public void Save()
        {
        }
    }
}
