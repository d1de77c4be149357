/*
 * Models the paged blacklist answer tied to the method name getBlackList: four paging integers and
 * a list of PersonBlackModel entries. Newtonsoft.Json reads both classes under OptIn rules. Each
 * entry carries a person code, an event code, a note, a picture URL and a notify flag.
 */
using Intelligent.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    /// <summary>
    /// The paging values default to 0 and blackList stays null when their keys are missing, so
    /// check for null before iterating the list.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetBlackList : PersonBase
    {
        public string Method()
        {
            return "getBlackList";
        }


        /// <summary>
        /// 此返回对象的以下返回属性，号码总数
        /// </summary>
        [JsonProperty("count")]
        public int count { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        [JsonProperty("page")]
        public int page { get; set; }
        /// <summary>
        /// 每页返回的条数
        /// </summary>
        [JsonProperty("page_size")]
        public int page_size { get; set; }
        /// <summary>
        /// 总共的页数
        /// </summary>
        [JsonProperty("total_page")]
        public int total_page { get; set; }

        /// <summary>
        /// 黑名单列表
        /// </summary>
        [JsonProperty("blackList")]
        public List<PersonBlackModel> blackList { get; set; }
    }

    /// <summary>
    /// Keys absent from the JSON leave the defaults: null for PersonCode, Note and Url, 0 for
    /// EventCode and false for Notify.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonBlackModel
    {

        /// <summary>
        /// 人员编码
        /// </summary>
        [JsonProperty("personCode")]
        public string PersonCode { get; set; }


        /// <summary>
        /// 黑名单事件编码
        /// </summary>
        [JsonProperty("eventCode")]
        public int EventCode { get; set; }


        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("note")]
        public string Note { get; set; }

        /// <summary>
        /// 头像URL
        /// </summary>
        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// 是否通知（true：通知；false：不通知）
        /// </summary>
        [JsonProperty("notify")]
        public bool Notify { get; set; }
    }
}
