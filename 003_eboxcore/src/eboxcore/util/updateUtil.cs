using eboxcore.model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace eboxcore.util
{
    /// <summary>
    /// 客户端升级：下载升级清单（如update_c.xml），再下载清单列出的每个文件到程序目录，
    /// 成功后把新版本号写入config.ini的[Static]version
    /// </summary>
    public class updateUtil
    {
        /// <summary>
        /// 被升级的程序类型
        /// </summary>
        public enum updateType
        {
            WinForm
        }

        private string url;
        private string xml;
        private updateType type;
        private string version;

        /// <param name="url">下载地址前缀，文件名接在后面（如 ...?fileName=）</param>
        /// <param name="xml">升级清单文件名</param>
        /// <param name="type">程序类型</param>
        /// <param name="version">服务器上的新版本号</param>
        public updateUtil(string url, string xml, updateType type, string version)
        {
            this.url = url;
            this.xml = xml;
            this.type = type;
            this.version = version;
        }

        /// <summary>
        /// 开始升级。清单格式：&lt;update version=".."&gt;&lt;file name="相对路径" /&gt;...&lt;/update&gt;。
        /// 全部文件先下载到临时目录，都成功后才替换程序目录中的文件
        /// </summary>
        public bool updater_Stat()
        {
            string programDir = Environment.CurrentDirectory;
            string tempDir = Path.Combine(Path.GetTempPath(), "ebox-update-" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(tempDir);
                string listPath = Path.Combine(tempDir, xml);
                if (!HttpUtil.Download(url + Uri.EscapeDataString(xml), listPath))
                {
                    DM.PubMessage("下载升级清单失败！", MessageState.ERROR);
                    return false;
                }
                List<string> files = new List<string>();
                foreach (XElement file in XDocument.Load(listPath).Root.Elements("file"))
                {
                    string name = (string)file.Attribute("name");
                    if (string.IsNullOrEmpty(name) || Path.IsPathRooted(name) || name.Contains("..")) continue;
                    files.Add(name);
                }
                DM.PubMessage(string.Format("正在升级到{0}，共{1}个文件...", version, files.Count), MessageState.NORMAL);
                foreach (string name in files)
                {
                    string local = Path.Combine(tempDir, "files", name);
                    Directory.CreateDirectory(Path.GetDirectoryName(local));
                    if (!HttpUtil.Download(url + Uri.EscapeDataString(name), local))
                    {
                        DM.PubMessage("下载文件失败：" + name, MessageState.ERROR);
                        return false;
                    }
                }
                // A running assembly stays mapped when its file is deleted, so each file is
                // replaced by delete and move rather than overwritten in place.
                foreach (string name in files)
                {
                    string target = Path.Combine(programDir, name);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (File.Exists(target)) File.Delete(target);
                    File.Move(Path.Combine(tempDir, "files", name), target);
                }
                ConfigUtil.Save("Static", "version", version);
                DM.PubMessage(string.Format("客户端已升级到{0}，重启后生效。", version), MessageState.NORMAL);
                return true;
            }
            catch (Exception ex)
            {
                LogUtil.Error(ex, "客户端升级失败");
                DM.PubMessage("客户端升级失败！" + ex.Message, MessageState.ERROR);
                return false;
            }
            finally
            {
                try { Directory.Delete(tempDir, true); } catch (Exception) { }
            }
        }
    }
}
