namespace prilalix.Data
{
    /// <summary>
    /// Explicit values match the AuthTypeTagValue numbers of public accounts.
    /// </summary>
    public enum PAAuthType
    {
        //易信官方认证
        PrilalixAuthentication = 1001,

        //微博官方认证
        WeiboAuthentication = 1002,
    }

    public enum EmojiKBType
    {
        None,
        EmojiSticker,
        EmojiOnly,
        StickerOnly,
    }

    /// <summary>
    /// Sticker pack download state; None is 0 so an unset value reads as None.
    /// </summary>
    public enum StickerStatus
    {
        None = 0,

        Undownload,

        Checking,

        Downloading,

        Pause,

        Possession,

        Suspend,

        // Names the sticker pages use: an installed pack, and one not (or no longer) installed.
        Normal = Possession,

        Locked = Undownload,
    }

    public enum StickerDataType
    {
        Emoji,

        Sticker,

        Backspace,
    }

    public enum StickerSoundType
    {
        aac,

        unkown,
    }
}
