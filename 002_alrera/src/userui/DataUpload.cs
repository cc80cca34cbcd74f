/*
 * Turns a monitor group's messages into item-value records, one per message in list order, and
 * writes image payloads to JPEG files in a temporary folder. The constructor stores its inputs and
 * calls Init once. Init fills MonitorItemvals and Files at that point, so changing MonitorMessages
 * later does not rebuild them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using eboxcore.model;
using System.Drawing;
using System.Drawing.Imaging;
using eboxcore.util;

namespace alrera.userui
{
    /// <summary>
    ///  上报数据转换
    /// </summary>
    class DataUpload
    {
        public DataUpload(MonitorGroup group, List<MonitorMessage> monitorMessages)
        {
            this.Group = group;
            this.MonitorMessages = monitorMessages;
            Init();
        }

        private void Init()
        {
            List<string> files = new List<string>();

            List<MonitorItemval> monitorItemvals = new List<MonitorItemval>();
            MonitorItemval monitorItemval = null;

            foreach (MonitorMessage monitorMessage in this.MonitorMessages)
            {
                // The record id comes from DM.Project.RecordId, converted to int, and is shared by
                // every value.
                monitorItemval = new MonitorItemval(null, Convert.ToInt32(DM.Project.RecordId), monitorMessage.ItemId, GetItemVal(monitorMessage.Item.DataFormat, monitorMessage.Data, ref files), monitorMessage.Correct, null, monitorMessage.Param);
                monitorItemvals.Add(monitorItemval);
            }
            this.MonitorItemvals = monitorItemvals;
            this.Files = files;
        }

        /// <summary>
        /// 获取监测项值
        /// </summary>
        /// <param name="format">数据格式</param>
        /// <param name="data">数据</param>
        /// <param name="files">文件</param>
        /// <returns></returns>
        private string GetItemVal(int format, byte[] data, ref List<string> files)
        {
            // Null or empty data gives an empty value, and no file is written.
            if (data == null || data.Length == 0)
                return "";
            if (format == DataFormat.Digit || format == DataFormat.Str || format == DataFormat.Formula)
            {
                // Text-like formats are decoded as UTF-8, so the bytes 0x31 0x32 give "12".
                return Encoding.UTF8.GetString(data);
            }
            else if (format == DataFormat.Image)
            {
                Image img = ImageUtil.BytesToImage(data);
                // The "N" format gives 32 hex digits with no hyphens. The path is built by plain
                // concatenation, so DM.TempPath must end with a separator.
                string imageName =Guid.NewGuid().ToString("N") + ".jpg";
                img.Save(DM.TempPath + imageName, ImageFormat.Jpeg);
                files.Add(DM.TempPath + imageName);
                // Only the file name is returned as the value; the full path goes into Files.
                return imageName;
            }
            // Any unknown format code gives an empty value.
            return "";
        }

        /// <summary>
        ///  检测组对象
        /// </summary>
        public MonitorGroup Group
        {
            get;
            set;
        }

        /// <summary>
        ///  检测信息列表
        /// </summary>
        public List<MonitorMessage> MonitorMessages
        {
            get;
            set;
        }

        /// <summary>
        ///  监测项值列表
        /// </summary>
        public List<MonitorItemval> MonitorItemvals
        {
            get; private set;
        }

        /// <summary>
        ///  文件路径列表
        /// </summary>
        public List<string> Files
        {
            get;set;
        }
    }
}
