/*
 * Models the getBuildingInfo call for a single building. Setparams serializes a building code into
 * a JSON body, and the single Buildinfo object is read from the buildingInfo key.
 */
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;

namespace Intelligent.Models
{
    /// <summary>
    /// 门禁验证成功后，获取人员信息（人员、楼栋、房屋相关内容） 查询楼宇基本信息
    /// 请求URI：http://[domain]:[port]/village/visitmangent/visitmangent.ashx?method=getBuildingInfo
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class VillageGetBuildingInfo : VillageBase
    {
        public string Method()
        {
            return "getBuildingInfo";
        }


        public string Setparams(string buildingCode)
        {

            // For "B00009" this yields {"buildingCode":"B00009"}.
            var param = new { buildingCode= buildingCode };

            return JsonConvert.SerializeObject(param);
        }

        [JsonProperty("buildingInfo")]
        public Buildinfo Buildinfo { get; set; }
    }
}
