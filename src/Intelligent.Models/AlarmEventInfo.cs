/*
 * Holds one alarm or event record in a shape shared by two mappings. The Table and Column
 * attributes bind each stored property to a column of AlarmEventInfos. JsonObject with OptIn makes
 * Json.NET read and write only the members marked JsonProperty. Each public property passes
 * straight through to a private backing field with no checks or conversions, so values arrive
 * exactly as the ORM, the JSON reader or a caller set them. Gis is the one JSON member that has no
 * Column attribute.
 */
using MyORM;
using Newtonsoft.Json;
using System;

namespace Intelligent.Models
{
    /// <summary>
    /// 报警/事件信息表
    /// </summary>
    [Table(Name = "AlarmEventInfos")]
    [JsonObject(MemberSerialization.OptIn)]
    public class AlarmEventInfo
    {
        /// <summary>
        /// Backing fields for the properties below. They hold type defaults (null strings, 0
        /// numbers, DateTime.MinValue) until a setter, the ORM or the JSON reader fills them.
        /// </summary>
        private string deviceCode;
        private int channel;
        private int eventSystem;
        private int eventType;
        /// <summary>
        /// The spelling evenTime is used unchanged as both the column name and the JSON key of
        /// EvenTime. Renaming the C# property leaves those keys alone, but changing the key text
        /// changes what is read and written.
        /// </summary>
        private DateTime evenTime;
        /// <summary>
        /// Exposed as DataReTime but stored and sent under the name dataTime, so queries and JSON
        /// payloads have to use dataTime rather than the property name.
        /// </summary>
        private DateTime dataReTime;
        private string relPerson;
        private string dealPerson;
        private string note;
        /// <summary>
        /// Lon, Lat and Alt are plain doubles whose ranges the code does not check, and an unset
        /// value reads as 0.
        /// </summary>
        private double lon;
        private double lat;
        private double alt;
        private string floor;
        private int gisType;
        private string infoSource;

        /// <summary>
        /// Position bundle carried only in JSON under the key gis. Its property has no Column
        /// attribute, so it sits beside the flat lon, lat, alt, floor and gisType columns rather
        /// than replacing them. Nothing here keeps the two in step.
        /// </summary>
        private GisWithTypeAndFloor gis;

        /// <summary>
        /// 设备代码
        /// </summary>
        [Mark("设备编号")]
        [Column(Name = "deviceCode", CanBeNull = false)]
        [JsonProperty("deviceCode")]
        public string DeviceCode { get { return deviceCode; } set { deviceCode = value; } }
        /// <summary>
        /// 通道
        /// </summary>
        [Mark("设备通道")]
        [Column(Name = "channel", CanBeNull = false)]
        [JsonProperty("channel")]
        public int Channel { get { return channel; } set { channel = value; } }
        /// <summary>
        /// 事件系统
        /// </summary>
        [Mark("事件系统")]
        [Column(Name = "eventSystem", CanBeNull = false)]
        [JsonProperty("eventSystem")]
        public int EventSystem { get { return eventSystem; } set { eventSystem = value; } }
        /// <summary>
        /// 事件类型
        /// </summary>
        [Mark("事件类型")]
        [Column(Name = "eventType", CanBeNull = false)]
        [JsonProperty("eventType")]
        public int EventType { get { return eventType; } set { eventType = value; } }
        /// <summary>
        /// 事件发生时间
        /// </summary>
        [Mark("发生时间")]
        [Column(Name = "evenTime", CanBeNull = false)]
        [JsonProperty("evenTime")]
        public DateTime EvenTime { get { return evenTime; } set { evenTime = value; } }
        /// <summary>
        /// 数据接收时间
        /// </summary>
        [Mark("接收时间")]
        [Column(Name = "dataTime", CanBeNull = false)]
        [JsonProperty("dataTime")]
        public DateTime DataReTime { get { return dataReTime; } set { dataReTime = value; } }
        
        /// <summary>
        /// 关联对象
        /// </summary>
        [Mark("关联对象")]
        [Column(Name = "relPerson", CanBeNull = true)]
        [JsonProperty("relPerson")]
        public string RelPerson { get { return relPerson; } set { relPerson = value; } }
        /// <summary>
        /// 处置人员
        /// </summary>
        [Mark("处置人员")]
        [Column(Name = "dealPerson", CanBeNull = true)]
        [JsonProperty("dealPerson")]
        public string DealPerson { get { return dealPerson; } set { dealPerson = value; } }
        /// <summary>
        /// 备注信息
        /// </summary>
        [Mark("备注信息")]
        [Column(Name = "note", CanBeNull = true)]
        [JsonProperty("note")]
        public string Note { get { return note; } set { note = value; } }
        /// <summary>
        /// 经度
        /// </summary>
        [Mark("经度")]
        [Column(Name = "lon", CanBeNull = false)]
        [JsonProperty("lon")]
        public double Lon { get { return lon; } set { lon = value; } }
        /// <summary>
        /// 纬度
        /// </summary>
        [Mark("纬度")]
        [Column(Name = "lat", CanBeNull = false)]
        [JsonProperty("lat")]
        public double Lat { get { return lat; } set { lat = value; } }
        /// <summary>
        /// 海拔
        /// </summary>
        [Mark("高度")]
        [Column(Name = "alt", CanBeNull = true)]
        [JsonProperty("alt")]
        public double Alt { get { return alt; } set { alt = value; } }
        /// <summary>
        /// 楼层编号
        /// </summary>
        [Mark("楼层编号")]
        [Column(Name = "floor", CanBeNull = false)]
        [JsonProperty("floor")]
        public string Floor { get { return floor; } set { floor = value; } }
        /// <summary>
        /// 坐标系代码
        /// </summary>
        [Mark("坐标系代码")]
        [Column(Name = "gisType", CanBeNull = false)]
        [JsonProperty("gisType")]
        public int GisType { get { return gisType; } set { gisType = value; } }
        /// <summary>
        /// 信息来源
        /// </summary>
        [Mark("信息来源")]
        [Column(Name = "infoSource", CanBeNull = true)]
        [JsonProperty("infoSource")]
        public string InfoSource { get { return infoSource; } set { infoSource = value; } }

        [JsonProperty("gis")]
        public GisWithTypeAndFloor Gis { get { return gis; } set { gis = value; } }
    }

}
