using System;
using System.IO;

namespace ManagerCenter.HttpServer
{
    public interface IRequest
    {
        void handleGETRequest(HttpProcessor p);
        void handlePOSTRequest(HttpProcessor p, MemoryStream memo);
        bool ReturnSteamMethod(HttpProcessor p, String s, string filetype = "text/html");
        bool ReturnSteamMethod(HttpProcessor p, byte[] s, string filetype = "text/html");
    }
}
