/*
 * Checks the VIID registration client: the digest response from AuthenticateModel, registration on
 * window start against a local Python stub server, rejection of a wrong password, and the behavior
 * when there is no challenge or no server. Config fields are static, so the fixture saves the base
 * URL and password. Dispose restores them, clears RegisterFlag and kills the stub process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ManagerCenter.VIID;
using ManagerCenter.VIID.Models;
using ManagerCenter.VIID.Sv;
using Xunit;

namespace ManagerCenter.Tests
{
    public class VIIDTests : IDisposable
    {
        readonly string savedBase = Config.VIID_HttpBase, savedPwd = Config.VIID_Pwd;
        Process stub;

        public void Dispose()
        {
            Config.VIID_HttpBase = savedBase;
            Config.VIID_Pwd = savedPwd;
            Config.RegisterFlag = false;
            if (stub != null && !stub.HasExited) stub.Kill();
        }

        static int FreePort()
        {
            // Binding port 0 lets the system choose a free port; stopping the listener releases it
            // for the stub.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Starts the platform stand-in from stubs/ with the Config account and password.</summary>
        void StartStub()
        {
            // The loop walks up from the output folder to the one that holds
            // stubs/viid_platform.py. TrimEnd('/') makes GetDirectoryName step to the parent
            // instead of only stripping a trailing slash.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "viid_platform.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            int port = FreePort();
            stub = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port {1}", Path.Combine(dir, "stubs", "viid_platform.py"), port))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Reading the first stdout line blocks until the stub prints its start banner, and the
            // line is checked before Config points at the stub.
            Assert.StartsWith("VIID platform stand-in", stub.StandardOutput.ReadLine());
            Config.VIID_HttpBase = "http://127.0.0.1:" + port;
        }

        [Fact]
        public void CalResponseStrGivesTheRfc2617Example()
        {
            AuthenticateModel m = new AuthenticateModel
            {
                pszUser = "Mufasa", pszRealm = "testrealm@host.com", pszPass = "Circle Of Life",
                pszNonce = "dcd98b7102dd2f0e8b11d0f600bfb0c093", szNonceCount = "00000001", pszCNonce = "0a4f113b",
                pszQop = "auth", pszMethod = "GET", pszURI = "/dir/index.html"
            };
            m.CalResponseStr();
            // The inputs and expected hash form a fixed digest example, so any change in how the
            // MD5 stages are joined shows up here.
            Assert.Equal("6629fae49393a05397450978507c4ef1", m.Response);
            Assert.Contains("response=\"6629fae49393a05397450978507c4ef1\"", m.GetAuthorizationStr);
        }

        [Fact]
        public void WindowStartRegistersWithThePlatform()
        {
            StartStub();
            // Constructing Form1 must run registration. The flag is checked while the form exists,
            // and the using block disposes it afterwards.
            using (Form1 form = new Form1())
            {
                Assert.True(Config.RegisterFlag);
            }
            // The first common_*.log in the Log folder under the base RootPath must record the
            // start and success messages.
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(ManagerCenter.Base.Config.RootPath, "Log"), "common_*.log")[0]);
            Assert.Contains("启动", log);
            Assert.Contains("注册成功", log);
            // The device line is searched for across the next two stdout lines of the stub.
            Assert.Contains("registered device " + Config.VIID_ID, stub.StandardOutput.ReadLine() + stub.StandardOutput.ReadLine());
        }

        [Fact]
        public void WrongPasswordLeavesRegisterFlagFalse()
        {
            StartStub();
            Config.VIID_Pwd = "wrong";
            RegisterHelper_MyHttp help = new RegisterHelper_MyHttp();
            // The first request goes without credentials and must get 401 with a WWW-Authenticate
            // challenge. Answering it with the wrong password leaves RegisterFlag false.
            var response = help.Operate_Unauthorized();
            Assert.Equal(401, response.StatusCode);
            help.Operate_Authenticate(response.HTTPResponseHeader["WWW-Authenticate"]);
            Assert.False(Config.RegisterFlag);
        }

        [Fact]
        public void NoChallengeSendsNothingMoreAndNetworkErrorsAreNotThrown()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Config.VIID_HttpBase = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            // Neither a missing challenge nor a Basic challenge may send a request. The listener
            // is never accepted from, so it would show any pending connection.
            new RegisterHelper_MyHttp().Operate_Authenticate(null);
            new RegisterHelper_MyHttp().Operate_Authenticate("Basic realm=\"VIID\"");
            Assert.False(listener.Pending());
            listener.Stop();
            // With the listener stopped, the connection fails, and the client reports status 0 and
            // no headers instead of throwing.
            var response = new RegisterHelper_MyHttp().Operate_Unauthorized();
            Assert.Equal(0, response.StatusCode);
            Assert.Null(response.HTTPResponseHeader["WWW-Authenticate"]);
            Assert.False(Config.RegisterFlag);
        }
    }
}
