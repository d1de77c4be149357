/*
 * Appends timestamped lines to one file per kind and day under Config.RootPath/Log; both public
 * methods funnel into Add, which does nothing while enableflag is false.
 */
using System;
using System.IO;
using ManagerCenter.Base;

namespace ManagerCenter.IO
{
    /// <summary>
    /// 日志文件: Config.RootPath/Log/{类别}_{日期}.log, 每行带时间
    /// </summary>
    public class LogWrite
    {
        /// <summary>是否写日志</summary>
        public static bool enableflag = true;

        /// <summary>
        /// Serializes directory creation and appends across this process's threads, so lines from
        /// concurrent callers do not interleave.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>升级(通讯)日志</summary>
        public static void Add_log_upgrade(string text)
        {
            Add("upgrade", text);
        }

        /// <summary>通用日志</summary>
        public static void Add_log_common(string text)
        {
            Add("common", text);
        }

        private static void Add(string kind, string text)
        {
            if (!enableflag)
            {
                return;
            }
            // Read once so the file name and the line's stamp agree even across midnight; kind
            // common writes to common_yyyyMMdd.log with a millisecond stamp.
            DateTime now = DateTime.Now;
            string dir = Path.Combine(Config.RootPath, "Log");
            lock (locker)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, string.Format("{0}_{1:yyyyMMdd}.log", kind, now)),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", now, text, Environment.NewLine));
            }
        }
    }
}
