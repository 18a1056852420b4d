using System.Globalization;

namespace prilalix.Data.Databases
{
    /// <summary>
    /// Builds SQL text the same way on every culture (numbers are written invariantly).
    /// </summary>
    public static class SqlPortable
    {
        public static string BuildString(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
