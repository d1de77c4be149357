using System.Net;

namespace ManagerCenter.VIID.Http
{
    /// <summary>
    /// 平台应答: 状态码, 报文体和报文头(没有的头返回 null)
    /// </summary>
    public class MyHttpResponse
    {
        /// <summary>HTTP 状态码, 未连上平台时为 0</summary>
        public int StatusCode { get; set; }

        public string Body { get; set; }

        public WebHeaderCollection HTTPResponseHeader { get; set; } = new WebHeaderCollection();
    }
}
