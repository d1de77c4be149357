/*
 * Serves files under the application's base directory. GET and POST both map the URL to a path and
 * refuse, with a 404, any path that resolves outside that directory. The file is read through
 * FileHelp.ReadFileMethod, and the result is sent as JSON in a 200 response written directly to
 * the processor's ns.
 */
using ManagerCenter.IO;
using Newtonsoft.Json;
using System.IO;
using System.Text;
using HttpCommon;
using System;

namespace ManagerCenter.HttpServer
{
    public class MyHttpServerFile : HttpServer
    {
        public MyHttpServerFile(int port)
            : base(port)
        {

        }
        public override void handleGETRequest(HttpProcessor p)
        {
            // A URL with no non-empty segments, such as "/" or "//", gets a 404.
            string[] ss = p.http_url.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (ss.Length != 0)
            {
                GetFileMethod(p, string.Empty);
            }


            else
            {
                p.writeFailure();
            }
        }

       
        public override void handlePOSTRequest(HttpProcessor p, MemoryStream memo)
        { 
            LogWrite.Add_log_upgrade(string.Format("POST request: {0}", p.http_url));
            string[] ss = p.http_url.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (ss.Length != 0)
            {
                string data;
                // The body is read as text (UTF-8 by StreamReader's default), and disposing the
                // reader also disposes memo.
                using (StreamReader reader = new StreamReader(memo))
                {
                    data = reader.ReadToEnd();                 
                }
                LogWrite.Add_log_upgrade(string.Format("content:{0}", data));
                    
                GetFileMethod(p, data);
            }


            else
            {
                p.writeFailure();
            }
        }

        static void GetFileMethod(HttpProcessor p, string data)
        {
            string baseDir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
            // The trailing separator stops a sibling directory from passing the prefix test. Base
            // "C:\app" would accept "C:\app2\x", but "C:\app\" does not.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            // The URL is appended to the base and normalised. With base C:\app\, "/../secret.txt"
            // resolves to C:\secret.txt and is refused below; the prefix comparison ignores case.
            string fullPath = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + p.http_url);
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                p.writeFailure();
                return;
            }
            var obj = HttpCommon.FileHelp.ReadFileMethod(fullPath);
            var czObj = JsonConvert.SerializeObject(obj);
            // This call resolves to the static two-parameter overload below, the only one a static
            // method can reach.
            ReturnStreamMethod(p, czObj);
        }
        static bool ReturnStreamMethod(HttpProcessor p, string s)
        {
            var encoding = Encoding.UTF8;
            string shead = "HTTP/1.1 200 OK\r\n";
            byte[] buffHead = encoding.GetBytes(shead);//准备报文头
            var buffTemp = encoding.GetBytes(s);
            // Content-Length counts the UTF-8 bytes of the JSON, not its characters.
            string theader = string.Format("Content-Type:text/html;charset=utf-8\r\nContent-Length:{0}\r\n", buffTemp.Length);
            byte[] buffTempHead = encoding.GetBytes(theader);

            p.ns.Write(buffHead, 0, buffHead.Length);//写入报文头
            p.ns.Write(buffTempHead, 0, buffTempHead.Length);
            p.ns.Write(new byte[] { 13, 10 }, 0, 2);
            p.ns.Write(buffTemp, 0, buffTemp.Length);//写入报文体
            return true;
        }

        /// <summary>
        /// These overloads are declared virtual without override, so they hide the base class's
        /// public ReturnStreamMethod. Callers holding an HttpServer reference still reach the base
        /// versions.
        /// </summary>
        protected virtual bool ReturnStreamMethod(HttpProcessor p, string s, string filetype = "text/html")
        {
            byte[] bTemp = Encoding.UTF8.GetBytes(s);
            return this.ReturnStreamMethod(p, bTemp, filetype);
        }
        protected virtual bool ReturnStreamMethod(HttpProcessor p, byte[] s, string filetype = "text/html")
        {
            var encoding = Encoding.UTF8;
            string shead = "HTTP/1.1 200 OK\r\n";
            byte[] buffHead = encoding.GetBytes(shead);
            string theader = string.Format("Content-Type:{0};charset=utf-8\r\nContent-Length:{1}\r\n", filetype, s.Length);
            byte[] buffTempHead = encoding.GetBytes(theader);

            p.ns.Write(buffHead, 0, buffHead.Length);//写入报文头
            p.ns.Write(buffTempHead, 0, buffTempHead.Length);
            p.ns.Write(new byte[] { 13, 10 }, 0, 2);
            p.ns.Write(s, 0, s.Length);//写入报文体
            return true;
        }
    }
}
