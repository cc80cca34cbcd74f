using alrera.userui;
using eboxcore.model;
using eboxcore.util;
using log4net.Config;
using System;
using System.IO;
using System.Windows.Forms;

namespace alrera
{
    static class Program
    {
        /// <summary>
        /// 程序入口：工作目录为程序目录，设置数据路径、登录状态、用户与E-Box，然后打开主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (!Setup()) return;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// 工作目录下的日志配置、数据路径、登录状态、用户与E-Box；用户不存在时提示并返回false
        /// </summary>
        internal static bool Setup()
        {
            XmlConfigurator.Configure(new FileInfo("log4net.config"));
            MessageViewForm.Listen();
            DM.InstrumentConfigPath = Folder("instrument");
            DM.LibaryPath = Folder("libary");
            DM.TheoryPath = Folder("theory");
            DM.TempPath = Folder("temp");
            DM.UserPath = Folder("user");

            DM.LoginState = (LoginState)Enum.Parse(typeof(LoginState), ConfigUtil.GetValue("Login", "state"));
            if (DM.LoginState == LoginState.ONLINE)
            {
                DM.User = new EboxUser { Id = ConfigUtil.GetValue("Login", "userId"), UserAccount = ConfigUtil.GetValue("Login", "account"), UserName = ConfigUtil.GetValue("Login", "userName") };
            }
            else
            {
                DM.User = DBUtil.Instance().GetUser(ConfigUtil.GetValue("Login", "account"));
            }
            // The box this client works with: the local one, or the one chosen on the server
            DM.Ebox = new EboxInfo { Id = ConfigUtil.GetValue("Login", "eboxId") };
            if (DM.User == null)
            {
                MessageBox.Show("用户不存在！", "提示信息");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 程序目录下的文件夹，以分隔符结尾
        /// </summary>
        private static string Folder(string name)
        {
            string path = Path.Combine(Environment.CurrentDirectory, name) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
