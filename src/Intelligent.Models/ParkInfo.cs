/*
 * Maps a parking lot to the ParkInfos table and to JSON, keyed by ParkCode and tied to a village
 * by VillageCode. As in Houseinfo, Newtonsoft sees only members with JsonProperty. So Floor and
 * the gisArea string are database-only, while Gis and the gisArea object are JSON-only. GisType is
 * a required column and JSON field that carries the coordinate system code alongside Lon, Lat and
 * Alt.
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 停车场信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "ParkInfos")]
    public class ParkInfo
    {
        #region 数据表映射
        /// <summary>
        /// 小区编码
        /// </summary>
        [Mark("小区编码")]
        [JsonProperty("villageCode")]
        [Column(CanBeNull = false, Name = "villageCode")]
        public string VillageCode { get; set; }

        /// <summary>
        /// 停车场编号
        /// </summary>
        [Mark("停车场编号")]
        [JsonProperty("parkCode")]
        [Column(IsPrimaryKey = true, CanBeNull = false, Name = "parkCode")]
        public string ParkCode { get; set; }

        /// <summary>
        /// 停车场名称
        /// </summary>
        [Mark("停车场名称")]
        [JsonProperty("parkName")]
        [Column(CanBeNull = false, Name = "parkName")]
        public string ParkName { get; set; }

        /// <summary>
        /// 车位数量
        /// </summary>
        [Mark("车位数量")]
        [JsonProperty("parkNum")]
        [Column(CanBeNull = true, Name = "parkNum")]
        public int ParkNum { get; set; }

        /// <summary>
        /// 情况备注
        /// </summary>
        [Mark("情况备注")]
        [JsonProperty("note")]
        [Column(CanBeNull = true, Name = "note")]
        public string Note { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [Mark("经度")]
        [JsonProperty("lon")]
        [Column(CanBeNull = false, Name = "lon")]
        public double Lon { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [Mark("纬度")]
        [JsonProperty("lat")]
        [Column(CanBeNull = false, Name = "lat")]
        public double Lat { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        [Mark("高度")]
        [JsonProperty("alt")]
        [Column(CanBeNull = true, Name = "alt")]
        public double Alt { get; set; }

        /// <summary>
        /// 楼层
        /// </summary>
        [Mark("楼层")]
        [Column(CanBeNull = true, Name = "floor")]
        public string Floor { get; set; }


        /// <summary>
        /// String form of the area, kept in the gisArea column. It is left out of JSON, where the
        /// key "gisArea" belongs to GisArea2, and nothing in this class converts between them.
        /// </summary>
        [Mark("坐标")]
        [Column(CanBeNull = true, Name = "gisArea")]
        public string GisArea { get; set; }


        /// <summary>
        /// 坐标系编码
        /// </summary>
        [Mark("坐标系代码")]
        [JsonProperty("gisType")]
        [Column(CanBeNull = false,Name="gisType")]
        public int GisType { get; set; }
        #endregion

        #region 非数据表映射

        /// <summary>
        /// Position object exchanged under JSON "gis". It has no Column attribute and is not
        /// derived from Lon, Lat or GisType anywhere in this class.
        /// </summary>
        [JsonProperty("gis")]
        public GisWithType Gis { get; set; }

        [JsonProperty("gisArea")]
        public GisArea GisArea2 { get; set; }

        #endregion

    }
}
