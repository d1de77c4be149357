/*
 * Runs the same request pipeline as HttpProcessor, but over TLS. process wraps the socket in an
 * SslStream and completes a TLS 1.2 server handshake that requires a client certificate. It then
 * logs the negotiated security details and parses and dispatches the request. SslStream calls
 * ValidateClientCertificate during the handshake to decide whether to accept the client
 * certificate. Because ns is set to the SslStream, bytes that owners write to ns are encrypted.
 */
using ManagerCenter.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System;
using System.Linq;

namespace ManagerCenter.HttpServer
{
    /// <summary>
    /// https处理类
    /// </summary>
    public class HttpsProcessor : HttpProcessor
    {
        /// <summary>
        /// This must be set before process runs. The handshake presents it, and the client check
        /// compares issuers against it.
        /// </summary>
        public X509Certificate serverCertificate{get;set;}

        public HttpsProcessor(TcpClient s, IRequest srv, X509Certificate x509Certificate) : base(s, srv)
        {
            serverCertificate = x509Certificate;
        }

        public override void process()
	    {
            try
            {
                try
                {
                    // Passing false means closing the SslStream also closes the socket's stream.
                    // The callback checks the client certificate during AuthenticateAsServer.
                    SslStream sslStream = new SslStream(socket.GetStream(), false,
                    new RemoteCertificateValidationCallback(ValidateClientCertificate), null);
                    // ns is set before the handshake, so it never refers to the plain socket
                    // stream.
                    ns = sslStream;
                  
                    try
                    {
                        // 指定服务器的SSL证书，客户端必须使用SSL/TLS 1.2。这个参数不可省略 SslProtocols.Tls12
                        sslStream.AuthenticateAsServer(serverCertificate, clientCertificateRequired: true,
                        enabledSslProtocols: SslProtocols.Tls12, checkCertificateRevocation: false);

                        // 显示连接的有关信息
                        DisplaySecurityLevel(sslStream);
                        DisplaySecurityServices(sslStream);
                        DisplayCertificateInformation(sslStream);
                        DisplayStreamProperties(sslStream);

                        // The buffered reader and writer wrap the SslStream, so request bytes
                        // arrive decrypted and written headers leave encrypted.
                        inputStream = new BufferedStream(sslStream);
                        outputStream = new StreamWriter(new BufferedStream(sslStream));

                        parseRequest();
                        readHeaders();
                        // As in the base class, methods other than GET and POST get no response.
                        if (http_method.Equals("GET"))
                        {
                            handleGETRequest();
                        }
                        else if (http_method.Equals("POST"))
                        {
                            handlePOSTRequest();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // outputStream is still null if the handshake fails before it is created,
                    // hence the check. Handshake and request errors are dropped here without
                    // logging.
                    if (outputStream != null)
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
                // FinishEvent fires on success and failure alike, so the server drops this
                // processor from its live list.
                finishMethod();
            }
         
	    }

        /// <summary>
        /// A client certificate is accepted only if its issuer string equals the server
        /// certificate's issuer exactly and it has no policy errors; a certificate outside its
        /// validity period is refused.
        /// </summary>
        public bool ValidateClientCertificate(object sender,
   X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // The issuer strings must match exactly before policy errors are even checked; a
            // mismatch returns false without logging.
            if (serverCertificate.Issuer.Equals(certificate.Issuer) == false)
            {
                return false;
            }

            // A certificate with no policy errors is accepted. Any error leads to false at the
            // end, after logging.
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;            
            
            Log.Log_Com(string.Format("Certificate error: {0}", sslPolicyErrors));

            // Every case logs the chain status the same way. A combination of flags, such as chain
            // errors plus a name mismatch, falls to default.
            switch (sslPolicyErrors)
            {
                case SslPolicyErrors.RemoteCertificateChainErrors:
                    Log.Log_Com(string.Format("Certificate china error: {0}", string.Join(",", chain.ChainStatus)));
                    break;
                case SslPolicyErrors.RemoteCertificateNameMismatch:
                    Log.Log_Com(string.Format("Certificate china error: {0}", string.Join(",", chain.ChainStatus)));
                    break;
                case SslPolicyErrors.RemoteCertificateNotAvailable:
                    Log.Log_Com(string.Format("Certificate china error: {0}", string.Join(",", chain.ChainStatus)));
                    break;
                default:
                    Log.Log_Com(string.Format("Certificate china error: {0}", string.Join(",", chain.ChainStatus)));
                    break;
            }
           
            return false;
        }

        void DisplaySecurityLevel(SslStream stream)
        {
            // The Display methods only log properties of the authenticated stream, each as one log
            // entry with its lines joined by CR LF.
            string s = string.Format("Cipher: {0} strength {1}", stream.CipherAlgorithm, stream.CipherStrength);
            s += "\r\n";
            s += string.Format("Hash: {0} strength {1}", stream.HashAlgorithm, stream.HashStrength);
            s += "\r\n";
            s += string.Format("Key exchange: {0} strength {1}", stream.KeyExchangeAlgorithm, stream.KeyExchangeStrength);
            s += "\r\n";
            s += string.Format("Protocol: {0}", stream.SslProtocol);
            Log.Log_Com("DisplaySecurityLevel:" + s);
        }

        void DisplaySecurityServices(SslStream stream)
        {
            string s = string.Format("Is authenticated: {0} as server? {1}", stream.IsAuthenticated, stream.IsServer);
            s += "\r\n";
            s += string.Format("IsSigned: {0}", stream.IsSigned);
            s += "\r\n";
            s += string.Format("Is Encrypted: {0}", stream.IsEncrypted);
            Log.Log_Com("DisplaySecurityServices:" + s);
        }

        void DisplayStreamProperties(SslStream stream)
        {
            string s = string.Format("Can read: {0}, write {1}", stream.CanRead, stream.CanWrite);
            s += "\r\n";
            s += string.Format("Can timeout: {0}", stream.CanTimeout);
            Log.Log_Com("DisplayStreamProperties:" + s);
        }

        void DisplayCertificateInformation(SslStream stream)
        {
            // Logs whether revocation was checked, then the subject and validity dates of the
            // local certificate and the client certificate, or notes that either one is null.
            string s=string.Format("Certificate revocation list checked: {0}", stream.CheckCertRevocationStatus);
            
            Log.Log_Com(s);

            X509Certificate localCertificate = stream.LocalCertificate;
            if (stream.LocalCertificate != null)
            {
                s = 
                    string.Format(
                    "Local cert was issued to {0} and is valid from {1} until {2}.",
                    localCertificate.Subject,
                    localCertificate.GetEffectiveDateString(),
                    localCertificate.GetExpirationDateString());

                Log.Log_Com(s);
            }
            else
            {
                s = "Local certificate is null.";
                Log.Log_Com(s);
            }
            // Display the properties of the client's certificate.
            X509Certificate remoteCertificate = stream.RemoteCertificate;
            if (stream.RemoteCertificate != null)
            {
                s =
                    string.Format(
                    "Remote cert was issued to {0} and is valid from {1} until {2}.",
                    remoteCertificate.Subject,
                    remoteCertificate.GetEffectiveDateString(),
                    remoteCertificate.GetExpirationDateString());

                Log.Log_Com(s);
            }
            else
            {
                s = "Remote certificate is null.";
                Log.Log_Com(s);
            }
        
        }
    } 
}
