/*
 * Declares seven members, DisplayName through GenderIconVisibility, valued zero through six.
 */
using prilalix.Resources;
using System.Windows;
using nbiz;
using Windows.Devices.Geolocation;
using Windows.Storage;

namespace prilalix.ViewModel
{
    public enum UserInfoConverterParam
    {
        /// <summary>
        /// DisplayName is 0, so an unassigned parameter selects it.
        /// </summary>
        DisplayName,
        NickNamePanelVisibility,
        AddFriendVisibility,
        FriendCircleVisibility,
        RemoveFromBlacklistVisibility,
        UserTypeChanged,
        GenderIconVisibility
    }
}
