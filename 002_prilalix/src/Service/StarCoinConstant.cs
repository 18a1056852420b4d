/*
 * Holds the string keys for star coin request and response fields and for the callback info.
 * Keeping them as constants means each key is written once and shared by every reader and writer.
 */
namespace prilalix.Service
{
    public static class StarCoinConstant
    {
        //StarCoinIDRequest request key define
        public const string kStarCoinIDKey = "id";

        //StarCoinCheckIDRequest request key define
        public const string kStarCoinCheckIDKey = "chkid";

        public const string kStarCoinCheckCodeKey = "chkcode";

        //StarCoinIDResponse response key define
        public const string kStarCoinReponseIDKey = "id";

        /// <summary>
        /// This holds the same text "code" as kStarCoinReponseBizCodeKey, just as kStarCoinIDKey
        /// and kStarCoinReponseIDKey both hold "id". Each pair differs only in where it is used,
        /// not in its value.
        /// </summary>
        public const string kStarCoinReponseCodeKey = "code";

        public const string kStarCoinReponseTypeKey = "type";

        public const string kStarCoinReponseNameKey = "name";

        public const string kStarCoinReponseSTimeKey = "stime";

        public const string kStarCoinReponseETimeKey = "etime";

        /// <summary>
        /// Unlike the other keys, this one is camel-case; it must keep that exact casing.
        /// </summary>
        public const string kStarCoinReponseExpiryInfoKey = "expiryInfo";

        //call back info key define
        public const string kStarCoinReponseBizKey = "biz";

        public const string kStarCoinReponseBizCodeKey = "code";

        public const string kStarCoinReponseBizChargeKey = "charge";
        /// <summary>
        /// This is also camel-case, like kStarCoinReponseExpiryInfoKey, and its casing must be kept
        /// as written.
        /// </summary>
        public const string kStarCoinReponseRecordIdKey = "recordId";
    }
}
