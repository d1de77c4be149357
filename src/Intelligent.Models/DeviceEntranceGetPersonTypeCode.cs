/*
 * Describes the entrance getPersonTypeCode query. Method gives the call name, and Setparams
 * returns null as the parameters. The reply's personType array is read into List as code and name
 * pairs.
 */
using Intelligent.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class DeviceEntranceGetPersonTypeCode<T>: DeviceEntranceBase,IGetMethodName<T>
          where T : ITypeCode, new()
    {
        public string Method()
        {
            string mothedname = "getPersonTypeCode";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", Base, mothedname, Config.PathSplitStr);
            }
            return mothedname;
        }
        public string Setparams()
        {
            return null;
        }

        [JsonProperty("personType")]
        public List<T> List { get; set; }

        /// <summary>
        /// Returns four sample entries with codes 1, 2, 3 and 12. The entries are built through the
        /// new() constraint, and List is left unchanged.
        /// </summary>
        public List<T> GetTestList()
        {
            List<T> list = new List<T>();
            
            list.Add(new T { Code = 1, Name = "住户人员" });
            list.Add(new T { Code = 2, Name = "租户人员" });
            list.Add(new T { Code = 3, Name = "亲情人员" });
            list.Add(new T { Code = 12, Name = "其他类型人员" });
            return list;
        }
    }
}
