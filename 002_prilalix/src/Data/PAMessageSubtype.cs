/*
 * Lists the public-account message subtype codes, from SingleButton at 10 to RichText at 9999.
 * NotSupported is zero and so is the default for an unset field.
 */
using Windows.Storage;
using Windows.Storage.Streams;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public enum PAMessageSubtype
    {
        NotSupported = 0,

        SingleButton = 10,

        MultiButtons = 12,

        SendCode = 18,

        SingleImageText = 101,

        MultiImageTexts = 102,

        SingleActivity = 1000,

        RichText = 9999,
    }
}
