namespace prilalix.Common.Utilities
{
    /// <summary>
    /// 位标志工具
    /// </summary>
    public static class BitUtil
    {
        /// <summary>
        /// True when every bit of flag is set in value.
        /// </summary>
        public static bool IsFlagExists(uint value, uint flag)
        {
            return (value & flag) == flag;
        }
    }
}
