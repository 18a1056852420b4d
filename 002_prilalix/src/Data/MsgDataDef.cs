using prilalix.Common.Controls;

namespace prilalix.Data
{
    /// <summary>
    /// Values are fixed because positions are stored or compared by number.
    /// </summary>
    public enum MsgPos
    {
        kMsgPosLeft = 0,
        kMsgPosMid = 1,
        kMsgPosRight = 2,
        kMsgPosTip = 3,

        //im新增
        kMsgPosRemoteTip = 4,

        kMsgPosFileTransferTip = 5,

        // No position given; shown with the Normal template, as Right is.
        kMsgPosNone = -1,
    }

    public enum SendState
    {
        kMsgStateNone,

        kMsgStateSending,

        kMsgStateSendFailed,

        kMsgStateSendDraft,
    }
}
