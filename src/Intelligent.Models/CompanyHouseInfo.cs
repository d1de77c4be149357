/*
 * Maps one row of the CompanyHouseInfos table to the same fields in JSON, linking a company code
 * to a building and a house by code and number. Every property has a JsonProperty, so opt-in
 * serialization writes all of them.
 */
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    [Table(Name = "CompanyHouseInfos")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CompanyHouseInfo
    {
        /// <summary>
        /// CompanyCode is the only column flagged as primary key, so the row key is the company
        /// code alone.
        /// </summary>
        [JsonProperty("companyCode"),Column(IsPrimaryKey=true,CanBeNull=false,Name="companyCode"),Mark("单位编码")]
        public string CompanyCode { get; set; }

        [JsonProperty("buildingCode"),Column(CanBeNull=false,Name="buildingCode"),Mark("楼栋编码")]
        public string BuildingCode { get; set; }

        [JsonProperty("buildingNo"),Column(CanBeNull=false,Name="buildingNo"),Mark("栋栋号")]
        public string BuildingNo { get; set; }

        [JsonProperty("houseCode"),Column(CanBeNull=false,Name="houseCode"),Mark("房屋编码")]
        public string HouseCode { get; set; }

        [JsonProperty("houseNo"),Column(CanBeNull=false,Name="houseNo"),Mark("房屋编号")]
        public string HouseNo { get; set; }

        /// <summary>
        /// The time is kept as a string, so its format is whatever the source supplies; nothing
        /// here parses it.
        /// </summary>
        [JsonProperty("rowTime"),Column(CanBeNull=false,Name="rowTime"),Mark("新增/更新时间")]
        public string RowTime { get; set; }
    }
}
