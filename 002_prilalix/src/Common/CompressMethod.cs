/*
 * Lists the two compression methods, GZip at zero and Deflate at one; the enum is visible only
 * inside this assembly.
 */
namespace prilalix.Common
{
    internal enum CompressMethod
    {
        GZip,
        Deflate
    }
}
