using System;

namespace ManagerCenter.Base
{
    /// <summary>
    /// 程序公共配置
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 程序根目录, 日志写在它下面; 未设置时为程序所在目录
        /// </summary>
        public static string RootPath = AppDomain.CurrentDomain.BaseDirectory;
    }
}
