/*
 * Holds one entry of a selectable list: display text plus a selected flag. Each setter raises a
 * change notification only when the value actually differs, so bound item templates refresh on
 * real changes only.
 */
using System.Linq.Expressions;
using prilalix.Common;

namespace prilalix.ViewModel
{
    public class GenderItem : NotificationObject
    {
        private string _description;
        private bool _selected;
        public string Description
        {
            get
            {
                return this._description;
            }

            set
            {
                if (this._description != value)
                {
                    this._description = value;
                    // The lambda form passes the property name without a string literal, so
                    // renaming the property keeps the notification correct.
                    this.RaisePropertyChanged(()=>Description);
                }
            }
        }

        public bool Selected
        {
            get
            {
                return this._selected;
            }

            set
            {
                if (this._selected != value)
                {
                    this._selected = value;

                    this.RaisePropertyChanged(() => Selected);
                }
            }
        }
    }
}
