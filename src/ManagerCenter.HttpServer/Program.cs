/*
 * Finds a certificate in the current user's Root store whose subject name contains TestServer. It
 * then runs MyHttpsServer's listen loop with that certificate on a background thread until Enter
 * is pressed.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace ManagerCenter.HttpServer
{
    internal static class Program
    {
        static void Main()
        {
            // The server name must match the name on the server certificate.
            X509Store store = new X509Store(StoreName.Root);
            store.Open(OpenFlags.ReadWrite);
            // validOnly false lets expired or untrusted matches through; the first match is the
            // one used.
            X509Certificate2Collection collection = store.Certificates.Find(X509FindType.FindBySubjectName, "TestServer", false);
            store.Close();
            if (collection.Count == 0)
            {
                return;
            }


            MyHttpsServer httpServer = new MyHttpsServer("127.0.0.1", 901);
            httpServer.ServerCertificate = collection[0];
            System.Threading.Thread thread = new System.Threading.Thread(httpServer.listen);
            thread.IsBackground = true;
            thread.Start();

            Console.ReadLine();
        }


    }

}
