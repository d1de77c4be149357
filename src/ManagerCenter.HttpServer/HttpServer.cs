/*
 * Accepts TCP connections and runs each one on its own background thread through an HttpProcessor,
 * which calls back into the subclass's handleGETRequest or handlePOSTRequest. A static list of
 * live processors caps concurrency; it is shared by every server instance and guarded by one lock.
 * Each processor's FinishEvent removes it from that list. ReturnStreamMethod writes a complete 200
 * response straight to the processor's ns.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;
using ManagerCenter.IO;
using System.Linq;
using System.IO;
using HttpCommon;
using System.Text;

namespace ManagerCenter.HttpServer
{
    #region 原始Http协议服务类，提供基础方法
    public abstract class HttpServer : IRequest
    {
        protected int port;
        TcpListener listener;
        private bool is_active = true;
        private static List<HttpProcessor> HttpProcessors = new List<HttpProcessor> { };
        readonly private static object _HttpProcessorsLock=new object ();
        public HttpServer(int port)
        {
            this.port = port;
        }

        public void listen()
        {

            // This makes the thread calling listen a background thread, so the blocking accept
            // loop does not keep the process alive.
            Thread.CurrentThread.IsBackground = true;

            // The listener accepts on every local address at the given port, with a backlog of 10
            // pending connections.
            listener = new TcpListener(port);
            listener.Start(10);
            while (is_active)
            {
                try
                {
                    TcpClient socket = listener.AcceptTcpClient();

                    #region 控制并发量
                    lock (_HttpProcessorsLock)
                    {
                        // Once 31 processors are live, each new connection is closed without being
                        // served.
                        if (HttpProcessors.Count > 30)
                        {
                            socket.Close();
                            if (Log.ExLog != null)
                                Log.ExLog("并发数量限操过30 :HttpProcessors.Count=" + HttpProcessors.Count);
                            continue;
                        }
                    }
                    #endregion 控制并发量

                    // A read that waits over 1 second, or a write over 10 seconds, throws and ends
                    // that request inside process.
                    socket.ReceiveTimeout = 1000;
                    socket.SendTimeout = 10000;
                    HttpProcessor processor = new HttpProcessor(socket, this);
                    processor.FinishEvent += new Action<HttpProcessor>(processor_FinishEvent);
                    Thread thread = new Thread(processor.process);
                    thread.IsBackground = true;
                    lock (_HttpProcessorsLock)
                    {
                        HttpProcessors.Add(processor);
                    }
                    // The processor is listed before its thread starts, so its FinishEvent finds
                    // it there to remove.
                    thread.Start();
                }
                catch (Exception ex)
                {
                    if(Log.ExLog!=null)
                    {
                        Log.ExLog("人脸同步端口异常:" + ex.Message+ex.ToString());
                    }
                    // Any accept error pauses the loop for 10 seconds before listening resumes.
                    Thread.Sleep(10000);
                }
            }
        }
		
        void processor_FinishEvent(HttpProcessor obj)
        {
            lock(_HttpProcessorsLock)
            {
                if (HttpProcessors.Contains(obj))
                {
                    HttpProcessors.Remove(obj);
                }

            }            

        }
        public abstract void handleGETRequest(HttpProcessor p);
        public abstract void handlePOSTRequest(HttpProcessor p, MemoryStream memo);


        /// <summary>
        /// 返回字符串数据
        /// </summary>
        /// <param name="p"></param>
        /// <param name="s"></param>
        /// <param name="filetype"></param>
        /// <returns></returns>
        public virtual bool ReturnStreamMethod(HttpProcessor p, string s, string filetype = "text/html")
        {
            byte[] bTemp = Encoding.UTF8.GetBytes(s);
            return ReturnStreamMethod(p, bTemp, filetype); 
        }

        /// <summary>
        /// 返回流数据，适用于返回文件数据
        /// </summary>
        /// <param name="p"></param>
        /// <param name="s"></param>
        /// <param name="filetype">如：text/html，application/pdf，application/octet-stream</param>
        /// <returns></returns>
        public virtual bool ReturnStreamMethod(HttpProcessor p, byte[] s, string filetype = "text/html")
        {
            var encoding = Encoding.UTF8;
            string shead = "HTTP/1.1 200 OK\r\n";
            byte[] buffHead = encoding.GetBytes(shead);
            // Content-Length is the byte count; for example, "héllo" is 6 bytes in UTF-8 for 5
            // characters. charset=utf-8 is appended whatever filetype is given.
            string theader = string.Format("Content-Type:{0};charset=utf-8\r\nContent-Length:{1}\r\n",filetype, s.Length);
            byte[] buffTempHead = encoding.GetBytes(theader);

            // These writes go straight to ns, ahead of anything still buffered in the processor's
            // outputStream.
            p.ns.Write(buffHead, 0, buffHead.Length);//写入报文头
            p.ns.Write(buffTempHead, 0, buffTempHead.Length);
            // CR LF ends the header block.
            p.ns.Write(new byte[] { 13, 10 }, 0, 2);
            p.ns.Write(s, 0, s.Length);//写入报文体
            return true;
        }
    }
    #endregion 原始Http协议服务类
}
