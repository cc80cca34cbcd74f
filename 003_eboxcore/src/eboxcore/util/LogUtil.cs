using log4net;
using System;

namespace eboxcore.util
{
    /// <summary>
    /// 日志（log4net）
    /// </summary>
    public class LogUtil
    {
        private static ILog Logger(object src)
        {
            if (src == null) return LogManager.GetLogger("eboxcore");
            if (src is string name) return LogManager.GetLogger(name);
            return LogManager.GetLogger(src is Type type ? type : src.GetType());
        }

        public static void Error(object src, string msg)
        {
            Logger(src).Error(msg);
        }

        public static void Error(Exception ex, string msg)
        {
            Logger(ex != null ? ex.TargetSite?.DeclaringType : null).Error(msg, ex);
        }

        public static void Debug(object src, string msg)
        {
            Logger(src).Debug(msg);
        }

        public static void Info(object src, string msg)
        {
            Logger(src).Info(msg);
        }

        public static bool IsDebug()
        {
            return LogManager.GetLogger("eboxcore").IsDebugEnabled;
        }
    }
}
