namespace prilalix.Http
{
    /// <summary>
    /// Result of one download: Success reports the outcome, the ID fields echo which resource and
    /// parent it concerned, and Response holds the local path the file was saved to.
    /// </summary>
    public class yxHttpDownloadResponse
    {
        /// <summary>
        /// 获取/设置 是否成功
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 获取/设置 相关事件编号
        /// </summary>
        public string ParentID { get; set; }
        /// <summary>
        /// 获取/设置 资源编号
        /// </summary>
        public string ResourceID { get; set; }
        /// <summary>
        /// 获取/设置 下载来源类型
        /// </summary>
        public yxHttpResourceParentType ParentType { get; set; }
        /// <summary>
        /// 获取/设置 下载文件的本地路径
        /// </summary>
        public string Response { get; set; }
    }
}
