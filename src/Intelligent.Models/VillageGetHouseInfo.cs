/*
 * Models the getHouseInfo call for a single house. Setparams serializes a house code into a JSON
 * body, and the response's house object binds to Houseinfo.
 */
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    /// <summary>
    /// 门禁验证成功后，获取人员信息（人员、楼栋、房屋相关内容） 查询房屋基本信息
    /// 请求URI：http://[domain]:[port]/village/visitmangent/visitmangent.ashx?method=getHouseInfo
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class VillageGetHouseInfo : VillageBase
    {
        public string Method()
        {
            return "getHouseInfo";
        }


        public string Setparams(string houseCode)
        {

            // A null code is still sent, as {"houseCode":null}.
            var param = new { houseCode= houseCode };

            return JsonConvert.SerializeObject(param);
        }

        [JsonProperty("house")]
        public Houseinfo Houseinfo { get; set; }
    }
}
