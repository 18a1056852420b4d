/*
 * Lists the frame disposal methods in the same 0 to 3 order as the GIF standard's disposal codes.
 */
namespace prilalix.Common.Gif
{
    public enum DisposalMethod
    {
        Unspecified,
        NotDispose,
        RestoreToBackground,
        RestoreToPrevious
    }
}
