using System.Collections.Generic;
using System.Net;
using System.Text;

namespace eboxcore.util
{
    /// <summary>
    /// HTTP 请求（网站服务）
    /// </summary>
    public class HttpUtil
    {
        /// <summary>
        /// 表单POST，返回响应文本
        /// </summary>
        public static string Post(string url, Dictionary<string, string> form)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                var values = new System.Collections.Specialized.NameValueCollection();
                foreach (var pair in form) values[pair.Key] = pair.Value;
                return Encoding.UTF8.GetString(client.UploadValues(url, "POST", values));
            }
        }

        /// <summary>
        /// 上传文件，返回响应文本
        /// </summary>
        public static string UploadFile(string url, string path)
        {
            using (WebClient client = new WebClient())
            {
                return Encoding.UTF8.GetString(client.UploadFile(url, "POST", path));
            }
        }

        /// <summary>
        /// 下载文件到path，失败返回false
        /// </summary>
        public static bool Download(string url, string path)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, path);
                }
                return true;
            }
            catch (WebException ex)
            {
                LogUtil.Error("HttpUtil", ex.Message);
                return false;
            }
        }
    }
}
