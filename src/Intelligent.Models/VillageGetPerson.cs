/*
 * Models the getPerson call that looks up residents by village, building and house codes.
 * Setparams serializes all three codes into one JSON body, and the response fills the paging
 * counters and the person array.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    /// <summary>
    /// 门禁验证成功后，获取人员信息（人员、楼栋、房屋相关内容） 查询人员信息
    /// 请求URI：http://[domain]:[port]/village/visitmangent/visitmangent.ashx?method=getPerson
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class VillageGetPerson : VillageBase
    {
        public string Method()
        {
            return "getPerson";
        }


        public string Setparams(string villageCode, string buildingCode, string houseCode)
        {

            // All three keys are always written, so passing null for one, such as houseCode, sends
            // "houseCode":null rather than dropping the key.
            var param = new { villageCode = villageCode, buildingCode = buildingCode,houseCode= houseCode };

            return JsonConvert.SerializeObject(param);
        }

        [JsonProperty("page")]
        public int page { get; set; }
        [JsonProperty("pageSize")]
        public int pageSize { get; set; }
        [JsonProperty("totalPage")]
        public int totalPage { get; set; }
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("person")]
        public List<Personinfo> PersonList { get; set; }
    }
}
