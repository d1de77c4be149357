/*
 * Holds one entrance of a village, stored in EntranceInfos and exchanged as JSON. Floor and the
 * string GisLine are table columns without JsonProperty, so under opt-in serialization they never
 * appear in JSON. The JSON key "gisLine" is bound instead to the GisLine2 object, and Gis is
 * JSON-only. No code here converts between the string column and the GisLine2 object.
 */
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    [Table(Name = "EntranceInfos")]
    [JsonObject(MemberSerialization.OptIn)]
    public class EntranceInfo
    {
        [JsonProperty("villageCode"),Column(CanBeNull=false,Name="villageCode"),Mark("小区编码")]
        public string VillageCode { get; set; }

        /// <summary>
        /// EntranceCode alone is the primary key.
        /// </summary>
        [JsonProperty("entranceCode"),Column(IsPrimaryKey=true,CanBeNull=false,Name="entranceCode"),Mark("出入口编码")]
        public string EntranceCode { get; set; }

        [JsonProperty("name"),Column(CanBeNull=false,Name="name"),Mark("出入口名称")]
        public string Name { get; set; }

        [JsonProperty("picUrl"),Column(CanBeNull=true,Name="picUrl"),Mark("照片")]
        public string PicUrl { get; set; }

        [JsonProperty("lon"),Column(CanBeNull=false,Name="lon"),Mark("经度")]
        public double Lon { get; set; }

        [JsonProperty("lat"),Column(CanBeNull=false,Name="lat"),Mark("纬度")]
        public double Lat { get; set; }

        [JsonProperty("alt"),Column(CanBeNull=true,Name="alt"),Mark("高度")]
        public double Alt { get; set; }

        [Column(CanBeNull=true,Name="floor"),Mark("楼层")]
        public int Floor { get; set; }

        /// <summary>
        /// The C# property GisLine is the column "gisLine", while the JSON "gisLine" key belongs to
        /// GisLine2, so the two do not clash in serialization.
        /// </summary>
        [Column(CanBeNull=true,Name="gisLine"),Mark("坐标")]
        public string GisLine { get; set; }

        [JsonProperty("gisType"), Column(CanBeNull = false, Name = "gisType"), Mark("坐标系代码")]
        public int GisType { get; set; }

        [JsonProperty("gis")]
        public GisWithTypeAndFloor Gis { get; set; }

        [JsonProperty("gisLine")]
        public GisLine GisLine2 { get; set; }
    }
}
