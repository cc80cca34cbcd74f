using System.Collections.Generic;

namespace eboxcore.model
{
    /// <summary>
    /// 实训模块
    /// </summary>
    public class CmptModule
    {
        public int Id { get; set; }
        public int ModuleType { get; set; }
        public string ModuleName { get; set; }
        public string TheoryImg { get; set; }
        public string IconImg { get; set; }
        public string CreateDate { get; set; }
    }

    /// <summary>
    /// 元件
    /// </summary>
    public class CmptItem
    {
        public int Id { get; set; }
        public int ItemType { get; set; }
        public string ItemName { get; set; }
        public string TheoryImg { get; set; }
        public string IconImg { get; set; }
        public string ItemFoot { get; set; }
        public string ItemFile { get; set; }
    }

    /// <summary>
    /// 模块上的元件
    /// </summary>
    public class CmptMt
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public int ModuleId { get; set; }
        public string DisplayName { get; set; }
        public string Proval { get; set; }
        public string Unit { get; set; }
        public string Foots { get; set; }
        public int OpenVcc { get; set; }
        public int OpenVee { get; set; }
        public int OpenGnd { get; set; }
        public CmptItem Item { get; set; }
        /// <summary>
        /// The module this component was found on (set by the accordion).
        /// </summary>
        public CmptInfo Info { get; set; }
    }

    /// <summary>
    /// 模块硬件编号
    /// </summary>
    public class CmptMid
    {
        public int Id { get; set; }
        public int ModuleId { get; set; }
        public int OrgId { get; set; }
        public string HardwareId { get; set; }
    }

    /// <summary>
    /// 模块详情
    /// </summary>
    public class CmptInfo
    {
        public CmptMid Mid { get; set; }
        public CmptModule Module { get; set; }
        public List<CmptMt> Mts { get; set; }
        /// <summary>
        /// 1-based position of the module on the box (the scan record's last byte).
        /// </summary>
        public int Pos { get; set; }
    }
}
