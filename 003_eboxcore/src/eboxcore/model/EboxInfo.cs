namespace eboxcore.model
{
    /// <summary>
    /// 当前使用的E-Box
    /// </summary>
    public class EboxInfo
    {
        public string Id { get; set; }
    }
}
