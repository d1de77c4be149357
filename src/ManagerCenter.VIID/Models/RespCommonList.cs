/*
 * Common platform reply shape, {"ResponseStatusListObject":{"ResponseStatusObject":[status,
 * ...]}}, where each status holds RequestURL, StatusCode, StatusString, Id and LocalTime. All five
 * are strings, so StatusCode is held as text: with Newtonsoft a JSON 0 and a JSON "0" both read
 * into the string "0".
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Intelligent.Models;
namespace ManagerCenter.VIID.Models
{
    /// <summary>
    /// 通用反馈格式
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class RespCommonList
    {
        /// <summary>
        /// 响应状态列表
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public class RespResponseStatusListObject
        {
            [MarkAttribute("ResponseStatusObject")]
            [JsonProperty("ResponseStatusObject")]
            public List<RespResponseStatus> ResponseStatusObject { get; set; }
        }
        /// <summary>
        /// When deserializing with Newtonsoft, a key missing from the reply leaves its property
        /// null, so any field here can be null after parsing.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public class RespResponseStatus
        {
            /// <summary>
            /// 请求链接
            /// </summary>
            [MarkAttribute("RequestURL")]
            [JsonProperty("RequestURL")]
            public String RequestURL { get; set; }

            /// <summary>
            /// 返回状态码
            /// </summary>
            [MarkAttribute("StatusCode")]
            [JsonProperty("StatusCode")]
            public String StatusCode { get; set; }

            /// <summary>
            /// 返回状态描述
            /// </summary>
            [MarkAttribute("StatusString")]
            [JsonProperty("StatusString")]
            public String StatusString { get; set; }

            /// <summary>
            /// 资源标识
            /// </summary>
            [MarkAttribute("Id")]
            [JsonProperty("Id")]
            public String Id { get; set; }            

	        /// <summary>
	        /// 操作时间	北京时间
	        /// </summary>
            [MarkAttribute("LocalTime")]
	        [JsonProperty("LocalTime")]
	        public String LocalTime{ get; set; }
        }





        /// <summary>
        /// Root property; null after parsing if the reply lacks this key.
        /// </summary>
        [MarkAttribute("ResponseStatusListObject")]
        [JsonProperty("ResponseStatusListObject")]
        public RespResponseStatusListObject ResponseStatusListObject { get; set; }
    }
}
