#pragma warning disable 1591

namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void VectorAdd_300_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeedMedia> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeedMedia>)instance;
            global::prilalix.Data.SnsFeedMedia typedItem = (global::prilalix.Data.SnsFeedMedia)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_301_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeedMedia> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeedMedia>)instance;
            global::prilalix.Data.SnsFeedMedia typedItem = (global::prilalix.Data.SnsFeedMedia)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_305_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = (global::System.Object)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_306_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = (global::System.Object)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_352_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.PublicAccountMenuData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.PublicAccountMenuData>)instance;
            global::prilalix.Data.PublicAccountMenuData typedItem = (global::prilalix.Data.PublicAccountMenuData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_363_PublicAccountCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.PublicAccountBase> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.PublicAccountBase>)instance;
            global::prilalix.Data.PublicAccountBase typedItem = (global::prilalix.Data.PublicAccountBase)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_364_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.PublicAccountBase> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.PublicAccountBase>)instance;
            global::prilalix.Data.PublicAccountBase typedItem = (global::prilalix.Data.PublicAccountBase)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_365_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.PublicAccountBase> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.PublicAccountBase>)instance;
            global::prilalix.Data.PublicAccountBase typedItem = (global::prilalix.Data.PublicAccountBase)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_384_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::System.Object>> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::System.Object>>)instance;
            global::prilalix.Common.AlphaKeyGroup<global::System.Object> typedItem = (global::prilalix.Common.AlphaKeyGroup<global::System.Object>)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_385_AlphaKeyGroup(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = (global::System.Object)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_386_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = (global::System.Object)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_407_SessionMsgDataCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SessionMsgData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SessionMsgData>)instance;
            global::prilalix.Data.SessionMsgData typedItem = (global::prilalix.Data.SessionMsgData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_408_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SessionMsgData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SessionMsgData>)instance;
            global::prilalix.Data.SessionMsgData typedItem = (global::prilalix.Data.SessionMsgData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_409_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SessionMsgData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SessionMsgData>)instance;
            global::prilalix.Data.SessionMsgData typedItem = (global::prilalix.Data.SessionMsgData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_487_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.TrustedDeviceInfo> collection = (global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.TrustedDeviceInfo>)instance;
            global::prilalix.ViewModel.TrustedDeviceInfo typedItem = (global::prilalix.ViewModel.TrustedDeviceInfo)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_488_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.TrustedDeviceInfo> collection = (global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.TrustedDeviceInfo>)instance;
            global::prilalix.ViewModel.TrustedDeviceInfo typedItem = (global::prilalix.ViewModel.TrustedDeviceInfo)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_516_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.SettingListItem> collection = (global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.SettingListItem>)instance;
            global::prilalix.ViewModel.SettingListItem typedItem = (global::prilalix.ViewModel.SettingListItem)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_522_SNSBlacklist(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Friend> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Friend>)instance;
            global::prilalix.Data.Friend typedItem = (global::prilalix.Data.Friend)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_523_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Friend> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Friend>)instance;
            global::prilalix.Data.Friend typedItem = (global::prilalix.Data.Friend)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_524_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Friend> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Friend>)instance;
            global::prilalix.Data.Friend typedItem = (global::prilalix.Data.Friend)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_527_SNSBlockedlist(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Friend> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Friend>)instance;
            global::prilalix.Data.Friend typedItem = (global::prilalix.Data.Friend)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_532_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect>> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect>>)instance;
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect> typedItem = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect>)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_533_AlphaKeyGroup(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect>)instance;
            global::prilalix.Data.FriendSelect typedItem = (global::prilalix.Data.FriendSelect)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_534_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect>)instance;
            global::prilalix.Data.FriendSelect typedItem = (global::prilalix.Data.FriendSelect)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_536_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect>)instance;
            global::prilalix.Data.FriendSelect typedItem = (global::prilalix.Data.FriendSelect)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_537_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect>)instance;
            global::prilalix.Data.FriendSelect typedItem = (global::prilalix.Data.FriendSelect)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_540_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>>)instance;
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger> typedItem = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_541_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>>)instance;
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger> typedItem = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_549_TeamInAddressBook(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Team> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Team>)instance;
            global::prilalix.Data.Team typedItem = (global::prilalix.Data.Team)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_550_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Team> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Team>)instance;
            global::prilalix.Data.Team typedItem = (global::prilalix.Data.Team)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_551_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Team> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Team>)instance;
            global::prilalix.Data.Team typedItem = (global::prilalix.Data.Team)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_554_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.String> collection = (global::System.Collections.Generic.ICollection<global::System.String>)instance;
            global::System.String typedItem = (global::System.String)item;
            collection.Add(typedItem);
        }
    }
}

#pragma warning restore 1591
