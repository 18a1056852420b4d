// Stands in for the messaging engine's PaMetaFieldTagReadonly (the maker's native component, which can't be had).
// The keys of a public account's record that the account sets (its "public_account_info" item), and the follower's config bits.
namespace nbiz.provider
{
    public enum PaMetaFieldTagReadonly
    {
        meta_field_nick = 10,
        meta_field_yid = 11,
        meta_field_icon = 12,
        meta_field_signature = 13,
        meta_field_auth_type = 14,
        meta_field_tagbits = 15,
        meta_field_vname = 16,
        meta_field_vicon20 = 17,
        meta_field_vicon30 = 18,
        meta_field_vicon60 = 19,
        meta_field_authority_desc = 20,
        meta_field_menu = 21,
        meta_field_localtion = 22,
        meta_field_friendfocus = 23,
        meta_field_blockfocus = 24,
        meta_field_papower = 25,
        meta_field_configBits = 26,
    }
}
