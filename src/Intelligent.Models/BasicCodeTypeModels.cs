using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 居民区数据类型
    /// </summary>
    [Table(Name = "AlvebexBasicDistrictCodeTypes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class BasicDistrictCodeType
    {
        /// <summary>
        /// 编码
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("code"), Mark("编码")]
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Column(CanBeNull = false)]
        [JsonProperty("name"), Mark("名称")]
        public string Name { get; set; }
    }

    /// <summary>
    /// 街道数据类型
    /// </summary>
    [Table(Name = "AlvebexBasicStreetCodeTypes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class BasicStreetCodeType
    {
        /// <summary>
        /// 编码
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("code"), Mark("编码")]
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Column(CanBeNull =false)]
        [JsonProperty("name"), Mark("名称")]
        public string Name { get; set; }
    }

    /// <summary>
    /// 道路数据类型
    /// </summary>
    [Table(Name = "AlvebexBasicRoadCodeTypes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class BasicRoadCodeType
    {
        /// <summary>
        /// 编码
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("code"), Mark("编码")]
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Column(CanBeNull = false)]
        [JsonProperty("name"), Mark("名称")]
        public string Name { get; set; }
    }

    /// <summary>
    /// 国籍地区数据类型
    /// </summary>
    [Table(Name = "AlvebexBasicNationalityCodeTypes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class BasicNationalityCodeType
    {
        /// <summary>
        /// 编码
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("code"), Mark("编码")]
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Column(CanBeNull = false)]
        [JsonProperty("name"), Mark("名称")]
        public string Name { get; set; }
    }
}
