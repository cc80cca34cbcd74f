using System;
using System.Collections.Generic;

namespace eboxcore.model
{
    /// <summary>
    /// 实验的监测模板
    /// </summary>
    public class MonitorTemplate
    {
        public string Id { get; set; }
        public List<MonitorGroup> Groups { get; set; }
    }

    /// <summary>
    /// 监测组
    /// </summary>
    public class MonitorGroup
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<MonitorItem> Items { get; set; }
    }

    /// <summary>
    /// 监测项
    /// </summary>
    [Serializable]
    public class MonitorItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int DataFormat { get; set; }
        public string Cmd { get; set; }
        public string Param { get; set; }
        public string Unit { get; set; }
    }

    /// <summary>
    /// 监测项的测量请求与结果
    /// </summary>
    [Serializable]
    public class MonitorMessage
    {
        public string ItemId { get; set; }
        public MonitorItem Item { get; set; }
        public string Cmd { get; set; }
        public string Param { get; set; }
        public string Unit { get; set; }
        public byte[] Data { get; set; }
        public int Code { get; set; }
        public string Correct { get; set; }
    }

    /// <summary>
    /// 上报的监测值
    /// </summary>
    public class MonitorItemval
    {
        public MonitorItemval(string id, int recordId, string itemId, string val, string correct, string remark, string param)
        {
            Id = id;
            RecordId = recordId;
            ItemId = itemId;
            Val = val;
            Correct = correct;
            Remark = remark;
            Param = param;
        }

        public string Id { get; set; }
        public int RecordId { get; set; }
        public string ItemId { get; set; }
        public string Val { get; set; }
        public string Correct { get; set; }
        public string Remark { get; set; }
        public string Param { get; set; }
    }
}
