// Stands in for the messaging engine's DocChangedNotification (the maker's native component, which
// can't be had). The data documents a watcher can follow (DocCenterProvider.AddDocWatcher).
namespace nbiz.provider
{
    public enum DocChangedNotification
    {
        DOC_NOTIFY_ADD_U_LIST = 1,
        DOC_NOTIFY_ADD_U_INFO = 2,
        DOC_NOTIFY_ADD_PHOTO = 3,
        DOC_NOTIFY_ADD_T_LIST = 4,
        DOC_NOTIFY_ADD_T_INFO = 5,
        DOC_NOTIFY_ADD_U_DIMEN = 6,
        DOC_NOTIFY_ADD_T_DIMEN = 7,
        DOC_NOTIFY_ADD_PUBLICACCOUNTS_LIST = 8,
        DOC_NOTIFY_ADD_PUBLIC_INFO = 9,
        DOC_NOTIFY_ADD_PUSH_INFO = 10,
        DOC_NOTIFY_ADD_VOIP_INFO = 11,
        DOC_NOTIFY_ADD_STARCOIN_INFO = 12,
    }
}
