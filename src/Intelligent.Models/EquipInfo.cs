/*
 * Maps an equipment record in EquipInfos to JSON, keyed by its code. The record holds the village
 * it belongs to, a type code, an optional name and picture, and an update time kept as a string.
 */
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    [Table(Name = "EquipInfos")]
    [JsonObject(MemberSerialization.OptIn)]
    public class EquipInfo
    {
        [JsonProperty("villageCode"),Column(CanBeNull=false,Name="villageCode"),Mark("小区编码")]
        public string VillageCode { get; set; }

        [JsonProperty("equipType"),Column(CanBeNull=false, Name="equipType"),Mark("分类代码")]
        public int EquipType { get; set; }

        [JsonProperty("equipName"),Mark("装备名称"),Column(CanBeNull=true,Name="equipName")]
        public string EquipName { get; set; }

        [JsonProperty("equipPic"),Column(CanBeNull=true,Name="equipPic"),Mark("装备图片")]
        public string EquipPic { get; set; }

        /// <summary>
        /// Code is the only primary key column, so each equipment code can appear once in the
        /// table, whatever its village.
        /// </summary>
        [JsonProperty("code"),Column(IsPrimaryKey=true,CanBeNull=false,Name="code"),Mark("装备编码")]
        public string Code { get; set; }

        [JsonProperty("updateTime"),Column(CanBeNull=false,Name="updateTime"),Mark("新增/更新时间")]
        public string UpdateTime { get; set; }
    }
}
