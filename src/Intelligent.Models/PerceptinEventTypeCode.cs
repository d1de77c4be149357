/*
 * A code and name pair stored in PerceptinEventTypeCodes, serialized as "code" and "name", and
 * exposed through ITypeCode.
 */
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    /// <summary>
    /// The class maps to PerceptinEventTypeCodes with Code as its only primary key column.
    /// </summary>
    [Table(Name = "PerceptinEventTypeCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class PerceptinEventTypeCode : ITypeCode
    {
        /// <summary>
        /// 编码
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("code")]
        [Mark("编码")]
        public int Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        [Mark("名称")]
        [Column(CanBeNull = false)]
        public string Name { get; set; }
    }
}
