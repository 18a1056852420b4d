// Stands in for the messaging engine's PaMetaFieldTagEditable (the maker's native component, which can't be had).
// The keys of a public account's record that change with the follower (its "public_account_list" item); the follow status is key 0.
namespace nbiz.provider
{
    public enum PaMetaFieldTagEditable
    {
        meta_field_focust = 0,
        meta_field_uid = 1,
        meta_field_pid = 2,
        meta_field_doctime = 3,
        meta_field_cancel_focus_flag = 4,
        meta_field_authinfo = 5,
    }
}
