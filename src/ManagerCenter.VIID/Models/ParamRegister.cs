/*
 * Register request body, serialized as {"RegisterObject":{"DeviceID":...}}; it has the keepalive
 * body's shape but its own wrapper key and nested type.
 */
using System;
using Newtonsoft.Json;
using Intelligent.Models;
namespace ManagerCenter.VIID.Models
{
    /// <summary>
    /// 平台注册请求
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ParamRegister
    {
        [JsonObject(MemberSerialization.OptIn)]
        public class ParamRegisterObject
        {
            /// <summary>
            /// 接入系统标识
            /// </summary>
            [JsonProperty("DeviceID")]
            [MarkAttribute("DeviceID")]
            public String DeviceID { get; set; }
        }

        /// <summary>
        /// A null RegisterObject gives {"RegisterObject":null} under default settings.
        /// </summary>
        [MarkAttribute("RegisterObject")]
        [JsonProperty("RegisterObject")]
        public ParamRegisterObject RegisterObject { get; set; }
    }
}
