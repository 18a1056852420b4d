using prilalix.ViewModel.Commands;
using prilalix.Resources;
using System.Windows;
using prilalix.Core.dispatch;
using nmbiz.MessageHandlers;
using nbiz;
using Windows.Devices.Geolocation;
using ncore;
using prilalix.BaseTools;
using Windows.Storage;
using nbiz.misc;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Each member selects one output when passed as a converter parameter; the values run 0 to 6
    /// in this order.
    /// </summary>
    public enum UserInfoConverterParam
    {
        DisplayName,
        NickNamePanelVisibility,
        AddFriendVisibility,
        FriendCircleVisibility,
        RemoveFromBlacklistVisibility,
        UserTypeChanged,
        GenderIconVisibility
    }
}
