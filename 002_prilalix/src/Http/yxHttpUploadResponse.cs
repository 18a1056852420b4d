namespace prilalix.Http
{
    /// <summary>
    /// Result of one upload: Success reports the outcome, the ID fields echo which resource and
    /// parent it concerned, and Response keeps the server's raw reply text.
    /// </summary>
    public class yxHttpUploadResponse{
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
        /// 获取/设置 上传目标类型
        /// </summary>
        public yxHttpResourceParentType ParentType { get; set; }
        /// <summary>
        /// 获取/设置 返回内容
        /// </summary>
        public string Response { get; set; }
    }
}
