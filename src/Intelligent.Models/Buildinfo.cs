/*
 * Holds one building record that MyORM maps to the AlvebexBuildinfos table and Newtonsoft.Json
 * serializes, with its codes, floor and house counts, coordinates and geographic data. Only
 * members tagged JsonProperty reach JSON, so column-only members such as GisArea and Equipment
 * stay out of it. VillageName is not stored: it is looked up from VillageCode in the static
 * Cellinfos list shared by all instances, so that list must be filled before names resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyORM;
using Newtonsoft.Json;
namespace Intelligent.Models
{
    /// <summary>
    /// OptIn makes JsonProperty the only way into JSON, so a member without it is skipped even when
    /// it is a column.
    /// </summary>
    [Table(Name = "AlvebexBuildinfos")]
    [JsonObject(MemberSerialization.OptIn)]
    public class Buildinfo
    {

        /// <summary>
        /// Shared by every Buildinfo instance; while it is empty, every VillageName is an empty
        /// string.
        /// </summary>
        public static List<Cellinfo> Cellinfos = new List<Cellinfo>();

        /// <summary>
        /// 所属于小区
        /// </summary>
        ///
        [JsonProperty("villageCode")]
        [Mark("小区编码")]
        [MyORM.Column(CanBeNull = false, Name = "villageCode")]
        public string VillageCode { get; set; }

        /// <summary>
        /// 楼栋编码
        /// </summary>
        [JsonProperty("buildingCode")]
        [Column(IsPrimaryKey = true, CanBeNull = false, Name = "buildingCode")]
        [Mark("楼栋编码")]
        public string BuildingCode { get; set; }

        [JsonProperty("buildingNo")]
        [Column(CanBeNull = false, Name = "buildingNo")]
        [Mark("楼栋-单元编号")]
        public string BuildingNo { get; set; }

        /// <summary>
        /// 楼层数量
        /// </summary>
        [JsonProperty("floorTotal")]
        [Column(CanBeNull = false, Name = "floorTotal")]
        [Mark("楼层数")]
        public int FloorTotal { get; set; }

        /// <summary>
        /// 总户数
        /// </summary>
        [JsonProperty("houseTotal")]
        [Column(CanBeNull = false, Name = "houseTotal")]
        [Mark("户数")]
        public int HouseTotal { get; set; }

        [JsonProperty("Note")]
        [Mark("楼栋描述")]
        [Column(CanBeNull = true, Name = "Note")]
        public string Note { get; set; }


        #region 坐标


        /// <summary>
        /// 经度
        /// </summary>
        [JsonProperty("lon")]
        [Mark("经度")]
        [Column(CanBeNull = false, Name = "lon")]
        public double Lon { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [JsonProperty("lat")]
        [Mark("纬度")]
        [Column(CanBeNull = false, Name = "lat")]
        public double Lat { get; set; }

        /// <summary>
        /// 海拔
        /// </summary>
        [Mark("高度")]
        [JsonProperty("alt")]
        [Column(CanBeNull = true, Name = "alt")]
        public double Alt { get; set; }
        #endregion 坐标



        /// <summary>
        /// Column gisArea holds a string, while the JSON key gisArea belongs to GisArea2 below;
        /// this property is not serialized.
        /// </summary>
        [Column(CanBeNull = true, Name = "gisArea")]
        [Mark("坐标")]
        public string GisArea { get; set; }


        /// <summary>
        /// 地理坐标系主键
        /// </summary>
        [Mark("坐标系代码")]
        [JsonProperty("gisType")]
        [Column(CanBeNull = false, Name = "gisType")]
        public int GisType { get; set; }


        /// <summary>
        /// 行时间
        /// </summary>
        [Mark("新增/更新时间")]
        [JsonProperty("rowTime")]
        public string RowTime { get; set; }

        [JsonProperty("gis")]
        public GisWithType Gis { get; set; }

        [JsonProperty("gisArea")]
        public GisArea GisArea2 { get; set; }

        [Mark("本地楼栋编码")]
        [Column(CanBeNull = true, Name = "equipment")]
        public string Equipment { get; set; }




        [Mark("小区名")]
        public string VillageName
        {
            get
            {
                if (!string.IsNullOrEmpty(this.VillageCode))
                {
                    // Equals is a case-sensitive comparison, and when codes repeat the first
                    // matching Cellinfo wins.
                    Cellinfo cellinfo = Cellinfos.Where(d => d.VillageCode.Equals(this.VillageCode)).FirstOrDefault();
                    if (cellinfo != null)
                    {
                        return cellinfo.VillageName;
                    }
                }
                // Reached for a null or empty code or when nothing matches; for example, code A1
                // with no A1 entry gives an empty string.
                return string.Empty;
            }

            // Assignments are discarded, so the name always comes from Cellinfos.
            set
            { }
        }
    }
}
