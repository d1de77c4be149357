/*
 * Accepts TCP connections on a fixed address and port and hands each one to an HttpsProcessor that
 * runs on its own background thread and receives the server certificate. The constructor binds and
 * starts the listener through Init, and listen then blocks its caller in the accept loop. A static
 * list shared by all server instances counts live processors. Each processor is added to that list
 * before its thread starts and removed when it raises FinishEvent. Subclasses supply the GET and
 * POST handlers, and ReturnStreamMethod writes a complete 200 response straight to the processor's
 * network stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using ManagerCenter.IO;
using System.IO;
using Newtonsoft.Json;
using HttpCommon;
using System.Net;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;

namespace ManagerCenter.HttpServer
{
    public abstract class HttpsServer : IRequest
    {
        protected string ip;
        protected int port;
        TcpListener listener;
        /// <summary>
        /// The accept loop in listen keeps running while this stays true.
        /// </summary>
        bool is_active = true;

        /// <summary>
        /// Each HttpsProcessor gets the value held when its connection is accepted, so set this
        /// before calling listen.
        /// </summary>
        X509Certificate serverCertificate = null;
        public X509Certificate ServerCertificate
        {
            get { return serverCertificate; }
            set { serverCertificate = value; }
        }
        public HttpsServer(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
            this.Init();
        }
        public void Init()
        {

            // This marks whichever thread runs the constructor as a background thread. The backlog
            // of 10 caps connections that are pending and not yet accepted.
            Thread.CurrentThread.IsBackground = true;
            listener = new TcpListener(IPAddress.Parse(ip), port);
            listener.Start(10);
        }

        public void listen()
        {
            Thread.CurrentThread.IsBackground = true;
            while (is_active)
            {
                try
                {
                    var s = listener.AcceptTcpClient();

                    lock (_HttpProcessorsLock)
                    {
                        // The check runs before the add below, so up to 31 processors can be live:
                        // with 30 in the list the next client is accepted, and with 31 it is
                        // closed at once.
                        if (HttpProcessors.Count > 30)
                        {
                            s.Close();
                            if (Log.ExLog != null)
                                Log.ExLog("并发数量限操过30 :HttpProcessors.Count=" + HttpProcessors.Count);
                            continue;
                        }
                    }
                    // Receives on this client time out after 1 second and sends after 10 seconds.
                    s.ReceiveTimeout = 1000;
                    s.SendTimeout = 10000;
                    HttpProcessor processor = new HttpsProcessor(s, this, serverCertificate);
                    // The handler is subscribed before the thread starts, so a processor that
                    // finishes at once still leaves the list.
                    processor.FinishEvent += new Action<HttpProcessor>(processor_FinishEvent);
                    Thread thread = new Thread(new ThreadStart(processor.process));
                    thread.IsBackground = true;
                    lock (_HttpProcessorsLock)
                    {
                        HttpProcessors.Add(processor);
                    }
                    thread.Start();
                }
                catch (Exception ex)
                {
                    if (Log.ExLog != null)
                    {
                        Log.ExLog("人脸同步端口异常:" + ex.Message + ex.ToString());
                    }
                    // Any failure while accepting or starting a processor is logged, and the loop
                    // pauses 10 seconds before it accepts again.
                    Thread.Sleep(10000);
                }
            }
        }

        /// <summary>
        /// Frees the processor's slot in the shared list, so the limit in listen counts only
        /// connections still in progress.
        /// </summary>
        void processor_FinishEvent(HttpProcessor obj)
        {
            lock (_HttpProcessorsLock)
            {
                if (HttpProcessors.Contains(obj))
                {
                    HttpProcessors.Remove(obj);
                }
            }
        }
        #region 抽象方法

        public abstract void handleGETRequest(HttpProcessor p);
        public abstract void handlePOSTRequest(HttpProcessor p, MemoryStream memo);

        #endregion
        /// <summary>
        /// Because the list is static, the limit in listen applies across every HttpsServer in the
        /// process; it is only touched under _HttpProcessorsLock.
        /// </summary>
        static List<HttpProcessor> HttpProcessors = new List<HttpProcessor>();
        static readonly object _HttpProcessorsLock = new object();

        /// <summary>
        /// The text is encoded as UTF-8 first, so Content-Length counts bytes: "中" is one character
        /// but three bytes.
        /// </summary>
        public virtual bool ReturnStreamMethod(HttpProcessor p, string s, string filetype = "text/html")
        {
            var data = Encoding.UTF8.GetBytes(s);
            return ReturnStreamMethod(p, data, filetype);
        }

        /// <summary>
        /// Writes the status line, Content-Type with charset=utf-8, Content-Length, the blank line
        /// and then the body, all to p.ns; no Connection header is sent.
        /// </summary>
        public virtual bool ReturnStreamMethod(HttpProcessor p, byte[] s, string filetype = "text/html")
        {
            var encoding = Encoding.UTF8;
            //state
            string stateString = "HTTP/1.1 200 OK\r\n";
            byte[] stateArr = encoding.GetBytes(stateString);


            string headerstr = string.Format("Content-Type:{0};charset=utf-8\r\n" +
                "Content-Length:{1}\r\n", filetype, s.Length);
            byte[] headerarr = encoding.GetBytes(headerstr);
            p.ns.Write(stateArr, 0, stateArr.Length);
            p.ns.Write(headerarr, 0, headerarr.Length);
            p.ns.Write(new byte[] { 0x0D, 0x0A }, 0, 2);
            p.ns.Write(s, 0, s.Length);
            return true;
        }
    }
}
