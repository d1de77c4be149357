/*
 * Models the getList call for the village list, which takes no request parameters. The response
 * fills the paging counters under camel-case keys and the villageList array, and ToString dumps
 * every public property through reflection.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;
using System.Reflection;
using MyORM;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取小区列表  模拟RESTful后台
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class VillageGetList : VillageBase
    {
        public string Method()
        {
            return "getList";
        }

        public object Setparams()
        {
            return null;
        }

        [JsonProperty("page")]
        public int Page { get; set; }
        /// <summary>
        /// Bound from pageSize and totalPage, not the underscore keys that the other list models
        /// use.
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
        [JsonProperty("totalPage")]
        public int TotalPage { get; set; }
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("villageList")]
        public List<Cellinfo> List { get; set; }



        public override string ToString()
        {
            string str = "villageGetList信息:";
            System.Reflection.PropertyInfo[] properties = this.GetType().GetProperties();
            foreach (PropertyInfo index in properties)
            {
                // A List property prints through List.ToString, which gives its type name rather
                // than its items. Reflection does not guarantee the order of the properties.
                str += string.Format("{0}={1},", index.Name, index.GetValue(this, null));
            }
            return str;
        }
    }
}
