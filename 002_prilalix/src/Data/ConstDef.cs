/*
 * Holds the share content kinds, the SDK share subtypes and the public-account response codes. The
 * first two use the same 21 to 25 numbering.
 */
namespace prilalix.Data
{
    /// <summary>
    /// Members are declared out of numeric order. Each value equals the SDK subtype of the same
    /// kind, e.g. Url 22 and kSDKShareTypeURL 22, so a cast between the two keeps the kind.
    /// </summary>
    public enum ShareContentType
    {
        PlainText = 24,

        Url = 22,

        Pciture = 23,

        Music = 21,

        Vedio = 25,

        // A call record shared as its picture.
        VoiceCallRecord = Pciture,
    }

    /// <summary>
    /// There is no member at 26. The set jumps from Video 25 to PAAudio 27.
    /// </summary>
    public enum SDKShareSubType
    {
        kSDKShareTypeMusic = 21,

        kSDKShareTypeURL = 22,

        kSDKShareTypeImage = 23,

        kSDKShareTypePlainText = 24,

        kSDKShareTypeVideo = 25,

        kSDKShareTypePAAudio = 27,

        kSDKShareTypePACard = 28,

        kSDKShareTypeExtend = 29
    }

    /// <summary>
    /// Values follow HTTP status numbering, e.g. 200 for success and 404 for not found. No member
    /// is zero.
    /// </summary>
    public enum PublicAccountResponseCode
    {
        Success = 200,

        OperatorForbidden = 403,

        NotFound = 404,

        InvalidAccount = 413,

        AlreadySubscribed = 417,

        AccountsOverLimit = 419,

        DBOperatorFailed = 501,
    }
}
