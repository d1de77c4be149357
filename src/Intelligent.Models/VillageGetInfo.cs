/*
 * Models the getInfo call for a single village, whose result binds from the village key. ToString
 * renders every public property as text.
 */
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;
using System.Reflection;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取小区信息
    /// 请求URI：http://[domain]:[port]/village/villageinfo/villageinfo.ashx?method=getInfo
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class VillageGetInfo : VillageBase
    {
        public string Method()
        {
            return "getInfo";
        }

        /// <summary>
        /// Returns the given parameter object unchanged rather than a JSON string, so any
        /// serialization happens outside this method.
        /// </summary>
        public object Setparams(VillageGetInfoInParam param)
        {
            return param;
        }

        [JsonProperty("village")]
        public Cellinfo Village { get; set; }

        public override string ToString()
        {
            string str = "villageGetList信息:";
            System.Reflection.PropertyInfo[] properties = this.GetType().GetProperties();
            foreach (PropertyInfo index in properties)
            {
                // Each property adds "Name=Value," so the output ends with a trailing comma, and a
                // null value prints as empty.
                str += string.Format("{0}={1},", index.Name, index.GetValue(this, null));
            }
            return str;
        }
    }
}
