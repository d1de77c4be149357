/*
 * Routes HTTP requests by their first URL segment. Fangke goes to FangkeDeal, api/detection serves
 * a page or stores multipart uploads, Download returns a file's bytes inside JSON, Up saves a file
 * sent in a JSON request, and anything else gets a test page. File names taken from requests pass
 * through CombineInside, which throws when the resolved path leaves its folder. Replies go out
 * either through p.writeSuccess and p.outputStream or as a raw status line, headers and body on
 * p.ns. Multipart bodies are split by hand, either by text lines or by scanning bytes for
 * newlines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using ManagerCenter.IO;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using HttpCommon;
using Newtonsoft.Json.Linq;

namespace ManagerCenter.HttpServer
{
    /// <summary>
    /// 用户自定义类
    /// </summary>
    public class MyHttpsServer : HttpsServer
    {
        public MyHttpsServer(string ip, int port)
            : base(ip, port)
        {
        }
        /// <summary>
        /// Segments come from splitting on '/' with empty entries dropped, so "/" gives none and
        /// falls through to the test page, while "/download/Files/1.ini" gives three. Fangke,
        /// Download and Up match case-insensitively; api/detection needs exactly two segments in
        /// exactly that case.
        /// </summary>
        public override void handleGETRequest(HttpProcessor p)
        {
            string[] urlarr = p.http_url.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            if (urlarr.Length != 0 && string.Compare(urlarr[0], "Fangke", true) == 0)
            {
                FangkeDeal deal = new FangkeDeal(p);
                deal.GetOperate();
            }
            else if (urlarr.Length == 2 && urlarr[0].Equals("api") && urlarr[1].Equals("detection"))
            {
                //访问人脸信息
                string filepath = System.AppDomain.CurrentDomain.BaseDirectory + "api/detection/index.html";
                // When the page file is missing, nothing at all is written for this request.
                if (File.Exists(filepath))
                {
                    string message = string.Empty;
                    using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                    {
                        using (StreamReader read = new StreamReader(fs))
                        {
                            message = read.ReadToEnd();
                            read.Close();
                        }
                    }
                    p.writeSuccess();
                    p.outputStream.WriteLine(message);
                }
            }
            else if (urlarr.Length != 0
                && string.Compare(urlarr[0], "Download", true) == 0)
            {
                // A path after Download, as in /Download/Files/1.ini, returns that file as JSON; a
                // bare /Download shows the download view page.
                if (urlarr.Length > 1)
                {
                    ReturnFileMethod_Json(p);
                }
                else
                {
                    View_DownloadMethod(p);
                }
            }
            else if (urlarr.Length != 0
                && string.Compare(urlarr[0], "Up", true) == 0)
            {
                View_UpMethod(p);
            }
            else
            {
                p.writeSuccess();
                p.outputStream.WriteLine("<html><head></head><body><h1>test server</h1>");
                p.outputStream.WriteLine("Current Time: " + DateTime.Now.ToString());
                // The requested URL is HTML-encoded so it appears as text in the page.
                p.outputStream.WriteLine("url : {0}", WebUtility.HtmlEncode(p.http_url));
                p.outputStream.WriteLine("<form method=post action=/form>");
                p.outputStream.WriteLine("<input type=text name=foo value=foovalue>");
                p.outputStream.WriteLine("<input type=submit name=bar value=barvalue>");
                p.outputStream.WriteLine("</form>");
                p.outputStream.WriteLine("<form action=/Download/Files/1.ini method=post>");
                p.outputStream.WriteLine("<input type=text name=DownloadPath />"); ;
                p.outputStream.WriteLine("<input type=submit name=Download id=Download value=Download />");
                p.outputStream.WriteLine("</form></body></html>");
            }
        }
        /// <summary>
        /// 浏览 下载
        /// </summary>
        /// <param name="p"></param>
        void View_DownloadMethod(HttpProcessor p)
        {
            View_Method(p, "Download", "Index");

        }
        static void View_UpMethod(HttpProcessor p)
        {
            View_Method(p, "Up", "Index");
        }
        /// <summary>
        /// Loads View/{control}/{viewname}.html from the program folder, so control "Up" and view
        /// "Index" read View/Up/Index.html, and writes it as UTF-8 text. The success headers go out
        /// before the file is opened.
        /// </summary>
        static void View_Method(HttpProcessor p, string control, string viewname)
        {
            p.writeSuccess();
            byte[] arr;
            string datastr;
            using (FileStream fs = new FileStream(System.AppDomain.CurrentDomain.BaseDirectory + string.Format("View/{0}/{1}.html", control, viewname), FileMode.Open, FileAccess.Read))
            {
                var all = (int)fs.Length;
                arr = new byte[all];
                fs.Read(arr, 0, all);
            }
            datastr = Encoding.UTF8.GetString(arr);
            p.outputStream.WriteLine(datastr);
        }
        /// <summary>
        /// Uses the same segment routing as handleGETRequest. Each branch reads memo itself, as
        /// text or, for api/detection, as raw multipart bytes.
        /// </summary>
        public override void handlePOSTRequest(HttpProcessor p, MemoryStream memo)
        {
            LogWrite.Add_log_upgrade(string.Format("POST request: {0}", p.http_url));

            string[] urlarr = p.http_url.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (urlarr.Length != 0 && string.Compare(urlarr[0], "Fangke", true) == 0)
            {
                //转为string
                string content;
                using (StreamReader sr = new StreamReader(memo))
                {
                    content = sr.ReadToEnd();
                }

                FangkeDeal deal = new FangkeDeal(p);
                deal.PostOperate(content);
            }
            else if (urlarr.Length == 2 && urlarr[0].Equals("api") && urlarr[1].Equals("detection"))
            {
                List<Mycontrol> mcarr = DealFileFormByteMethod(memo);
                foreach (var c in mcarr)
                {
                    if (c.arr != null)
                    {
                        // Each part that has bytes is saved under api/ as a timestamp plus its
                        // form field name, so a field named img becomes yyyyMMddHHmmss_img.
                        // CombineInside throws if the name climbs out of that folder.
                        using (FileStream fs = new FileStream(CombineInside(System.AppDomain.CurrentDomain.BaseDirectory + "api/",
                            DateTime.Now.ToString("yyyyMMddHHmmss_") + c.name), FileMode.Create))
                        {
                            fs.Write(c.arr, 0, c.arr.Length);
                        }
                    }
                }
                p.writeSuccess();
            }
            else if (urlarr.Length != 0 && string.Compare(urlarr[0], "Download", true) == 0)
            {
                //转为string
                string content;
                using (StreamReader sr = new StreamReader(memo))
                {
                    content = sr.ReadToEnd();
                }
                LogWrite.Add_log_upgrade(string.Format("content:{0}", content));

                string dpath = p.http_url.Replace(urlarr[0], "");


                JsonResponse jr = new JsonResponse();
                // The decoded request names a file under Files/. Its bytes go back as the result,
                // with the request Id echoed and Error left null.
                var request = new HttpCommon.FileDeal().FileJiema<JsonRequest<PictureDownParams>>(content);
                var arr = HttpCommon.FileHelp.ReadFileMethod(CombineInside(AppDomain.CurrentDomain.BaseDirectory + "Files/", request.Params.Name));
                jr.Id = request.Id;
                jr.Error = null;
                jr.Result = new PictureDownResult { Stream = arr };
                var j1 = JsonConvert.SerializeObject(jr);

                // With two arguments this call resolves to the static overload declared in this
                // class, not the virtual one from HttpsServer.
                ReturnStreamMethod(p, j1);
            }
            else if (urlarr.Length != 0 && string.Compare(urlarr[0], "Up", true) == 0)
            {
                //转为string
                string content;
                using (StreamReader sr = new StreamReader(memo))
                {
                    content = sr.ReadToEnd();
                }
                JsonResponse jr = new JsonResponse();
                var request = new HttpCommon.FileDeal().FileJiema<JsonRequest<PictureUpParams>>(content);
                byte[] tmp;
                // The stream tag may already hold bytes; otherwise its text form is stored as
                // UTF-8 bytes.
                if (request.Tags["stream"] is Byte[])
                {
                    tmp = request.Tags["stream"] as Byte[];
                }
                else
                {
                    tmp = Encoding.UTF8.GetBytes(request.Tags["stream"].ToString()); 
                }
                if (tmp == null) return;

                string path = CombineInside(AppDomain.CurrentDomain.BaseDirectory + "Files/", request.Params.Name);

                SaveFileMethod(p, path, tmp);
                jr.Id = request.Id;
                jr.Error = null;
                jr.Result = "success";
                var ss = new HttpCommon.FileDeal().FileBianma(jr);
                // The reply text from FileBianma goes out as the raw body, and the request content
                // is logged only after the reply is written.
                ReturnStateMethod(p, ss);

                LogWrite.Add_log_upgrade("content:" + content);

            }
            else
            {
                string postdata;
                using (StreamReader sr = new StreamReader(memo))
                {
                    postdata = sr.ReadToEnd();
                }
                var param = GetFormParams(postdata);

                p.writeSuccess();
                p.outputStream.WriteLine("<html><head></head><body><h1>test server</h1>");
                p.outputStream.WriteLine("<a href=/test>return</a><p>");
                p.outputStream.WriteLine("postbody: <pre>{0}</pre>", WebUtility.HtmlEncode(postdata));
                p.outputStream.WriteLine("</p>");

                p.outputStream.WriteLine("</body></html>");
                LogWrite.Add_log_upgrade(string.Format("content:{0}", postdata));
            }
        }
        /// <summary>
        /// Returns the AES-encrypted string only when iskey is true; otherwise the input comes back
        /// unchanged.
        /// </summary>
        private string encrypPreMethod(string s, string aesKey, bool iskey)
        {
            if (iskey)
            {
                return HttpCommon.AesClass.AesEncrypt(s, aesKey);
            }
            else
            {
                return s;
            }
        }



        /// <summary>
        /// Parses multipart data line by line. The first line is taken as the boundary, and header
        /// lines fill the current part. After the blank line, each body line is appended with \r\n
        /// restored until a boundary line closes the part. Closing reads one more character, drops
        /// the last \r\n and adds the part. Only parts that reach a body and a following boundary
        /// are returned, and their text lands in value, not arr.
        /// </summary>
        static List<Mycontrol> DealFileFormMethod(StreamReader sr)
        {
            string start = "";
            List<Mycontrol> arr = new List<Mycontrol>();
            Mycontrol m = new Mycontrol();
            int count = 0;
            while (!sr.EndOfStream)
            {
                string s = sr.ReadLine();
                count = s.Length + 1;
                if (start == "")
                {
                    start = s;
                }
                if (s.Contains(start))
                {
                    m = new Mycontrol { value = string.Empty };
                }
                else
                {
                    if (s.Contains("Content-Disposition:"))
                    {
                        var dic = GetDispositionParams(s.Substring("Content-Disposition:".Length));
                        if (dic.ContainsKey("name"))
                        {
                            // Disposition values keep their quotes, so Substring(1, Length - 2)
                            // turns the quoted value "img" into img.
                            m.name = dic["name"].Substring(1, dic["name"].Length - 2);
                        }
                        if (dic.ContainsKey("filename"))
                        {
                            m.filename = dic["filename"].Substring(1, dic["filename"].Length - 2);
                        }
                    }
                    else if (s.Contains("Content-Type:"))
                    {
                        m.ContentType = s.Substring("Content-Type:".Length).Trim();
                    }
                    else if (s == "")
                    {
                        while (!sr.EndOfStream)
                        {
                            s = sr.ReadLine();
                            count = s.Length + 1;
                            if (!s.Contains(start))
                            {
                                m.value = m.value + s + "\r\n";
                            }
                            else
                            {
                                sr.Read();
                                m.value = m.value.Substring(0, m.value.Length - 2);
                                arr.Add(m);
                                m = new Mycontrol { value = string.Empty };
                                break;
                            }
                        }
                    }
                }
            }
            return arr;
        }

        /// <summary>
        /// Parses multipart data at the byte level. count is the index of the byte just read,
        /// lastindex is the index of the previous '\n', and pstart is the '\n' that ends the blank
        /// line after a part's headers (0 while still in headers). Lines are cut from the copy
        /// scrarr, while the stream is read byte by byte only to find each '\n'. Each returned part
        /// has arr set to its body bytes, with name, filename and ContentType taken from its
        /// headers.
        /// </summary>
        public static List<Mycontrol> DealFileFormByteMethod(MemoryStream ms)
        {
            int all = (int)ms.Length;
            var scrarr = ms.ToArray();
            // Rewinds so the ReadByte scan starts at index 0, in step with count.
            ms.Seek(0, SeekOrigin.Begin);
            string start = "";
            List<Mycontrol> arr = new List<Mycontrol>();
            Mycontrol m = new Mycontrol();
            int lastindex = 0;
            int pstart = 0;
            int count = 0;
            while (count < all)
            {
                if (ms.ReadByte() == (int)'\n')
                {
                    if (start == "")
                    {
                        // The first line minus its \r\n is the boundary: for "--abc\r\n" the '\n'
                        // is at index 6, and bytes 0 to 4 give "--abc".
                        start = Encoding.Default.GetString(scrarr, 0, count - 1);
                        lastindex = count;
                        count++;
                        continue;
                    }
                    if (pstart != 0)
                    {
                        // A bare '\n' right after the previous one gives a line length of -1, and
                        // that line is skipped while inside a body.
                        if ((count - (lastindex + 1) - 1) < 0)
                        {
                            lastindex = count;
                            count++;
                            continue; 
                        }
                        string tmp = Encoding.Default.GetString(scrarr, lastindex + 1, (count - (lastindex + 1) - 1));
                        lastindex = count;
                        if (tmp.Contains(start))
                        {
                            // The body runs from pstart + 1 up to the \r\n before the boundary
                            // line. Example: blank-line '\n' at pstart = p, body "AB" at p+1 and
                            // p+2, \r\n at p+3 and p+4, boundary --abc at p+5 to p+9, and \r\n
                            // ending at count = p+11. The length is p+11 - 7 - p - 2 = 2.
                            // tmp.Length matches the byte count for a single-byte boundary.
                            m.arr = new byte[count - (tmp.Length + 2) - pstart - 2];
                            Array.Copy(scrarr, pstart + 1, m.arr, 0, m.arr.Length);
                            arr.Add(m);
                            m = new Mycontrol { value = string.Empty };
                            pstart = 0;
                            count++;
                            continue;
                        }
                    }
                    if (pstart == 0)
                    {
                        // This is the header line's text without its trailing \r, taken from after
                        // the previous '\n' up to this one.
                        string s = Encoding.Default.GetString(scrarr, lastindex + 1, count - lastindex - 1 - 1);
                        lastindex = count;
                        // A boundary line in header mode starts a fresh part, dropping any header
                        // fields gathered before it.
                        if (s.Contains(start))
                        {
                            if (pstart == 0)
                            {
                                m = new Mycontrol { value = string.Empty };
                                count++;
                                continue;
                            }
                        }
                        if (s.Contains("Content-Disposition:"))
                        {
                            var dic = GetDispositionParams(s.Substring("Content-Disposition:".Length));
                            if (dic.ContainsKey("name"))
                            {
                                m.name = dic["name"].Substring(1, dic["name"].Length - 2);
                            }
                            if (dic.ContainsKey("filename"))
                            {
                                m.filename = dic["filename"].Substring(1, dic["filename"].Length - 2);
                            }
                        }
                        else if (s.Contains("Content-Type:"))
                        {
                            m.ContentType = s.Substring("Content-Type:".Length).Trim();
                        }
                        else if (s == "")
                        {
                            // This switches to body mode; the body starts at the byte after this
                            // '\n'.
                            pstart = count;
                        }
                    }
                }
                count++;
            }
            return arr;
        }

        /// <summary>
        /// Resolves relative against baseDir and throws UnauthorizedAccessException unless the
        /// result lies inside it. The trailing separator stops a sibling such as FilesOld from
        /// matching a Files root. For example, ..\x.txt under app\Files\ resolves to app\x.txt and
        /// throws. A null relative returns the root itself, and the prefix test ignores case.
        /// </summary>
        private static string CombineInside(string baseDir, string relative)
        {
            string root = Path.GetFullPath(baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(Path.Combine(root, relative ?? string.Empty));
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("Path is outside the base directory: " + relative);
            }
            return full;
        }

        /// <summary>
        /// Returns true once FileHelp.Bytes2File has returned.
        /// </summary>
        static bool SaveFileMethod(HttpProcessor p, string path, byte[] s)
        {
            HttpCommon.FileHelp.Bytes2File(s, path);
            return true;
        }

        /// <summary>
        /// Sends the same raw 200 response as ReturnStreamMethod, with the state text as a UTF-8
        /// text/html body and no return value.
        /// </summary>
        static void ReturnStateMethod(HttpProcessor p, string state)
        {
            var encoding = Encoding.UTF8;
            //state
            string stateString = "HTTP/1.1 200 OK\r\n";
            byte[] stateArr = encoding.GetBytes(stateString);

            byte[] data = Encoding.UTF8.GetBytes(state);
            string headerstr = string.Format("Content-Type:text/html;charset=utf-8\r\n" +
                "Content-Length:{0}\r\n", data.Length);
            byte[] headerarr = encoding.GetBytes(headerstr);
            p.ns.Write(stateArr, 0, stateArr.Length);
            p.ns.Write(headerarr, 0, headerarr.Length);
            p.ns.Write(new byte[] { 0x0D, 0x0A }, 0, 2);
            p.ns.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Reads a file under the program folder and sends it as JSON, where Json.NET writes the
        /// byte array Stream as a base64 string.
        /// </summary>
        static bool ReturnFileMethod(HttpProcessor p, string path)
        {
            var content = HttpCommon.FileHelp.ReadFileMethod(CombineInside(AppDomain.CurrentDomain.BaseDirectory, path));

            var encoding = Encoding.UTF8;
            //state
            string stateString = "HTTP/1.1 200 OK\r\n";
            byte[] stateArr = encoding.GetBytes(stateString);

            var tmp = new PicJsonObj { Stream = content };
            var ss = JsonConvert.SerializeObject(tmp);
            byte[] data = Encoding.UTF8.GetBytes(ss);
            string headerstr = string.Format("Content-Type:text/html;charset=utf-8\r\n" +
                "Content-Length:{0}\r\n", data.Length);
            byte[] headerarr = encoding.GetBytes(headerstr);
            p.ns.Write(stateArr, 0, stateArr.Length);
            p.ns.Write(headerarr, 0, headerarr.Length);
            p.ns.Write(new byte[] { 0x0D, 0x0A }, 0, 2);
            p.ns.Write(data, 0, data.Length);
            return true;
        }
        static bool ReturnStreamMethod(HttpProcessor p, string s)
        {
            var encoding = Encoding.UTF8;
            //state
            string stateString = "HTTP/1.1 200 OK\r\n";
            byte[] stateArr = encoding.GetBytes(stateString);


            byte[] data = Encoding.UTF8.GetBytes(s);
            string headerstr = string.Format("Content-Type:text/html;charset=utf-8\r\n" +
                "Content-Length:{0}\r\n", data.Length);
            byte[] headerarr = encoding.GetBytes(headerstr);
            p.ns.Write(stateArr, 0, stateArr.Length);
            p.ns.Write(headerarr, 0, headerarr.Length);
            p.ns.Write(new byte[] { 0x0D, 0x0A }, 0, 2);
            p.ns.Write(data, 0, data.Length);
            return true;
        }
        /// <summary>
        /// Only a GET request yields a file path. For other methods the path stays empty and
        /// resolves to the program folder itself, which fails the Files check, so CombineInside
        /// throws.
        /// </summary>
        static bool ReturnFileMethod_Json(HttpProcessor p)
        {
            string method = string.Empty;
            if (p.http_method.Equals("GET"))
            {
                // For /Download/Files/1.ini this leaves Files\1.ini on Windows once separators are
                // swapped and the leading one is dropped; the 9-character cut works for any letter
                // case of Download.
                method = p.http_url.Substring("/Download".Length);
                method = method.Replace('/', Path.DirectorySeparatorChar);
                if (method[0] == Path.DirectorySeparatorChar)
                {
                    method = method.Remove(0, 1);
                }
            }
            // The path is taken from the program folder, as in /Download/Files/1.ini, and must lie
            // inside its Files folder.
            string path = CombineInside(System.AppDomain.CurrentDomain.BaseDirectory + "Files/", CombineInside(System.AppDomain.CurrentDomain.BaseDirectory, method));
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The whole file is loaded into memory and sent base64-encoded inside JSON as the
                // Stream property.
                int all = (int)fs.Length;
                byte[] arr = new byte[all];
                fs.Read(arr, 0, all);
                fs.Close();
                fs.Dispose();

                var encoding = Encoding.UTF8;
                //state
                string stateString = "HTTP/1.1 200 OK\r\n";
                byte[] stateArr = encoding.GetBytes(stateString);

                var tmp = new PicJsonObj { Stream = arr };
                var ss = JsonConvert.SerializeObject(tmp);
                byte[] data = Encoding.UTF8.GetBytes(ss);
                string headerstr = string.Format("Content-Type:text/html;charset=utf-8\r\n" +
                    "Content-Length:{0}\r\n", data.Length);
                byte[] headerarr = encoding.GetBytes(headerstr);
                p.ns.Write(stateArr, 0, stateArr.Length);
                p.ns.Write(headerarr, 0, headerarr.Length);
                p.ns.Write(new byte[] { 0x0D, 0x0A }, 0, 2);
                p.ns.Write(data, 0, data.Length);
            }
            return true;
        }
        /// <summary>
        /// Splits on '&amp;' and then '=' with no URL decoding: "foo=1&amp;bar=&amp;baz" gives
        /// foo=1 with bar and baz empty. A later duplicate key overwrites an earlier one, and for
        /// a=b=c only b is kept.
        /// </summary>
        public static Dictionary<string, string> GetFormParams(string s)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string[] tstr = s.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var t in tstr)
            {
                string[] a = t.Split(new char[] { '=' });
                dic[a[0]] = a.Length > 1 ? a[1] : string.Empty;
            }
            return dic;
        }
        /// <summary>
        /// Keeps only the ';' pieces that contain '=', trimmed, with quotes left on values, so
        /// name="img" maps name to the quoted img. A repeated key makes Dictionary.Add throw, and
        /// anything after a second '=' in a piece is dropped.
        /// </summary>
        public static Dictionary<string, string> GetDispositionParams(string s)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string[] tstr = s.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var t in tstr)
            {
                if (t.Contains("="))
                {
                    string[] a = t.Split(new char[] { '=' });
                    dic.Add(a[0].Trim(), a[1].Trim());
                }
            }
            return dic;
        }
    }
}
