/*
 * Models the paged getHouse call for the houses in a building. Setparams packs the building code,
 * page size, page number and floor into the request body. The response fills the paging counters
 * and houseList.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    /// <summary>
    /// 门禁验证成功后，获取人员信息（人员、楼栋、房屋相关内容） 查询房屋列表
    /// 请求URI：http://[domain]:[port]/village/visitmangent/visitmangent.ashx?method=getHouse
    /// POST
    /// {"buildingCode":"B00009","page":1,"pageSize":3,"floor":"1号楼"}
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class VillageGetHouse : VillageBase
    {
        public string Method()
        {
            return "getHouse";
        }


        public string Setparams(string buildingCode,int pageSize,int page,string floor)
        {

            // Keys follow the anonymous type's declaration order, so ("B00009", 3, 1, "1号楼") gives
            // {"buildingCode":"B00009","pageSize":3,"page":1,"floor":"1号楼"}. In the argument list,
            // pageSize comes before page.
            var param = new { buildingCode = buildingCode, pageSize= pageSize, page= page, floor = floor };

            return JsonConvert.SerializeObject(param);
        }

        [JsonProperty("page")]
        public int Page { get; set; }
        /// <summary>
        /// The response binds page_size, while the request sends pageSize.
        /// </summary>
        [JsonProperty("page_size")]
        public int Page_size { get; set; }
        [JsonProperty("total_page")]
        public int Total_page { get; set; }
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("houseList")]
        public List<Houseinfo> List { get; set; }
    }
}
