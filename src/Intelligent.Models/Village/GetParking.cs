/*
 * Models the getParking call. Setparams wraps a village code as a JSON body, and the response
 * fills the paging counters and the parkList array of ParkInfo records. Unlike the other list
 * models here, it has no GetTestList, and it exposes the array as ParkList instead of List.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;

using MyORM;
using Intelligent.Models.Company;

namespace Intelligent.Models.Village
{
    /// <summary>
    /// 获取停车场列表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetParking : IGetMethodName
    {
        public string Method()
        {
            return "getParking";
        }

        public string Setparams(string villageCode)
        {
            var param = new { villageCode = villageCode };

            return JsonConvert.SerializeObject(param);
        }



        [JsonProperty("page")]
        public int Page { get; set; }
        [JsonProperty("page_size")]
        public int Page_size { get; set; }
        [JsonProperty("total_page")]
        public int Total_page { get; set; }
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("villageCode")]
        public string VillageCode { get; set; }
        [JsonProperty("parkList")]
        public List<ParkInfo> ParkList { get; set; }
    }
}
