using System;


using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 派出所信息表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "PoliceStationInfos")]
    public class PoliceStationInfo
    {
        /// <summary>
        /// 派出所编码，由公安部规定
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false),JsonProperty("code"),Mark("编码")]
        public int Code { get; set; }
        /// <summary>
        /// 派出所名称
        /// </summary>
        [Column(CanBeNull = false),JsonProperty("name")]
        public String Name { get; set; }
        /// <summary>
        /// 派出所地址
        /// </summary>
        [Column(CanBeNull = true),JsonProperty("address")]
        public string Address { get; set; }
        /// <summary>
        /// 派出所电话
        /// </summary>
        [Column(CanBeNull = true), JsonProperty("tel"), Mark("电话")]
        public string Tel { get; set; }
        /// <summary>
        /// 派出所联系人
        /// </summary>
        [Column(CanBeNull = true), JsonProperty("liaison"), Mark("联系人")]
        public string Liaison { get; set; }
        /// <summary>
        /// 派出所手机号码
        /// </summary>
        [Column(CanBeNull = true), JsonProperty("handphone"), Mark("联系手机")]
        public string Handphone { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [Column(CanBeNull = false), JsonProperty("state")]
        public string State { get; set; }
    }
}
