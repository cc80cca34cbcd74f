namespace alrera.userui
{
    /// <summary>
    /// 用户模块模版
    /// </summary>
    public class ProUserTemplate
    {
        /// <summary>
        ///  模版Id
        /// </summary>
        public int? Id { get; set; }
        /// <summary>
        ///  模版名称
        /// </summary>
        public string TemplateName { get; set; }
        /// <summary>
        ///  模版文件key名称
        /// </summary>
        public string TemplateFile { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public long? CreateDate { get; set; }
    }
}
