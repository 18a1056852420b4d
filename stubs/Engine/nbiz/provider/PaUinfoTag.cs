// Stands in for the messaging engine's PaUinfoTag (the maker's native component, which can't be had).
// The older names of a public account's record keys; each is the same key as its PaMetaFieldTag name.
namespace nbiz.provider
{
    public enum PaUinfoTag
    {
        DATA_PID = PaMetaFieldTagEditable.meta_field_pid,
        DATA_NAME = PaMetaFieldTagReadonly.meta_field_nick,
        DATA_YID = PaMetaFieldTagReadonly.meta_field_yid,
        DATA_ICON = PaMetaFieldTagReadonly.meta_field_icon,
        DATA_SIGNTURE = PaMetaFieldTagReadonly.meta_field_signature,
        DATA_AUTHOREITY_NAME = PaMetaFieldTagReadonly.meta_field_vname,
        DATA_AUTHORITY_ICON30 = PaMetaFieldTagReadonly.meta_field_vicon30,
        DATA_AUTHORITY_ICON70 = PaMetaFieldTagReadonly.meta_field_vicon60,
    }
}
