namespace ManagerCenter.IO
{
    /// <summary>
    /// 日志入口: ExLog 由宿主程序指定, Log_Com 写通用日志
    /// </summary>
    public class Log
    {
        public delegate void LogDelegate(string s);

        /// <summary>异常日志回调, 未指定时为 null</summary>
        public static LogDelegate ExLog;

        public static void Log_Com(string text)
        {
            LogWrite.Add_log_common(text);
        }
    }
}
