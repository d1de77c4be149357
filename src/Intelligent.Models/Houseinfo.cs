/*
 * Maps a house record to the AlvebexHouseinfos table and to JSON, with HouseCode as the primary
 * key. Newtonsoft serializes only JsonProperty members here. That makes the label and purpose
 * texts, rowTime, gis and the gisArea object JSON-only, and the gisArea string and equipment
 * columns without JSON names. BuildingNo and VillageName are lookups, not stored values. They
 * search the static Buildinfos and Cellinfos lists by this instance's codes, so those lists must
 * be filled before the names are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 房屋信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "AlvebexHouseinfos")]
    public class Houseinfo
    {
        #region 路径临时参数
        /// <summary>
        /// Shared by every Houseinfo instance. VillageName resolves against it, so replacing or
        /// clearing it changes the name every house reports.
        /// </summary>
        public static List<Cellinfo> Cellinfos = new List<Cellinfo>();
        /// <summary>
        /// Same sharing rule for buildings; BuildingNo reads its entries by BuildingCode.
        /// </summary>
        public static List<Buildinfo> Buildinfos = new List<Buildinfo>();
        #endregion

        #region 数据表映射
        /// <summary>
        /// 小区编码
        /// </summary>
        [Mark("小区编码")]
        [JsonProperty("villageCode")]
        [Column(CanBeNull = false, Name = "villageCode")]
        public string VillageCode { get; set; }

        /// <summary>
        /// 楼栋编码
        /// </summary>
        [Mark("楼栋编码")]
        [JsonProperty("buildingCode")]
        [Column(CanBeNull = false, Name = "buildingCode")]
        public string BuildingCode { get; set; }

        /// <summary>
        /// 房屋编码
        /// </summary>
        [Mark("房屋编码")]
        [JsonProperty("houseCode")]
        [Column(IsPrimaryKey = true, CanBeNull = false, Name = "houseCode")]
        public string HouseCode { get; set; }

        /// <summary>
        /// 楼层编号
        /// </summary>
        [Mark("楼层编号")]
        [JsonProperty("floor")]
        [Column(CanBeNull = false, Name = "floor")]
        public int Floor { get; set; }

        /// <summary>
        /// 房屋编号
        /// </summary>
        [Mark("房屋编号")]
        [JsonProperty("houseNo")]
        [Column(CanBeNull = false, Name = "houseNo")]
        public string HouseNo { get; set; }

        /// <summary>
        /// 房屋类别
        /// </summary>
        [Mark("房屋类别")]
        [JsonProperty("houseLabelCode")]
        [Column(CanBeNull = false, Name = "houseLabelCode")]
        public int HouseLabelCode { get; set; }


        /// <summary>
        /// 房屋类别
        /// </summary>
        [Mark("房屋类别")]
        [JsonProperty("houseLabel")]
        public string HouseLabel { get; set; }


        /// <summary>
        /// 房屋用途
        /// </summary>
        [Mark("房屋用途")]
        [JsonProperty("housePurposeCode")]
        [Column(CanBeNull = false, Name = "housePurposeCode")]
        public int HousePurposeCode { get; set; }

        /// <summary>
        /// 房屋用途
        /// </summary>
        [Mark("房屋用途")]
        [JsonProperty("housePurpose")]
        public string HousePurpose { get; set; }


        /// <summary>
        /// 房屋面积
        /// </summary>
        [Mark("房屋面积")]
        [JsonProperty("houseArea")]
        [Column(CanBeNull = false, Name = "houseArea")]
        public float  HouseArea { get; set; }

        /// <summary>
        /// 最大居住人数
        /// </summary>
        [Mark("最大居住人数")]
        [JsonProperty("personNumber")]
        [Column(CanBeNull = false, Name = "personNumber")]
        public int PersonNumber { get; set; }

        /// <summary>
        /// 房屋描述
        /// </summary>
        [Mark("房屋描述")]
        [JsonProperty("Note")]
        [Column(CanBeNull = true, Name = "Note")]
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
        public double companytradecodesAlt { get; set; }

        /// <summary>
        /// Stored in the gisArea column but has no JsonProperty, so it never appears in JSON. The
        /// JSON "gisArea" key binds to GisArea2 instead, and nothing in this class copies one into
        /// the other.
        /// </summary>
        [Mark("坐标")]
        [Column(CanBeNull = true, Name = "gisArea")]
        public string GisArea { get; set; }


        /// <summary>
        /// 坐标系编码
        /// </summary>
        [Mark("坐标系代码")]
        [JsonProperty("gisType")]
        [Column(CanBeNull = false, Name = "gisType")]
        public int GisType { get; set; }
        #region 非同步数据表

            /// <summary>
            /// 新增/更新时间
            /// </summary>
            [Mark("新增/更新时间")]
            [JsonProperty("rowTime")]
            public string RowTime { get; set; }
        #endregion
        #endregion

        #region 非数据表映射
        /// <summary>
        /// Carries JsonProperty but no Column attribute, so it exists only on the JSON side of this
        /// model.
        /// </summary>
        [JsonProperty("gis")]
        public GisWithType Gis { get; set; }

        /// <summary>
        /// Object form of the area under the JSON key "gisArea"; it shares that name with the
        /// GisArea column but not its type.
        /// </summary>
        [JsonProperty("gisArea")]
        public GisArea GisArea2 { get; set; }

        #region 新加
        /// <summary>
        /// 本地楼栋编码
        /// </summary>
        [Mark("本地楼栋编码")]
        [Column(CanBeNull = true, Name = "equipment")]

        public string Equipment { get; set; }

        #endregion

        #endregion

        #region 自定义临时变量

        /// <summary>
        /// 楼栋单元编号
        /// </summary>
        [Mark("楼栋-单元编号")]
        public string BuildingNo
        {
            // Returns the BuildingNo of the first Buildinfos entry whose BuildingCode equals this
            // one by ordinal, case-sensitive comparison. An empty code or no match gives an empty
            // string, never null. If two entries share code "B1", the earlier one wins.
            get
            {
                if (!string.IsNullOrEmpty(BuildingCode))
                {
                    var  target =  Buildinfos.Where(d => d.BuildingCode.Equals(BuildingCode)).FirstOrDefault();
                    if (target != null)
                    {
                        return target.BuildingNo;
                    }
                }
                return string.Empty;
            }
            // The setter discards its value, so assigning BuildingNo has no effect and every read
            // recomputes it.
            set { }
        }

        /// <summary>
        /// 小区名称
        /// </summary>
         [Mark("小区名")]
        public string VillageName
         {
             // Same lookup as BuildingNo, but against Cellinfos by VillageCode, returning that
             // entry's VillageName. A missing or unmatched code yields an empty string.
             get
             {
               if (!string.IsNullOrEmpty(VillageCode))
                 {
                     var target =  Cellinfos.Where(d=>d.VillageCode.Equals(VillageCode)).FirstOrDefault();
                     if (target != null)
                     {
                         return target.VillageName;
                     }
                 
                 }
               return string.Empty;
             }
             // Empty setter: assigned names are dropped, and the next read goes back to Cellinfos.
             set
             {
             }
         }
        #endregion
    }
}
