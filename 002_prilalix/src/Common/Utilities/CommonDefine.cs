namespace prilalix.Common.Utilities
{
    /// <summary>
    /// Limits shared by the input pages.
    /// </summary>
    public static class CommonDefine
    {
        /// <summary>
        /// Longest user name or alias, in characters; the same 20 the other name input boxes use as
        /// their MaxLength.
        /// </summary>
        public const int UserName_MaxLength = 20;
    }
}
