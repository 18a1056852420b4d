/*
 * Lists the HTTP content encodings. kNone is declared last, so the zero default is kGZip.
 */
using Windows.Web.Http.Headers;

namespace prilalix.Http
{
    public enum ContentEncodingType
    {
        kGZip,

        kDeflate,

        kNone,
    }
}
