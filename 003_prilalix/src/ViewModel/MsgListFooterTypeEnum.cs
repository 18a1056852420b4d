/*
 * Declares message list footer types; Default is the zero value.
 */
namespace prilalix.ViewModel
{
    public enum MsgListFooterTypeEnum
    {
        Default,
        Typing,
        SmsTip
    }
}
