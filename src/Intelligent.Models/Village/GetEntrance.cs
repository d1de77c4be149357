/*
 * Generic model for the getEntrance call, where T is the entrance item type chosen by the caller.
 * Setparams builds a request body scoped to one village, and the properties receive a paged
 * entranceList response.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;

using MyORM;
using Intelligent.Models.Company;
namespace Intelligent.Models.Village
{
    /// <summary>
    /// 获取出入口列表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetEntrance<T> : IGetMethodName<T>
    {
        public string Method()
        {
            return "getEntrance";
        }

        /// <summary>
        /// Serializes an anonymous object, so villageCode "V1" gives {"villageCode":"V1"}. A null
        /// code is written as null, not omitted.
        /// </summary>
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
        [JsonProperty("entranceList")]
        public List<T> List { get; set; }

        /// <summary>
        /// Always returns a new empty list, because no sample items are built for T.
        /// </summary>
        public List<T> GetTestList()
        {
            return new List<T>();
        }
    }
}
