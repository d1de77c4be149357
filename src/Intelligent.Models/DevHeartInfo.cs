using MyORM;
using Newtonsoft.Json;
using System;

namespace Intelligent.Models
{
    /// <summary>
    /// 设备心跳信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "DevHeartInfos")]
    public class DevHeartInfo
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("deviceCode")]
        [Mark("设备编号")]
        public string DeviceCode { get; set; }

        /// <summary>
        /// 心跳时间yyyyMMddHHmmss
        /// </summary> 
        [Column(CanBeNull = false, WriteFormat = "yyyyMMddHHmmss")]
        [JsonProperty("heartTime")]
        [Mark("心跳时间")]
        public DateTime HeartTime { get; set; }
         

        /// <summary>
        /// 是否在线
        /// </summary> 
        [Column(CanBeNull = false)]
        [JsonProperty("online")]
        [Mark("是否在线")]
        public int Online { get; set; }

        /// <summary>
        /// 是否屏蔽
        /// </summary> 
        [Column(CanBeNull = true)]
        [JsonProperty("shield")]
        [Mark("是否屏蔽")]
        public int Shield { get; set; }

        /// <summary>
        /// 屏蔽时间 上次
        /// </summary>
        [Column(CanBeNull = true)]
        [JsonProperty("shieldTime")]
        [Mark("屏蔽时间")]
        public DateTime ShieldTime { get; set; }

        /// <summary>
        /// 屏蔽次数
        /// </summary>
        [Column(CanBeNull = true)]
        [JsonProperty("shieldNumber")]
        [Mark("屏蔽次数")]
        public int ShieldNumber { get; set; }

        /// <summary>
        /// 其它备注信息
        /// </summary>
        [Column(CanBeNull = true)]
        [JsonProperty("note")]
        [Mark("备注信息")]
        public int Note { get; set; }

        /// <summary>
        /// 经度
        /// </summary> 
        [Column(CanBeNull = false, Name = "lon")]
        [JsonProperty("lon")]
        [Mark("经度")]
        public double Lon { get; set; }

        /// <summary>
        /// 纬度
        /// </summary> 
        [Column(CanBeNull = false, Name = "lat")]
        [JsonProperty("lat")]
        [Mark("纬度")]
        public double Lat { get; set; }


        /// <summary>
        /// 高度
        /// </summary> 
        [Column(CanBeNull = true, Name = "alt")]
        [JsonProperty("alt")]
        [Mark("高度")]
        public double Alt { get; set; }

        /// <summary>
        /// 楼层编号
        /// </summary> 
        [Column(CanBeNull = true, Name = "floor")]
        [JsonProperty("floor")]
        [Mark("楼层编号")]
        public string Floor { get; set; }

        /// <summary>
        /// 坐标类型代码 1BD09 | 2BD09ll | 3WGS84ll | 4SGCJ02ll | 99未知
        /// </summary> 
        [Column(CanBeNull = false, Name = "gisType")]
        [JsonProperty("gisType")]
        [Mark("坐标系代码")]
        public int GisType { get; set; }

        /// <summary>
        /// 信息来源 1手持设备 | 2自动录入 | 3CPS定位
        /// </summary>
        [Column(CanBeNull = true, Name = "infoSource")]
        [JsonProperty("infoSource")]
        [Mark("信息来源")]
        public string InfoSource { get; set; }
    }
}
