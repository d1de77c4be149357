/*
 * Describes a company record stored in CompanyInfos and exchanged as JSON. It carries the
 * company's village, name, type code, address, picture and position. The position appears twice:
 * as separate lon, lat, alt and gisType columns, and as the nested Gis object. Gis is serialized
 * but has no Column attribute. Neither form is derived from the other in this class.
 */
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    [Table(Name = "CompanyInfos")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CompanyInfo
    {
        /// <summary>
        /// CompanyID and CompanyCode are both flagged IsPrimaryKey, so the row key is composite
        /// over the two.
        /// </summary>
        [JsonProperty("companyID"), Column(IsPrimaryKey = true, CanBeNull = false, Name = "companyID"), Mark("单位编码")]
        public string CompanyID { get; set; }

        [JsonProperty("companyCode"),Column(IsPrimaryKey=true,CanBeNull=false,Name="companyCode"),Mark("单位编码")]
        public string CompanyCode { get; set; }

        [JsonProperty("villageCode"),Column(CanBeNull=false,Name="villageCode"),Mark("小区编码")]
        public string VillageCode { get; set; }

        [JsonProperty("companyName"),Column(CanBeNull=false,Name="companyName"),Mark("实有单位名称")]
        public string CompanyName { get; set; }

        [JsonProperty("companyType"),Column(CanBeNull=false,Name="companyType"),Mark("单位性质代码")]
        public int CompanyType { get; set; }

        [JsonProperty("companyAdress"),Column(CanBeNull=false,Name="companyAdress"),Mark("实有单位地址")]
        public string CompanyAdress { get; set; }

        [JsonProperty("companyPic"),Column(CanBeNull=false,Name="companyPic"),Mark("实有单位照片")]
        public string CompanyPic { get; set; }

        [JsonProperty("lon"),Column(CanBeNull=false,Name="lon"),Mark("经度")]
        public double Lon { get; set; }

        [JsonProperty("lat"),Column(CanBeNull=false,Name="lat"),Mark("纬度")]
        public double Lat { get; set; }

        /// <summary>
        /// Alt is a non-nullable double, so when the JSON has no alt the property keeps its default
        /// of 0.
        /// </summary>
        [JsonProperty("alt"),Column(CanBeNull=true,Name="alt"),Mark("高度")]
        public double Alt { get; set; }

        [JsonProperty("gisType"), Column(CanBeNull = false, Name = "gisType"), Mark("坐标系代码")]
        public int GisType { get; set; }

        /// <summary>
        /// Gis carries only JsonProperty, so it travels in JSON but has no Column mapping for the
        /// table.
        /// </summary>
        [JsonProperty("gis")]
        public GisWithTypeAndFloor Gis { get; set; }
    }
}
