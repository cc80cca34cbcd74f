using System;
using System.Diagnostics;

namespace eboxcore.util
{
    /// <summary>
    /// 进程查找与结束；用系统的默认程序打开网址或文档
    /// </summary>
    public class ProcessUtil
    {
        public static bool SearchProcess(string name)
        {
            return Process.GetProcessesByName(name).Length > 0;
        }

        public static void KillProcess(string name)
        {
            foreach (Process process in Process.GetProcessesByName(name))
                process.Kill();
        }

        /// <summary>
        /// Windows 上由 shell 打开；Mono 的 shell 打开到不了 Linux 的 xdg-open，所以直接启动它
        /// </summary>
        public static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false });
            else
                Process.Start(target);
        }
    }
}
