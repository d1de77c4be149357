/*
 * Describes getEventCode for perception alarm devices. It differs from the entrance version only
 * in its Base and in its JSON field, perceptionEventCode. Method builds the call name, Setparams
 * returns null as the parameters, and the reply's array fills List.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取事件代码
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DevicePerceptinGetEventCode<T> : DevicePerceptinBase, IGetMethodName<T>
       where T : ITypeCode, new()
    {
        /// <summary>
        /// The Base comes from DevicePerceptinBase. With a separator of "/" and IsUrlContainPath
        /// false, this returns device/alarm/getEventCode.
        /// </summary>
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

        [JsonProperty("perceptionEventCode")]
        public List<T> List { get; set; }

        /// <summary>
        /// Returns nine sample entries whose five-digit codes come in alarm and alarm-cleared
        /// pairs, such as 10001 and 10002, plus single entries such as 10003 and 70007. List is
        /// left unchanged.
        /// </summary>
        public List<T> GetTestList()
        {
            List<T> list = new List<T>();
           
            list.Add(new T { Code = 10001, Name = "紧急求助告警" });
            list.Add(new T { Code = 10002, Name = "紧急求助告警消除" });
            list.Add(new T { Code = 10003, Name = "紧急设备故障告警" });
            list.Add(new T { Code = 30007, Name = "可燃气体平台故障告警" });
            list.Add(new T { Code = 30008, Name = "可燃气体平台故障告警消除" });
            list.Add(new T { Code = 50001, Name = "二次供水水箱打开告警" });
            list.Add(new T { Code = 50002, Name = "二次供水水箱打开告警消除" });
            list.Add(new T { Code = 70006, Name = "窨井盖水位告警消除" });
            list.Add(new T { Code = 70007, Name = "窨井盖设防成功" });
            return list;
        }
    }
}
