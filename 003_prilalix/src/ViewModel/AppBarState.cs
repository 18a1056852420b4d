/*
 * Lists app bar states; kDefault is zero and kSessionListInit is one.
 */
namespace prilalix.ViewModel
{
    public enum AppBarState
    {
        kDefault, kSessionListInit,
        kSessionListSelectionEnabled,
        kAddressList,
        kVoip,
        kNone,
        kInvisible
    }
}
