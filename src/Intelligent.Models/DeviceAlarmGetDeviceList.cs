/*
 * Names the alarm getDeviceList call and holds its deviceList response as alarm devices. Method
 * returns the bare name when Config.IsUrlContainPath is set; otherwise it joins Base, the
 * separator and the name.
 */
using MyORM;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class DeviceAlarmGetDeviceList : DeviceAlarmBase
    {
        /// <summary>
        /// 获取接口名方法
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            var method = "getDeviceList";
            if (Config.IsUrlContainPath)
            {
                return method;
            }
            return $"{Base}{Config.PathSplitStr}{method}";
        }


        [JsonProperty("deviceList")]
        public List<AlvebexAlarmDevice> List { get; set; }
    }
}
