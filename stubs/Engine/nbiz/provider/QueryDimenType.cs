// Stands in for the messaging engine's QueryDimenType (the maker's native component, which can't be
// had). What a scanned QR code turned out to be (QueryDimenPram.type_, a byte).
namespace nbiz.provider
{
    public static class QueryDimenType
    {
        public const byte UrlWithoutMatch = 0;
        public const byte User = 1;
        public const byte Team = 2;
        public const byte PublicAccount = 3;
        public const byte YxWebUrl = 4;
    }
}
