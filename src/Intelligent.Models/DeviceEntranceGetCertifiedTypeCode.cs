/*
 * Describes the getCertifiedTypeCode query for code and name pairs. Method gives the call name,
 * and Setparams returns null as the parameters. The reply's certifiedType array is read into List.
 */
using Intelligent.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class DeviceEntranceGetCertifiedTypeCode<T>:DeviceEntranceBase ,IGetMethodName<T>
        where T: ITypeCode,new()
    {
        public string Method()
        {
            string mothedname = "getCertifiedTypeCode";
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
        [JsonProperty("certifiedType")]
        public List<T> List { get; set; }

        /// <summary>
        /// Returns three entries with codes 1, 2 and 12. Each entry is created through the new()
        /// constraint and filled through the ITypeCode Code and Name members. It makes no call and
        /// leaves List untouched.
        /// </summary>
        public List<T> GetTestList()
        {
            List<T> list=new List<T>();
          
            list.Add(new T { Code = 1, Name = "IC卡识别" });
            list.Add(new T { Code = 2, Name = "人脸识别" });
            list.Add(new T { Code = 12, Name = "其他认证" });
            return list;
        }
    }
}
