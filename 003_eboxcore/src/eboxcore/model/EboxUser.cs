namespace eboxcore.model
{
    /// <summary>
    /// 用户
    /// </summary>
    public class EboxUser
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string UserAccount { get; set; }
        public string UserPwd { get; set; }
    }
}
