/*
 * Describes the entrance getEventCode query. Method builds the call name from the entrance Base,
 * and Setparams returns null as the parameters. The reply's event array fills List, with each
 * element a T that carries a Code and Name.
 */
using Intelligent.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class DeviceEntranceGetEventCode<T> : DeviceEntranceBase, IGetMethodName<T>
       where T : ITypeCode, new()
    {
        public string Method()
        {
            string mothedname = "getEventCode";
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

        [JsonProperty("event")]
        public List<T> List { get; set; }

        /// <summary>
        /// Returns seven sample entries whose codes are not contiguous: 1, 2, 3, then 25 to 28.
        /// Codes 27 and 28 form a fault and fault-cleared pair. The method does not touch List or
        /// make any call, so callers must assign the result themselves if they want it stored.
        /// </summary>
        public List<T> GetTestList()
        {
            List<T> list = new List<T>();
           
            list.Add(new T { Code = 1, Name = "住户人员进" });
            list.Add(new T { Code = 2, Name = "住户人员出" });
            list.Add(new T { Code = 3, Name = "租户人员进" });
            list.Add(new T { Code = 25, Name = "其它人员进" });
            list.Add(new T { Code = 26, Name = "其它人员出" });
            list.Add(new T { Code = 27, Name = "设备故障" });
            list.Add(new T { Code = 28, Name = "设备故障消除" });
            return list;
        }
    }
}
