/*
 * Response model for the getBuilding call, binding the paging counters and the buildingList array
 * of Buildinfo records. It declares no Setparams of its own.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    /// <summary>
    /// 门禁验证成功后，获取人员信息（人员、楼栋、房屋相关内容） 查询楼宇列表
    /// 请求URI：http://[domain]:[port]/village/visitmangent/visitmangent.ashx?method=getBuilding
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class VillageGetBuilding : VillageBase
    {
        public string Method()
        {
            return "getBuilding";
        }
        



        [JsonProperty("page")]
        public int Page { get; set; }
        [JsonProperty("page_size")]
        public int Page_size { get; set; }
        [JsonProperty("total_page")]
        public int Total_page { get; set; }
        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// Stays null when the response omits buildingList.
        /// </summary>
        [JsonProperty("buildingList")]
        public List<Buildinfo> List { get; set; }
    }
}
