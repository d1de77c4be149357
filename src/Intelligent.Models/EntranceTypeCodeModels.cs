/*
 * Defines three identically shaped code tables, each implementing ITypeCode with an int Code and a
 * string Name. Each maps to its own table, with Code as the non-null primary key and Name
 * required. Each serializes as code and name. Because each has a parameterless constructor, any of
 * them can serve as the T for the get*Code query classes.
 */
using Intelligent.Models;
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 证件类型代码表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "AlvebexEntranceCertifiedTypeCodes")]
    public class EntranceCertifiedTypeCode : ITypeCode
    {
        /// <summary>
        /// Code is the primary key, so a list containing the same code twice cannot be stored as
        /// two separate rows.
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("code")]
        [Mark("编码")]
        public int Code { get; set; }
        [Column(CanBeNull = false)]
        [Mark("名称")]
        [JsonProperty("name")]
        public string Name { get; set; }
    }
    /// <summary>
    /// 出入口管理 下的事件类型表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "AlvebexEntranceEventTypeCodes")]
    public class EntranceEventTypeCode : ITypeCode
    {
        /// <summary>
        /// The key rule is the same as for certified types: one row per code.
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [Mark("编码")]
        [JsonProperty("code")]
        public int Code { get; set; }
        [JsonProperty("name")]
        [Column(CanBeNull = false)]
        [Mark("名称")]
        public string Name { get; set; }
    }
    /// <summary>
    /// 出入口管理 下的人员类型表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "AlvebexEntrancePersonTypeCodes")]
    public class EntrancePersonTypeCode : ITypeCode
    {
        /// <summary>
        /// The key rule is the same here, and the columns are mapped only through these attributes.
        /// </summary>
        [Mark("编码")]
        [JsonProperty("code")]
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public int Code { get; set; }
        [Mark("名称")]
        [JsonProperty("name")]
        [Column(CanBeNull = false)]
        public string Name { get; set; }
    }
}
