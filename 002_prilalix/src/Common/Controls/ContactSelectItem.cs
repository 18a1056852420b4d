/*
 * Adds an IsSelected flag to Stranger, set through SetProperty; ConvertFromStrange copies a
 * Stranger's fields onto an item and clears the flag.
 */
using Windows.UI.Popups;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage;
using prilalix.Data;

namespace prilalix.Common.Controls
{
    internal class ContactSelectItem : Stranger
    {
        public ContactSelectItem()
        {

        }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            // The name passed must match the property name "IsSelected".
            set { this.SetProperty(ref _isSelected, value, "IsSelected"); }
        }

        public void ConvertFromStrange(Stranger stranger)
        {
            this.Name = stranger.Name;
            this.NewMsgNotify = stranger.NewMsgNotify;
            this.PhoneNumber = stranger.PhoneNumber;
            this.Icon = stranger.Icon;
            this.UserState = stranger.UserState;
            this.Sid = stranger.Sid;
            // Cleared so a reused item does not keep an earlier selection.
            this.IsSelected = false;
        }
    }
}
