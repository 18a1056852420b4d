using System.Collections.Generic;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// declare the routine of one prilalix contact selector
    /// </summary>
    internal interface IContactsSelector
    {
        void Show();

        event System.EventHandler<ContactSelectedEventArgs> ContactSelected;

        /// <summary>
        /// Friends listed here are left out of the selector; set it before calling Show so it
        /// applies to the shown list.
        /// </summary>
        List<string> ExcludedFriends { get; set; }
    }
}
