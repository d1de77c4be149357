/*
 * Maps one blacklist entry per person to the AlvebexPersonBlacks table through the MyORM
 * attributes, keyed by PersonCode, and to JSON with Newtonsoft opt-in serialization, so only
 * members carrying JsonProperty are read or written.
 */
using Intelligent.Models;
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 人员的黑名单配置
    /// </summary>
    [TableAttribute(Name = "AlvebexPersonBlacks")]
    [JsonObject(MemberSerialization.OptIn)]
    public class AlvebexPersonBlack
    {

        /// <summary>
        /// 编码
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true, CanBeNull = false), Mark("personCode")]
        [JsonProperty("personCode")]
        public string PersonCode { get; set; }

        /// <summary>
        /// 事件编码
        /// </summary>
        [ColumnAttribute, Mark("eventCode")]
        [JsonProperty("eventCode")]
        public int EventCode { get; set; }


        /// <summary>
        /// 备注
        /// </summary>
        [ColumnAttribute, Mark("note"), JsonProperty("note")]
        public string Note { get; set; }
        /// <summary>
        /// Only PersonCode sets CanBeNull = false; Url and Notify, like the other non-key members,
        /// use a bare ColumnAttribute.
        /// </summary>
        [ColumnAttribute, JsonProperty("url"), Mark("url")]
        public string Url { get; set; }

        [JsonProperty("notify"), ColumnAttribute, Mark("notify")]
        public int Notify { get; set; }

    }
}
