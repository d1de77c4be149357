/*
 * Handles one HTTP connection. process wraps the socket stream, parseRequest reads the request
 * line, readHeaders fills httpHeaders, and the GET or POST handler passes the processor to the
 * IRequest owner, which writes the response. The steps must run in this order because each reads
 * further along the same buffered inputStream. Response text goes either through the buffered
 * outputStream or straight to ns. FinishEvent reports that the connection is done.
 */
using ManagerCenter.IO;
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;

namespace ManagerCenter.HttpServer
{
    /// <summary>
    /// 数据交换
    /// </summary>
    public class Data
    {
        public enum FuncType
        {

            /// <summary>
            /// 接口01
            /// </summary>
            Func01 = 0x01,

            /// <summary>
            /// 接口02
            /// </summary>
            Func02 = 0x02,

        }

        public enum Func01CmdType
        {
            /// <summary>
            /// Each reply code is its command code with the high bit set; for example, Cmd03 0x03
            /// gives Cmd03Reply 0x83.
            /// </summary>
            Cmd01 = 0x01,
            Cmd01Reply = 0x81,
            Cmd02 = 0x02,
            Cmd02Reply = 0x82,
            Cmd03 = 0x03,
            Cmd03Reply = 0x83,
            Cmd04 = 0x04,
            Cmd04Reply = 0x84,
            Cmd05 = 0x05,
            Cmd05Reply = 0x85,
            Cmd06 = 0x06,
            Cmd06Reply = 0x86,
            Cmd07 = 0x07,
            Cmd07Reply = 0x87,
        }

        public enum Func02CmdType
        {
            Cmd01 = 0x01,
            Cmd01Reply = 0x81,
        }

    }

    public class HttpProcessor
    {
        public TcpClient socket;
        public IRequest srv;
        protected Stream inputStream;
        public Stream ns;
        public StreamWriter outputStream;

        public String http_method;
        public String http_url;
        public String http_protocol_versionstring;
        public Hashtable httpHeaders = new Hashtable(StringComparer.OrdinalIgnoreCase);


        private string ip="";
        private int port=0;
        /// <summary>
        /// The address is read from the socket's remote endpoint on first use and then cached. This
        /// needs socket to be set, and the parameterless constructor leaves it null.
        /// </summary>
        public string IP
        {
            get {
                if(string.IsNullOrEmpty(ip))
                {
                    ip=((System.Net.IPEndPoint)socket.Client.RemoteEndPoint).Address.ToString();

                }
                return ip; }
        }
        public int Port
        {
            get {
                // Zero also means "not yet read", so the endpoint is queried again while the
                // cached value is 0.
                if(port==0)
                {
                    port = ((System.Net.IPEndPoint)socket.Client.RemoteEndPoint).Port;
                }
                return port; }
        }
        #region 构造函数
        public HttpProcessor() {
        
        }
        public HttpProcessor(TcpClient s, IRequest srv)
        {
            this.socket = s;
            this.srv = srv;
        }

        #endregion 构造函数

        #region 流打开

        /// <summary>
        /// 获取http请求
        /// </summary>
        /// <param name="inputStream"></param>
        /// <returns></returns>
        private string streamReadLine(Stream inputStream)
        {
            int next_char;
            string data = "";
            while (true)
            {
                // Each byte becomes one char, so a byte above 127 turns into the Latin-1 character
                // of that value and is not decoded as UTF-8. CR is dropped and LF ends the line.
                // At end of stream (-1), the text read so far is returned, possibly empty but
                // never null.
                next_char = inputStream.ReadByte();
                if (next_char == '\n') { break; }
                if (next_char == '\r') { continue; }
                if (next_char == -1) { break; };
                data += Convert.ToChar(next_char);
                // The check runs after each append, so the 1025th kept character throws; skipped
                // CRs do not count.
                if(data.Length>1024)
                {
                    throw new ArgumentException("请求数据太长,限制在1K");
                }
            }
            return data;
        }

        #endregion 流打开

        private const int BUF_SIZE = 4096;
        public virtual void process()
        {
            try
            {
                try
                {
                    // ns stays unbuffered so owners can write response bytes to it directly, while
                    // input and output each get their own BufferedStream over it.
                    ns = (Stream)socket.GetStream();
                    inputStream = new BufferedStream(ns);
                    outputStream = new StreamWriter(new BufferedStream(ns));
                    try
                    {
                        // Any parse or handler exception is logged, and a bad request just gets the
                        // connection closed with no response.
                        parseRequest();
                        readHeaders();
                        // Methods other than GET and POST are parsed but get no response; the
                        // connection is simply closed.
                        if (http_method.Equals("GET"))
                        {
                            handleGETRequest();
                        }
                        else if (http_method.Equals("POST"))
                        {
                            handlePOSTRequest();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogWrite.Add_log_upgrade("request error: " + ex.Message);
                    }
                    // Flush sends whatever the write* methods left in the buffered writer before
                    // the socket closes.
                    outputStream.Flush();
                    inputStream = null; outputStream = null;
                    socket.Close();
                }
                catch (Exception)
                {
                    socket.Close();
                }
            }
            finally
            {
                // This runs on success and failure alike, so subscribers such as the server's
                // live-processor list learn that this processor is finished.
                finishMethod();
            }
        }

        protected void finishMethod()
        {
            if (FinishEvent!=null)
            {
                FinishEvent(this);
            }
        }
        public event Action<HttpProcessor> FinishEvent;
        public void parseRequest()
        {
            String request = streamReadLine(inputStream);
            // The line must split on single spaces into exactly three parts, such as "GET /a.txt
            // HTTP/1.1". An empty line at end of stream gives one part, a double space gives four,
            // and both throw.
            string[] tokens = request.Split(' ');
            if (tokens.Length != 3)
            {
                throw new Exception("invalid http request line");
            }
            http_method = tokens[0].ToUpper();
            http_url = tokens[1];
            http_protocol_versionstring = tokens[2];

            string sinfo = "starting: " + request;
            LogWrite.Add_log_upgrade(sinfo);
        }

        public void readHeaders()
        {
            String line;
            // At end of stream, streamReadLine returns an empty string, not null, so this loop
            // ends through the empty-line return below.
            while ((line = streamReadLine(inputStream)) != null)
            {
                if (line.Equals(""))
                {
                    return;
                }

                // The name ends at the first colon, so "Host: a:80" gives name "Host" and value
                // "a:80" once leading spaces are skipped; trailing spaces are kept.
                int separator = line.IndexOf(':');
                if (separator == -1)
                {
                    throw new Exception("invalid http header line: " + line);
                }
                String name = line.Substring(0, separator);
                int pos = separator + 1;
                while ((pos < line.Length) && (line[pos] == ' '))
                {
                    pos++; // strip any spaces
                }

                string value = line.Substring(pos, line.Length - pos);
                var ss = string.Format("header: {0}:{1}", name, value);
                LogWrite.Add_log_upgrade(ss);
                // A repeated header overwrites the earlier value. Names are compared without
                // regard to case, as HTTP defines them.
                httpHeaders[name] = value;
                // The count is of distinct names, so the 21st distinct header throws, while a
                // repeated header never raises the count.
                if(httpHeaders.Count>20)
                {
                    throw new ArgumentException("头数量超长,现在在20");
                }
            }
        }


        public void handleGETRequest()
        {
            srv.handleGETRequest(this);
        }

        /// <summary>
        /// 3 * 1024 * 1024 = 3,145,728 bytes.
        /// </summary>
        private static int MAX_POST_SIZE = 3 * 1024 * 1024;//限制大小为3M
        public void handlePOSTRequest()
        {
            // this post data processing just reads everything into a memory stream.
            // this is fine for smallish things, but for large stuff we should really
            // hand an input stream to the request processor. However, the input stream 
            // we hand him needs to let him see the "end of the stream" at this content 
            // length, because otherwise he won't know when he's seen it all! 

            int content_len = 0;
            using (var ms = new MemoryStream())
            {
                if (this.httpHeaders.ContainsKey("Content-Length"))
                {
                    // The stored value is the header text. A non-numeric value makes
                    // Convert.ToInt32 throw, and a negative value skips the read loop, giving an
                    // empty body.
                    content_len = Convert.ToInt32(this.httpHeaders["Content-Length"]);
                    if (content_len > MAX_POST_SIZE)
                    {
                        throw new Exception(
                            String.Format("POST Content-Length({0}) too big for this simple server",
                              content_len));
                    }
                    byte[] buf = new byte[BUF_SIZE];
                    int to_read = content_len;
                    while (to_read > 0)
                    {
                        // Each pass reads at most BUF_SIZE bytes and never goes past the declared
                        // length. For example, a 5000-byte body arrives as up to 4096 bytes, then
                        // the remaining 904, though Read may return fewer per call.
                        int numread = this.inputStream.Read(buf, 0, Math.Min(BUF_SIZE, to_read));
                        // A zero-byte read means the peer closed the stream before the declared
                        // length arrived.
                        if (numread == 0)
                        {
                            if (to_read == 0)
                            {
                                break;
                            }
                            else
                            {
                                throw new Exception("client disconnected during post");
                            }
                        }
                        to_read -= numread;
                        ms.Write(buf, 0, numread);
                    }
                    // The stream is rewound so the handler reads the body from its start.
                    ms.Seek(0, SeekOrigin.Begin);
                }

                // Without a Content-Length header the handler gets an empty stream. The stream is
                // disposed when the handler returns, so the handler must not keep it.
                this.srv.handlePOSTRequest(this, ms);
            }
            
        }


        
        #region 返回数据

        /// <summary>
        /// These methods write a status line and headers through the buffered outputStream, ending
        /// with a blank line. Any body must follow through the same writer, and it all goes out
        /// when the writer is flushed.
        /// </summary>
        public void writeSuccess()
        {
            var outS = this.outputStream;

            outS.WriteLine("HTTP/1.0 200 OK");
            outS.WriteLine("Content-Type: text/html");
            outS.WriteLine("Connection: close");
            outS.WriteLine("");
        }

        public void writeFailure()
        {
            var outS = this.outputStream;
            outS.WriteLine("HTTP/1.0 404 File not found");
            outS.WriteLine("Connection: close");
            outS.WriteLine("");
        }

        public void writeFailureAsAccess()
        {
            var outS = this.outputStream;
            outS.WriteLine("HTTP/1.0 403 File not access");
            outS.WriteLine("Connection: close");
            outS.WriteLine("");
        }
        public void writeFailureAsUnauthorised()
        {
            var outS = this.outputStream;

            // This announces a zero-length body, so nothing should be written after these headers.
            outS.WriteLine("HTTP/1.0 401 Unauthorised");
            outS.WriteLine("Server: SokEvo/1.0");
            outS.WriteLine("WWW-Authenticate: Basic xxx");
            outS.WriteLine("Content-Type: text/html");
            outS.WriteLine("Content-Length: 0");
            outS.WriteLine("");
        }

        #endregion 返回数据
    }
}
