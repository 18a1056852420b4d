using System;

namespace prilalix.Data
{
    /// <summary>
    /// used to mark message type that whether it contains menu ,and what kind of menu
    /// </summary>
    [Flags]
    public enum PAMenuVisibilityFlag
    {
        /// <summary>
        /// message contains single button menu
        /// </summary>
        SingleButton = 2,

        /// <summary>
        /// message contains multi buttons menu
        /// </summary>
        MultiButtons = 4,

        /// <summary>
        /// message contains send code menu
        /// </summary>
        SendCode = 8,

        /// <summary>
        /// message contains single image text message
        /// </summary>
        SingleImageText = 16,

        /// <summary>
        /// message contains multi image texts message
        /// </summary>
        MultiImageTexts = 32,

        /// <summary>
        /// message contains single activity message
        /// </summary>
        SingleActivity = 64,

        /// <summary>
        /// Containe RichText Message
        /// </summary>
        RichText = 128,

        /// <summary>
        /// Combined flag: 16 | 64 = 80. It marks menus whose items can be forwarded.
        /// </summary>
        ForwardedMenuitem = SingleImageText | SingleActivity,
    }

    /// <summary>
    /// normal msg type and lottery msg type
    /// </summary>
    public enum PAActivityMsgType
    {
        Normal = 0,
        /// <summary>
        /// 2000 is the lottery code; other codes are not named here.
        /// </summary>
        Lottery = 2000,
    }
}
