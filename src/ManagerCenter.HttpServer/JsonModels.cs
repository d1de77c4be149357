/*
 * Shapes for JSON requests and replies: a request carries Id, typed Params and a Tags map, a reply
 * carries Id, Error and Result, and the picture classes name a file or hold its bytes. Mycontrol
 * keeps one multipart part's name, file name, content type, and its text or bytes.
 */
using System.Collections.Generic;

namespace ManagerCenter.HttpServer
{
    /// <summary>JSON 请求: Params 为请求参数, Tags 的 "stream" 为上传内容</summary>
    public class JsonRequest<T>
    {
        public string Id { get; set; }
        public T Params { get; set; }
        public Dictionary<string, object> Tags { get; set; }
    }

    /// <summary>JSON 应答</summary>
    public class JsonResponse
    {
        public string Id { get; set; }
        public object Error { get; set; }
        public object Result { get; set; }
    }

    /// <summary>下载参数: Files 目录下的文件名</summary>
    public class PictureDownParams
    {
        public string Name { get; set; }
    }

    /// <summary>上传参数: 保存到 Files 目录下的文件名</summary>
    public class PictureUpParams
    {
        public string Name { get; set; }
    }

    public class PictureDownResult
    {
        /// <summary>
        /// With Json.NET a byte array travels as one Base64 string.
        /// </summary>
        public byte[] Stream { get; set; }
    }

    public class PicJsonObj
    {
        public byte[] Stream { get; set; }
    }

    /// <summary>表单(multipart)中的一项</summary>
    public class Mycontrol
    {
        public string name;
        public string filename;
        public string ContentType;
        public string value;
        public byte[] arr;
    }
}
