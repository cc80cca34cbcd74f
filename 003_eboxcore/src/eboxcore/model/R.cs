namespace eboxcore.model
{
    /// <summary>
    /// 服务器返回结果
    /// </summary>
    public class R
    {
        public int Code { get; set; }
        public string Msg { get; set; }
        public object Data { get; set; }

        public static R Ok()
        {
            return new R { Code = 200, Msg = "成功" };
        }

        public static R Error()
        {
            return new R { Code = 500, Msg = "失败" };
        }

        public R SetMsg(string msg)
        {
            Msg = msg;
            return this;
        }
    }
}
