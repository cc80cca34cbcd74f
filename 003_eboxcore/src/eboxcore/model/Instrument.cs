namespace eboxcore.model
{
    /// <summary>
    /// 找到的仪器：DS/DG/DM/DP_名称_厂家_地址_描述
    /// </summary>
    public class Instrument
    {
        public Instrument(string type, string name, string vender, string address, string desc)
        {
            Type = type;
            Name = name;
            Vender = vender;
            Address = address;
            Desc = desc;
        }

        public string Name { get; set; }
        public string Type { get; set; }
        public string Vender { get; set; }
        public string Address { get; set; }
        public string Desc { get; set; }
    }
}
