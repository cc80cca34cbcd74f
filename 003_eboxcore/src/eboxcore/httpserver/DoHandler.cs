namespace eboxcore.httpserver
{
    /// <summary>
    /// 超时执行委托
    /// </summary>
    public delegate void DoHandler();
}
