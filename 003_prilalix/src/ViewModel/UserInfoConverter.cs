/*
 * A one-way XAML value converter that turns a bound Friend into display values. The converter
 * parameter names which value is wanted. The parameter's text is parsed into a selector, and a
 * switch sends the friend to a small helper that returns a name, a Visibility or a menu-type
 * string. The helpers ask UsersHelper about friendship, blacklist, phone book, SNS blocking and
 * self. ConvertBack throws, so bindings using this converter cannot write back.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using prilalix.Common;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.ViewModel
{
    public class UserInfoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var friend = value as Friend;

            //Gender - 1 stands for male, 2 stands for female
            UserInfoConverterParam type;
            // Parsing is case-sensitive. If it fails, type keeps the enum's default value and the
            // switch treats it like that member.
            Enum.TryParse(parameter.ToString(), false, out type);
            MenuItemType menuType;

            switch (type)
            {
                case UserInfoConverterParam.DisplayName:
                    return DisplayName(friend);

                case UserInfoConverterParam.NickNamePanelVisibility:
                    return NickNamePanelVisibility(friend);

                case UserInfoConverterParam.AddFriendVisibility:
                    return AddFriendVisibility(friend);

                case UserInfoConverterParam.FriendCircleVisibility:
                    return FriendCircleVisiblity(friend);

                case UserInfoConverterParam.RemoveFromBlacklistVisibility:
                    return RemoveFromBlacklistVisibility(friend);

                case UserInfoConverterParam.UserTypeChanged:
                    menuType = MenuItemType.Friend;
                    // Returns the MenuItemType name as a string, so the binding receives text such
                    // as the name of FriendInBlacklist, not the enum value. For friends, the
                    // blacklist is checked before the phone book. A blacklisted friend who is also
                    // in the phone book therefore gets FriendInBlacklist.
                    if (UsersHelper.IsFriend(friend))
                    {
                        if (UsersHelper.IsInBlackList(friend))
                        {
                            menuType = MenuItemType.FriendInBlacklist;
                        }
                        else if (UsersHelper.IsInPhoneBook(friend.Uid))
                        {
                            menuType = MenuItemType.FriendInPhoneBook;
                        }
                        else
                        {
                            menuType = MenuItemType.Friend;
                        }

                        return menuType.ToString();
                    }
                    else
                    {
                        // For non-friends, the blacklist is checked before self, so a blacklisted
                        // stranger never becomes Mine.
                        if (UsersHelper.IsInBlackList(friend))
                        {
                            menuType = MenuItemType.StrangerInBlacklist;
                        }
                        else if (UsersHelper.IsSelf(friend.Uid))
                        {
                            menuType = MenuItemType.Mine;
                        }
                        else
                        {
                            menuType = MenuItemType.Stranger;
                        }

                        return menuType.ToString();
                    }

                // 当性别状态是男性或者女性，性别提示信息可见
                case UserInfoConverterParam.GenderIconVisibility:
                    // Unlike the other cases, this one copes with a null friend or missing user
                    // info by collapsing the icon.
                    if (friend == null || friend.UserInfo == null) return Visibility.Collapsed;
                    if (friend.UserInfo.Gender == nbiz.provider.Gender.MALE || friend.UserInfo.Gender == nbiz.provider.Gender.FEMALE)
                        return Visibility.Visible;
                    return Visibility.Collapsed;

                // Parameters that parse to no handled member produce null.
                default:
                    return null;
            }
        }

        private string DisplayName(Friend friend)
        {
            return friend.Name;
        }

        private Visibility StarFlagVisibility(Friend friend)
        {
            return (UsersHelper.IsFriend(friend) ? Visibility.Visible : Visibility.Collapsed);
        }

        private Visibility NickNamePanelVisibility(Friend friend)
        {
            // The panel shows only when an alias exists and the nick is not empty. Example: alias
            // "A" with UserInfo null gives Visible, because the nick check needs UserInfo. Alias
            // "A" with UserInfo.Nick "" gives Collapsed.
            if (String.IsNullOrEmpty(friend.Alias))
            {
               return Visibility.Collapsed;
            }
            if (friend.UserInfo != null && String.IsNullOrEmpty(friend.UserInfo.Nick))
            {
                return Visibility.Collapsed;
            }

            return (Visibility.Visible);
        }

        private Visibility AddFriendVisibility(Friend friend)
        {
            // Self
            if (UsersHelper.IsSelf(friend.Uid))
            {
                return Visibility.Collapsed;
            }

            // The add-friend action is visible only for someone who is neither the user nor
            // already a friend.
            return (UsersHelper.IsFriend(friend) ? Visibility.Collapsed : Visibility.Visible);
        }

        private Visibility FriendCircleVisiblity(Friend friend)
        {
            // The friend circle is hidden if the user is in the blacklist or the SNS-blocked list;
            // either list alone is enough.
            return (UsersHelper.IsInBlackList(friend.Uid) || UsersHelper.IsInSNSBlockedList(friend.Uid)?
                    Visibility.Collapsed : Visibility.Visible);
        }

        private Visibility RemoveFromBlacklistVisibility(Friend friend)
        {
            return (UsersHelper.IsInBlackList(friend.Uid) ? Visibility.Visible : Visibility.Collapsed);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
