/*
 * Carries the request parameters for a person-list query, serialized to JSON as page, pageSize,
 * villageCode, buildingCode, houseCode and realPopulation. Because of DefaultValueHandling.Ignore,
 * an int left at 0 and a string left null are omitted from the output. RealPopulation has only
 * NullValueHandling.Ignore, and a bool is never null, so it is always written as true or false.
 * For example, with pageSize set to 20 and everything else unset, the output holds only pageSize
 * 20 and realPopulation false.
 */
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取人员列表接口_请求参数
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class VillageGetPersonInParam
    {
        /// <summary>
        /// 页编号
        /// </summary>
        [JsonProperty(PropertyName = "page", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("page")]
        public int page { set; get; }

        /// <summary>
        /// 页大小
        /// </summary>
        [JsonProperty(PropertyName = "pageSize", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("pageSize")]
        public int pageSize { set; get; }

        /// <summary>
        /// 小区CODE
        /// </summary>
        [JsonProperty(PropertyName = "villageCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("小区编码")]
        public string VillageCode { set; get; }  
        
        /// <summary>
        /// 楼栋CODE
        /// </summary>
        [JsonProperty(PropertyName = "buildingCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("楼栋编码")]
        public string BuildingCode { set; get; }

        /// <summary>
        /// 房屋CODE
        /// </summary>
        [JsonProperty(PropertyName = "houseCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("房屋编码")]
        public string HouseCode { set; get; }

        /// <summary>
        /// 是否返回实有人口（0不返回，1返回）
        /// </summary>
        [JsonProperty(PropertyName = "realPopulation", NullValueHandling = NullValueHandling.Ignore)]
        [Mark("是否返回实有人口")]
        public bool RealPopulation { set; get; }

        /// <summary>
        /// The override adds no behaviour. It returns object's default text, the full type name
        /// Intelligent.Models.VillageGetPersonInParam, and not the JSON form or any property
        /// values.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
