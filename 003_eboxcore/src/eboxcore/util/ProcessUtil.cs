using System.Diagnostics;

namespace eboxcore.util
{
    /// <summary>
    /// 进程查找与结束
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
    }
}
