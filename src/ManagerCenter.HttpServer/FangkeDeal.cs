/*
 * Serves files from the Fangke folder beside the program. GetOperate takes the URL text after the
 * first "Fangke" and answers writeFailure when the resolved path is missing or outside that
 * folder; otherwise it returns the bytes with a content type chosen by extension. PostOperate logs
 * the body, then serves the same file.
 */
using System;
using System.IO;
using ManagerCenter.IO;

namespace ManagerCenter.HttpServer
{
    /// <summary>
    /// 访客(Fangke)文件: /Fangke/{相对路径} 返回程序目录下 Fangke 中的文件
    /// </summary>
    public class FangkeDeal
    {
        private HttpProcessor p;

        public FangkeDeal(HttpProcessor p)
        {
            this.p = p;
        }

        public void GetOperate()
        {
            // The trailing separator keeps the prefix test from accepting a sibling folder such as
            // FangkeOld.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fangke")) + Path.DirectorySeparatorChar;
            int start = p.http_url.IndexOf("Fangke", StringComparison.OrdinalIgnoreCase) + "Fangke".Length;
            string relative = Uri.UnescapeDataString(p.http_url.Substring(start).TrimStart('/'));
            // GetFullPath resolves ".." first, so "/Fangke/../x" leaves the folder and fails the
            // check, while "/Fangke/img/a.png" reads img/a.png and sends it as image/png.
            string path = Path.GetFullPath(Path.Combine(root, relative));
            if (!path.StartsWith(root, StringComparison.OrdinalIgnoreCase) || !File.Exists(path))
            {
                p.writeFailure();
                return;
            }
            p.srv.ReturnStreamMethod(p, File.ReadAllBytes(path), ContentType(path));
        }

        public void PostOperate(string content)
        {
            LogWrite.Add_log_upgrade("Fangke content:" + content);
            GetOperate();
        }

        private static string ContentType(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".png":
                    return "image/png";
                case ".html":
                    return "text/html";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
