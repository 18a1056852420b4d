namespace prilalix.Http
{
    /// <summary>
    /// Identifies a resource by its own ID and the parent it belongs to; ParentType tells which
    /// kind of target that parent ID refers to.
    /// </summary>
    public class yxHttpResourceInfo
    {
        /// <summary>
        /// 获取/设置 相关资源父编号
        /// </summary>
        public string ParentID { get; set; }
        /// <summary>
        /// 获取/设置 资源ID
        /// </summary>
        public string ResourceID { get; set; }
        /// <summary>
        /// 获取/设置 上传目标类型
        /// </summary>
        public yxHttpResourceParentType ParentType { get; set; }        
    }
}
