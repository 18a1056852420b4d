using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace prilalix.Common.Utilities
{
    /// <summary>
    /// 系统版本
    /// </summary>
    public static class OSVersion
    {
        /// <summary>
        /// The Windows version the web view reports in its user agent ("Windows Phone 8.1" gives
        /// "8.1"), or the empty string when the user agent names none.
        /// </summary>
        public static async Task<string> GetWindowsVersionAsync()
        {
            string userAgent = await UserAgentHelper.GetDefaultUserAgent();
            Match match = Regex.Match(userAgent ?? string.Empty, @"Windows (?:Phone|NT) (\d+(?:\.\d+)*)");
            return match.Success ? match.Groups[1].Value : string.Empty;
        }
    }
}
