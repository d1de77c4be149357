/*
 * Request contract implemented by HttpsServer: GET and POST handlers plus two overloads that write
 * a 200 response with a text or byte body.
 */
using System;
using System.IO;

namespace ManagerCenter.HttpServer
{
    public interface IRequest
    {
        void handleGETRequest(HttpProcessor p);
        void handlePOSTRequest(HttpProcessor p, MemoryStream memo);
        bool ReturnStreamMethod(HttpProcessor p, String s, string filetype = "text/html");
        bool ReturnStreamMethod(HttpProcessor p, byte[] s, string filetype = "text/html");
    }
}
