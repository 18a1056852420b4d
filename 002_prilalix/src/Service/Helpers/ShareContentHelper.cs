/*
 * Holds static share state for the whole process: a flag and a file ID.
 */
namespace prilalix.Service.Helpers
{
    public static class ShareContentHelper
    {
        public static bool ShareContent = false;
        public static string FileID;
    }
}
