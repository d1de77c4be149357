/*
 * Starts the Windows Forms UI with Form1, after letting a non-empty VIID_HttpBase environment
 * variable replace Config.VIID_HttpBase for the whole run.
 */
using System;
using System.Windows.Forms;

namespace ManagerCenter.VIID
{
    static class Program
    {
        /// <summary>
        /// 程序入口; 环境变量 VIID_HttpBase 设置时替换平台地址
        /// </summary>
        [STAThread]
        static void Main()
        {
            string httpBase = Environment.GetEnvironmentVariable("VIID_HttpBase");
            // An empty variable counts as unset, so the configured platform address stays.
            if (!string.IsNullOrEmpty(httpBase))
            {
                Config.VIID_HttpBase = httpBase;
            }
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
