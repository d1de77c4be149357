/*
 * Runs the HTTPS server end to end over loopback. ServerFixture builds throwaway certificates in
 * memory, adds the CA to the current user's Root store, and starts MyHttpsServer.listen on a
 * background thread. Each test opens a fresh TLS 1.2 connection through Send, writes one raw
 * request and reads until the server closes. The tests cover page and echo escaping, Fangke files,
 * multipart uploads, JSON download and upload under Files, refused client certificates and size
 * limits. LibraryTests covers the plain file server, RSA key conversion and FileSv listing.
 * Parallel runs are off because the tests share the server, the base-directory files and the
 * store.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using ManagerCenter.HttpServer;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ManagerCenter.HttpServer.Tests
{
    /// <summary>
    /// A test CA that the current user's Root store trusts while the tests run, a TestServer
    /// certificate and a client certificate from it, a client certificate from another CA, and
    /// the HTTPS server started as Program starts it, on a free loopback port.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// Expired is valid only from two hours ago to one hour ago. Stranger is signed by a CA
        /// that is never added to the store.
        /// </summary>
        public readonly X509Certificate2 Ca, Client, Stranger, Expired;
        public readonly int Port;
        readonly X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);

        public ServerFixture()
        {
            // A GUID in the CA subject gives each run its own distinct root entry.
            Ca = MakeCa("CN=ManagerCenter Test CA " + Guid.NewGuid());
            X509Certificate2 server = Issue(Ca, "CN=TestServer", "1.3.6.1.5.5.7.3.1");
            Client = Issue(Ca, "CN=TestClient", "1.3.6.1.5.5.7.3.2");
            Expired = Issue(Ca, "CN=TestClient", "1.3.6.1.5.5.7.3.2", DateTimeOffset.Now.AddHours(-1));
            Stranger = Issue(MakeCa("CN=Other CA"), "CN=TestClient", "1.3.6.1.5.5.7.3.2");
            // Only the public part of the CA is loaded from its raw bytes and trusted. Dispose
            // removes the same certificate when the fixture ends.
            store.Open(OpenFlags.ReadWrite);
            store.Add(X509CertificateLoader.LoadCertificate(Ca.RawData));
            Port = FreePort();
            MyHttpsServer httpServer = new MyHttpsServer("127.0.0.1", Port);
            httpServer.ServerCertificate = server;
            Thread thread = new Thread(httpServer.listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public static int FreePort()
        {
            // Binding port 0 lets the OS pick a free port. The port number is read back and the
            // listener released so the server can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static X509Certificate2 MakeCa(string name)
        {
            RSA key = RSA.Create(2048);
            CertificateRequest req = new CertificateRequest(name, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            // CA basic constraints and the key-cert-sign usage let CertificateRequest.Create
            // accept this certificate as an issuer. Starting a day back keeps every leaf's window,
            // including Expired's, inside the CA's window.
            req.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign, true));
            return req.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
        }

        static X509Certificate2 Issue(X509Certificate2 ca, string name, string usage, DateTimeOffset? notAfter = null)
        {
            RSA key = RSA.Create(2048);
            CertificateRequest req = new CertificateRequest(name, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid(usage) }, false));
            byte[] serial = new byte[8];
            RandomNumberGenerator.Fill(serial);
            // By default a leaf is valid from one hour ago for six months. With notAfter given,
            // the window is the one hour ending at notAfter, so now minus 1h gives now-2h to
            // now-1h. Create returns a certificate without the private key, so CopyWithPrivateKey
            // attaches it so the leaf can be presented in TLS. Each leaf gets a random 8-byte
            // serial.
            return req.Create(ca, (notAfter ?? DateTimeOffset.Now).AddHours(-1), notAfter ?? DateTimeOffset.Now.AddMonths(6), serial).CopyWithPrivateKey(key);
        }

        public void Dispose()
        {
            store.Remove(X509CertificateLoader.LoadCertificate(Ca.RawData));
            store.Close();
        }
    }

    public class HttpsServerTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture f;
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        public HttpsServerTests(ServerFixture f)
        {
            this.f = f;
        }

        /// <summary>Sends one request over TLS 1.2 and reads the answer until the server closes.</summary>
        string Send(string head, string body = null, X509Certificate2 cert = null)
        {
            // Content-Length is added only when a body is passed. A test can therefore write its
            // own header, body included, into head, as TestPageAndPostEcho does.
            byte[] data = Encoding.UTF8.GetBytes(body ?? "");
            if (body != null) head += "Content-Length: " + data.Length + "\r\n";
            using (TcpClient tcp = new TcpClient("127.0.0.1", f.Port))
            using (SslStream ssl = new SslStream(tcp.GetStream(), false, (s, c, ch, e) => true, (s, t, l, r, a) => cert ?? f.Client))
            {
                ssl.AuthenticateAsClient(new SslClientAuthenticationOptions
                {
                    TargetHost = "TestServer",
                    EnabledSslProtocols = SslProtocols.Tls12,
                    ClientCertificates = new X509CertificateCollection { cert ?? f.Client }
                });
                ssl.Write(Encoding.UTF8.GetBytes(head + "\r\n"));
                ssl.Write(data);
                MemoryStream answer = new MemoryStream();
                // Reading runs until the server closes the connection. An IOException from an
                // abrupt close is swallowed, so whatever arrived is returned, and "" means no
                // answer at all.
                try { ssl.CopyTo(answer); } catch (IOException) { }
                return Encoding.UTF8.GetString(answer.ToArray());
            }
        }

        static string Body(string answer)
        {
            // Returns the text after the first blank line, which ends the response header block.
            return answer.Substring(answer.IndexOf("\r\n\r\n") + 4);
        }

        [Fact]
        public void TestPageAndPostEcho()
        {
            // The server answers HTTP/1.0 whatever version the request names. The path and the
            // posted body are echoed back HTML-escaped, for example < becomes &lt;.
            string page = Send("GET /hello HTTP/1.1\r\n");
            Assert.StartsWith("HTTP/1.0 200 OK", page);
            Assert.Contains("url : /hello", page);
            Assert.Contains("url : /a&lt;b&gt;", Send("GET /a<b> HTTP/1.1\r\n"));
            string echo = Send("POST /form HTTP/1.1\r\n", "foo=bar&x=1");
            Assert.StartsWith("HTTP/1.0 200 OK", echo);
            Assert.Contains("postbody: <pre>foo=bar&amp;x=1</pre>", echo);
            Assert.Contains("postbody: <pre>&lt;b&gt;bold&lt;/b&gt;</pre>", Send("POST /form HTTP/1.1\r\n", "<b>bold</b>"));
            // A lower-case content-length header is honoured as well. Here the body travels inside
            // head.
            Assert.Contains("postbody: <pre>a=1</pre>", Send("POST /form HTTP/1.1\r\ncontent-length: 3\r\n\r\na=1"));
        }

        [Fact]
        public void FangkeFilesByGetAndPost()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "Fangke", "2024"));
            File.WriteAllText(Path.Combine(Dir, "Fangke", "2024", "v 1.jpg"), "photo");
            // %20 is decoded to a space before the file lookup. A POST with a lower-case fangke
            // path and a JSON body returns the same file. A missing file and a ".." path both give
            // 404.
            string got = Send("GET /Fangke/2024/v%201.jpg HTTP/1.1\r\n");
            Assert.Contains("Content-Type:image/jpeg", got);
            Assert.Equal("photo", Body(got));
            Assert.Equal("photo", Body(Send("POST /fangke/2024/v%201.jpg HTTP/1.1\r\n", "{\"id\":1}")));
            Assert.StartsWith("HTTP/1.0 404", Send("GET /Fangke/2024/none.jpg HTTP/1.1\r\n"));
            Assert.StartsWith("HTTP/1.0 404", Send("GET /Fangke/../ManagerCenter.HttpServer.dll HTTP/1.1\r\n"));
        }

        [Fact]
        public void DetectionPageAndMultipartUpload()
        {
            Assert.Contains("action=\"/api/detection\"", Send("GET /api/detection HTTP/1.1\r\n"));
            // A unique field name keeps files from earlier runs out of the search pattern. Each
            // part's content is saved without the CRLF before the next boundary but keeps its
            // inner \n. Sorting the paths orders the two files by name before their contents are
            // compared.
            string name = "face" + Guid.NewGuid().ToString("N");
            string form = "--XyZ\r\nContent-Disposition: form-data; name=\"" + name + "\"; filename=\"a.bin\"\r\nContent-Type: application/octet-stream\r\n\r\n"
                + "line1\nline2\r\n--XyZ\r\nContent-Disposition: form-data; name=\"" + name + "b\"; filename=\"b.txt\"\r\n\r\nlast\r\n--XyZ--\r\n";
            Assert.StartsWith("HTTP/1.0 200 OK", Send("POST /api/detection HTTP/1.1\r\nContent-Type: multipart/form-data; boundary=XyZ\r\n", form));
            string[] saved = Directory.GetFiles(Path.Combine(Dir, "api"), "*_" + name + "*");
            Array.Sort(saved);
            Assert.Equal(2, saved.Length);
            Assert.Equal("line1\nline2", File.ReadAllText(saved[0]));
            Assert.Equal("last", File.ReadAllText(saved[1]));
        }

        [Fact]
        public void DownloadPageFileAndJsonRequest()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "Files"));
            File.WriteAllText(Path.Combine(Dir, "Files", "d.ini"), "[a]\nb=1");
            Assert.Contains("fetch('/Download'", Send("GET /Download HTTP/1.1\r\n"));
            // The file route answers with JSON whose Stream holds the file bytes, which Json.NET
            // reads back from base64 into byte[]. A path outside Files gets no answer.
            JObject file = JObject.Parse(Body(Send("GET /Download/Files/d.ini HTTP/1.1\r\n")));
            Assert.Equal("[a]\nb=1", Encoding.UTF8.GetString((byte[])file["Stream"]));
            Assert.Equal("", Send("GET /Download/ManagerCenter.HttpServer.dll HTTP/1.1\r\n"));
            // A JSON POST names the file relative to Files and gets its Id echoed back with the
            // file in Result. A name containing ../.. gets no answer.
            JObject reply = JObject.Parse(Body(Send("POST /Download HTTP/1.1\r\n", "{\"Id\":\"5\",\"Params\":{\"Name\":\"d.ini\"}}")));
            Assert.Equal("5", (string)reply["Id"]);
            Assert.Equal("[a]\nb=1", Encoding.UTF8.GetString((byte[])reply["Result"]["Stream"]));
            Assert.Equal("", Send("POST /Download HTTP/1.1\r\n", "{\"Id\":\"6\",\"Params\":{\"Name\":\"../../x\"}}"));
        }

        [Fact]
        public void UpPageAndJsonUpload()
        {
            Assert.Contains("fetch('/Up'", Send("GET /Up HTTP/1.1\r\n"));
            // Params.Name is a path under Files, and the sub folder is created. The Tags.stream
            // text becomes the file content, read back here as UTF-8.
            string reply = Send("POST /Up HTTP/1.1\r\n", "{\"Id\":\"9\",\"Params\":{\"Name\":\"sub/u.txt\"},\"Tags\":{\"stream\":\"上传内容\"}}");
            Assert.Equal("{\"Id\":\"9\",\"Error\":null,\"Result\":\"success\"}", Body(reply));
            Assert.Equal("上传内容", File.ReadAllText(Path.Combine(Dir, "Files", "sub", "u.txt")));
        }

        [Fact]
        public void ClientCertificateFromAnotherIssuerOrOutOfDateIsRefused()
        {
            // A certificate counts as refused either when the TLS handshake throws or when the
            // connection closes with no answer, which is turned into an exception here.
            foreach (X509Certificate2 cert in new[] { f.Stranger, f.Expired })
            {
                Assert.ThrowsAny<Exception>(() =>
                {
                    if (Send("GET /hello HTTP/1.1\r\n", null, cert) == "") throw new IOException("no answer");
                });
            }
        }

        [Fact]
        public void OversizedRequestsEndWithoutAnAnswer()
        {
            // A request line of about 1100 characters is dropped without a reply. Twenty extra
            // headers are accepted but a twenty-first is not. A declared Content-Length of
            // 3145729, which is 3 MiB plus one byte, is refused before any body is sent.
            Assert.Equal("", Send("GET /" + new string('a', 1100) + " HTTP/1.1\r\n"));
            StringBuilder headers = new StringBuilder("GET /hello HTTP/1.1\r\n");
            for (int i = 0; i < 20; i++) headers.Append("X-H" + i + ": v\r\n");
            Assert.StartsWith("HTTP/1.0 200 OK", Send(headers.ToString()));
            headers.Append("X-H20: v\r\n");
            Assert.Equal("", Send(headers.ToString()));
            Assert.Equal("", Send("POST /form HTTP/1.1\r\nContent-Length: 3145729\r\n"));
        }
    }

    public class LibraryTests
    {
        [Fact]
        public void PlainFileServerServesFilesInsideItsFolderOnly()
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plain.txt"), "plain file");
            int port = ServerFixture.FreePort();
            Thread thread = new Thread(new MyHttpServerFile(port).listen) { IsBackground = true };
            thread.Start();
            Func<string, string> get = url =>
            {
                // The plain server starts with no readiness signal, so connecting is retried up to
                // 50 times, 100 ms apart. After that the SocketException propagates.
                for (int i = 0; ; i++)
                {
                    try
                    {
                        using (TcpClient tcp = new TcpClient("127.0.0.1", port))
                        {
                            NetworkStream ns = tcp.GetStream();
                            ns.Write(Encoding.ASCII.GetBytes("GET " + url + " HTTP/1.1\r\n\r\n"));
                            return new StreamReader(ns).ReadToEnd();
                        }
                    }
                    catch (SocketException) when (i < 50) { Thread.Sleep(100); }
                }
            };
            string ok = get("/plain.txt");
            Assert.StartsWith("HTTP/1.1 200 OK", ok);
            // The plain server returns the file's base64 text as a JSON string. For this file that
            // is "cGxhaW4gZmlsZQ==" in quotes.
            Assert.Equal("\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes("plain file")) + "\"", ok.Substring(ok.IndexOf("\r\n\r\n") + 4));
            Assert.StartsWith("HTTP/1.0 404", get("/../plain.txt"));
        }

        [Fact]
        public void RsaKeysRoundTripBetweenJavaAndDotNet()
        {
            using (RSA rsa = RSA.Create(1024))
            {
                // The Java forms here are base64 SubjectPublicKeyInfo and PKCS#8. The .NET forms
                // are RSA key XML. Both directions must reproduce the input exactly.
                string javaPublic = Convert.ToBase64String(rsa.ExportSubjectPublicKeyInfo());
                string dotNetPublic = RSAKeyConvert.PublicKeyJava2DotNet(javaPublic);
                Assert.Equal(Convert.ToBase64String(rsa.ExportParameters(false).Modulus), System.Xml.Linq.XElement.Parse(dotNetPublic).Element("Modulus").Value);
                Assert.Equal(javaPublic, RSAKeyConvert.PublicKeyDotNet2Java(dotNetPublic));

                string javaPrivate = Convert.ToBase64String(rsa.ExportPkcs8PrivateKey());
                string dotNetPrivate = RSAKeyConvert.PrivateKeyJava2DotNet(javaPrivate);
                using (RSA imported = RSA.Create())
                {
                    imported.FromXmlString(dotNetPrivate);
                    Assert.Equal(rsa.ExportParameters(true).D, imported.ExportParameters(true).D);
                }
                Assert.Equal(javaPrivate, RSAKeyConvert.PrivateKeyDotNet2Java(dotNetPrivate));
            }
        }

        [Fact]
        public void FileSvListsSubfoldersAndFiles()
        {
            string root = Path.Combine(Path.GetTempPath(), "filesv" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            File.WriteAllText(Path.Combine(root, "a.txt"), "a");
            File.WriteAllText(Path.Combine(root, "sub", "b.txt"), "b");
            try
            {
                // FindFile lists direct subfolders, then direct files, without recursing.
                // FindAllFiles returns every file recursively, top-level files first. Both orders
                // are asserted exactly.
                Assert.Equal(new[] { Path.Combine(root, "sub"), Path.Combine(root, "a.txt") }, FileSv.FindFile(root));
                Assert.Equal(new[] { Path.Combine(root, "a.txt"), Path.Combine(root, "sub", "b.txt") }, new FileSv().FindAllFiles(root));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
