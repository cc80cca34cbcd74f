namespace eboxcore.model
{
    /// <summary>
    /// 实验项目及其实验记录
    /// </summary>
    public class ProjectInfo
    {
        public string Id { get; set; }
        public string ProCode { get; set; }
        public string ProName { get; set; }
        public string ProType { get; set; }
        public string CreateBy { get; set; }
        public string CreateDate { get; set; }
        public string TheoryImg { get; set; }
        public string ProTemplate { get; set; }
        public string GuideBook { get; set; }
        public string RecordId { get; set; }
        public string DefName { get; set; }
        public string Content { get; set; }
        public int Completed { get; set; }
        public MonitorTemplate MonitorTemplate { get; set; }
    }
}
